using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Cache;
using System.Reflection;
using Dune_Explorer.Class;
using WatTvdb.V1;

namespace TvdbProvider
{
    /// <summary>
    /// A provider for TheTVDB.com.
    /// 
    /// May differ from language to language.
    /// </summary>
    public class TvdbProvider : IMovieProvider
    {
        /// <summary>
        /// Sent to the WatTvdb client on the first Init; every later call reuses that one client.
        /// </summary>
        private const string TvdbApiKey = "YOUR_TVDB_API_KEY";

        private Tvdb _api;
        private string _xmlMirror;
        private string _bannerMirror;

        /// <summary>
        /// Lazy setup: the client and mirrors are created on the first Search, not at construction.
        /// Later calls reuse the client, and read the mirrors again while none could be read.
        /// </summary>
        private void Init()
        {
            if (_api == null)
            {
                // _api is set before InitMirrors runs, since InitMirrors calls through it.
                _api = new Tvdb(TvdbApiKey);
            }
            // select a default mirror.
            if (_xmlMirror == null && _bannerMirror == null)
                InitMirrors();
        }

        #region Implementation of IMovieProvider
        /// <summary>
        ///     Gets the name of the provider.
        /// </summary>
        /// <value>The name of the provider.</value>
        public string Name
        {
            get { return "TheTVDB.com"; }
        }

        /// <summary>
        ///     Gets the language of the provider in the common English notation.
        /// </summary>
        /// <value>The language of the provider in the common English notation.</value>
        public string Language
        {
            // Built from the "en" culture, so the text comes from the framework's English name,
            // not from a fixed literal.
            get { return CultureInfo.GetCultureInfo("en").EnglishName; }
        }

        /// <summary>
        ///     Gets a value indicating whether this provider provides cover information.
        /// </summary>
        /// <value><c>true</c> if this provider provides cover information; otherwise, <c>false</c>.</value>
        public bool SupportsCover
        {
            get { return true; }
        }

        /// <summary>
        ///     Gets a value indicating whether this provider provides plot information.
        /// </summary>
        /// <value><c>true</c> if this provider provides plot information; otherwise, <c>false</c>.</value>
        public bool SupportsPlot
        {
            get { return true; }
        }

        /// <summary>
        ///     Gets a value indicating whether this provider provides background information.
        /// </summary>
        /// <value><c>true</c> if this provider provides background information; otherwise, <c>false</c>.</value>
        public bool SupportsBackground
        {
            get { return true; }
        }

        /// <summary>
        ///     Gets a value indicating whether this provider provides cast and director information.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this provider provides cast and director information; otherwise, <c>false</c>.
        /// </value>
        public bool SupportsCastAndDirector
        {
            get { return true; }
        }

        /// <summary>
        ///     Searches the provider for the specified information.
        /// </summary>
        /// <param name="title">The title of the search.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public List<IMovieInfoSearchResult> Search(string title, SearchType type)
        {
            Init();

            var results = new List<IMovieInfoSearchResult>();
            // SearchType is tested as a flag set. Any request that includes Tv searches series;
            // any other type returns an empty list.
            if ((type & SearchType.Tv) == SearchType.Tv)
            {
                var searchResults = _api.SearchSeries(title);
                // A null result from the search is treated as no matches, so the caller still gets
                // an empty list rather than null.
                if (searchResults != null)
                {
                    results.AddRange(searchResults.Select(item =>
                            new TvSearchResult
                            {
                                Provider = this,
                                SearchItem = item
                            }));
                }
            }
            return results;
        }

        #endregion

        #region private method

        /// <summary>
        /// The language is passed through to TvInfo untouched, and the full record is fetched in
        /// that language.
        /// </summary>
        private IMovieInfo Get(TvSearchResult result, string language)
        {
            return new TvInfo(_api, result.SearchItem, _xmlMirror, _bannerMirror, language);
        }

        /// <summary>
        /// Returns false and leaves both mirrors null when the mirror list can't be read. Init
        /// then tries again on the next search.
        /// </summary>
        private bool InitMirrors()
        {
            var mirrors = _api.GetMirrors();
            if (mirrors == null)
            {
                return false;
            }
            foreach (var mirror in mirrors.Mirrors)
            {
                // Only the first mirror of each kind is kept. One mirror that serves both XML and
                // banners can fill both fields.
                if (_xmlMirror == null && mirror.IsXMLMirror)
                {
                    _xmlMirror = mirror.mirrorpath;
                }
                if (_bannerMirror == null && mirror.IsBannerMirror)
                {
                    _bannerMirror = mirror.mirrorpath;
                }
            }
            return true;
        }

        #endregion

        private class TvSearchResult : IMovieInfoSearchResult
        {
            /// <summary>
            /// The getter is private, so only this class reads the provider, to reach Get and the
            /// Supports flags.
            /// </summary>
            public TvdbProvider Provider { private get; set; }

            public TvdbSeriesSearchItem SearchItem { get; set; }

            public string Title
            {
                get
                {
                    return SearchItem.SeriesName;
                }
            }

            public string ProviderName { get { return Provider.Name; } }

            /// <summary>
            /// This gives the path of the assembly holding this provider, not the host program.
            /// </summary>
            public string ProviderPath { get { return Assembly.GetExecutingAssembly().Location; } }

            public bool SupportsCover { get { return Provider.SupportsCover; } }

            public bool SupportsBackground { get { return Provider.SupportsBackground; } }

            public bool SupportsPlot { get { return Provider.SupportsPlot; } }

            public IMovieInfo GetMovieInfo(string language)
            {
                return Provider.Get(this, language);
            }
        }
    }
}
