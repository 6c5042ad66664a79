using System;
using System.IO;
using System.Collections.Generic;

namespace Dune_Explorer.Class
{
    public abstract class BaseMovieProvider : IMovieProvider
    {
        protected MyMPConfig OConfig;
        private String _sPath;

        /// <summary>
        /// Search for movie matching provided title and search type.
        /// <param name="title">Title we're looking for</param>
        /// <param name="type">What types of information we're looking for</param>
        /// <returns>List of matches ordered by descending probability</returns>
        /// </summary>
        public abstract List<IMovieInfoSearchResult> Search(String title, SearchType type);

        /// <summary>
        /// Provider's name
        /// </summary>
        public virtual String Name => OConfig.Name.Trim("\t \r\n".ToCharArray());

        
        /// <summary>
        /// Provider's language
        /// </summary>
        public virtual String Language => OConfig.Language.Trim("\t \r\n".ToCharArray());

        /// <summary>
        /// Whether or not this provider supports cover search
        /// </summary>
        public virtual Boolean SupportsCover => OConfig.SupportsCover;

        /// <summary>
        /// Whether or not this provider supports plot search
        /// </summary>
        public virtual Boolean SupportsPlot => OConfig.SupportsPlot;

        /// <summary>
        /// Whether or not this provider supports background search
        /// </summary>
        public virtual Boolean SupportsBackground => OConfig.SupportsBackground;

        /// <summary>
        /// Whether or not this provider supports cast and director search
        /// </summary>
        public virtual Boolean SupportsCastAndDirector => OConfig.SupportsCastAndDirector;

        public String ProviderPath => _sPath;

        /// <summary>
        /// Store the configuration and the provider's path
        /// </summary>
        /// <param name="config">MyMovingPictures complete configuration structure</param>
        /// <param name="sMovieProvider">Path to the file containing this movie provider's configuration</param>
        public virtual void InitializeConfiguration(MyMPConfig config, String sMovieProvider)
        {
            // Until this runs OConfig is null, and Name, Language, every Supports flag and Dbg
            // read it, so this must be called before any of them.
            OConfig = config;
            _sPath = sMovieProvider;
        }

        /// <summary>
        /// GetType() resolves to the concrete subclass, so the log sits beside that subclass's
        /// module file, e.g. "Foo.dll" gives "Foo.dll.log".
        /// </summary>
        protected string DebugFile => GetType().Module.FullyQualifiedName + ".log";

        protected void Dbg(string sText)
        {
            // When debugging is off, nothing is written and no log file is created.
            if (OConfig.Debug)
            {
                sText = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} - {sText}";
                // Text is appended exactly as given, with no line break added, so separate entries
                // stay on separate lines only if sText ends with one.
                File.AppendAllText(DebugFile, sText);
            }
        }
    }
}
