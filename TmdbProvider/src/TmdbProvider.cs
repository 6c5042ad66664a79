/*
 * Searches the movie database for movies and TV series and returns one flat list of results. Each
 * result keeps a reference back to this provider. Asking a result for details calls the provider's
 * Get, which builds a MovieInfo or TvInfo using the client and configuration shared by all
 * lookups. Results only come from Search, which runs Init first, so the client exists whenever a
 * result is expanded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dune_Explorer.Class;
using WatTmdb.V3;

namespace TmdbProvider
{
    public class TmdbProvider : IMovieProvider
    {
        private const string TmdbApiKey = "YOUR_TMDB_API_KEY";
        private Tmdb _api;
        private TmdbConfiguration _config;
        /// <summary>
        /// The client and its configuration are created once on first search and reused; the
        /// configuration, which supplies the image base URL, is asked again while none was read.
        /// </summary>
        private void Init()
        {
            if (_api == null)
                _api = new Tmdb(TmdbApiKey, null);
            if (_config == null)
                _config = _api.GetConfiguration();
        }

        #region Implementation of IMovieProvider

        public string Name { get { return "TheMovieDB.org"; } }
        /// <summary>
        /// The culture's English name, which is "English".
        /// </summary>
        public string Language { get { return System.Globalization.CultureInfo.GetCultureInfo("en").EnglishName; } }

        public bool SupportsCover { get { return true; } }
        public bool SupportsPlot { get { return true; } }
        public bool SupportsBackground { get { return true; } }
        public bool SupportsCastAndDirector { get { return true; } }

        /// <summary>
        /// Runs the movie search and then the TV search when both flags are set. Movies come first
        /// in the returned list. The call blocks until every page of both searches has been read.
        /// </summary>
        public List<IMovieInfoSearchResult> Search(string title, SearchType type)
        {
            Init();

            var result = new List<IMovieInfoSearchResult>();
            var page = 0;
            if ((type & SearchType.Movie) == SearchType.Movie)
            {
                while (true)
                {
                    // Pre-increment makes the first request page 1. If pages 1 to 3 hold results
                    // and page 4 is empty, four requests are made before the loop stops.
                    var search = _api.SearchMovie(title, ++page);
                    if (search == null || search.results.Count == 0)
                        break;

                    result.AddRange(search.results.Select(movieResult => new MovieSearchResult
                    {
                        Provider = this,
                        ResultType = ResultType.Movie,
                        Title = movieResult.title,
                        MovieId = movieResult.id
                    }));
                }
            }

            // The page counter is reset so the TV search also starts at page 1 rather than after
            // the last movie page.
            if ((type & SearchType.Tv) == SearchType.Tv)
            {
                page = 0;
                while (true)
                {
                    var search = _api.SearchTV(title, ++page);
                    if (search == null || search.results.Count == 0)
                        break;

                    // The TV search gives ids as text, so they are parsed to the int that TvInfo
                    // expects.
                    result.AddRange(search.results.Select(tvResult => new MovieSearchResult
                    {
                        Provider = this,
                        ResultType = ResultType.Tv,
                        Title = tvResult.name,
                        MovieId = int.Parse(tvResult.id)
                    }));
                }
            }

            return result;
        }

        /// <summary>
        /// Carries just enough from a search hit to fetch the full details later. The Support flags
        /// and the provider name are read through to the owning provider.
        /// </summary>
        private class MovieSearchResult : IMovieInfoSearchResult
        {
            public TmdbProvider Provider { private get; set; }
            public ResultType ResultType { get; set; }
            public int MovieId { get; set; }

            public string Title { get; set; }
            public string ProviderName { get { return Provider.Name; } }
            /// <summary>
            /// The location of the assembly this class is compiled into.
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

        #endregion

        /// <summary>
        /// Only Movie builds a MovieInfo; every other result type falls through to TvInfo. Each
        /// call builds a new object and so makes fresh API requests.
        /// </summary>
        IMovieInfo Get(MovieSearchResult result, string language)
        {
            switch (result.ResultType)
            {
                case ResultType.Movie:
                    return new MovieInfo(_api, _config, language, result.MovieId);
                default:
                    return new TvInfo(_api, _config, language, result.MovieId);
            }
        }
        private enum ResultType
        {
            Movie,
            Tv
        }
    }
}
