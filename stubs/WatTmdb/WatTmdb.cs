// Stand-in for the WatTmdb client library and TheMovieDB's web API, which can't be had here.
// It answers the calls the TMDb plug-in makes from a local catalogue (catalogue.xml and its
// pictures) in the folder named by the WATTMDB_CATALOGUE environment variable, by default the
// TmdbCatalogue folder shipped beside this DLL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace WatTmdb.V3
{
    public class TmdbConfiguration
    {
        public TmdbImageConfiguration images;
    }

    public class TmdbImageConfiguration
    {
        public string base_url;
    }

    public class TmdbNamed
    {
        [XmlAttribute] public int id;
        [XmlAttribute] public string name;
    }

    public class TmdbCrew : TmdbNamed
    {
        [XmlAttribute] public string job;
    }

    public class TmdbImage
    {
        [XmlAttribute] public string file_path;
    }

    public class TmdbMovie
    {
        [XmlAttribute] public int id;
        public string title;
        public string original_title;
        public string tagline;
        public string overview;
        public string release_date;
        public double vote_average;
        public int runtime;
        [XmlElement("genre")] public List<TmdbNamed> genres = new List<TmdbNamed>();
    }

    public class TmdbTv
    {
        [XmlAttribute] public int id;
        public string name;
        public string original_name;
        public string overview;
        public string first_air_date;
        public string last_air_date;
        public double popularity;
        [XmlElement("episode_run_time")] public List<int> episode_run_time = new List<int>();
        [XmlElement("genre")] public List<TmdbNamed> genres = new List<TmdbNamed>();
        [XmlElement("created_by")] public List<TmdbNamed> created_by = new List<TmdbNamed>();
    }

    public class TmdbMovieCast
    {
        public List<TmdbNamed> cast;
        public List<TmdbCrew> crew;
    }

    public class TmdbTvCredits
    {
        public List<TmdbNamed> cast;
    }

    public class TmdbImages
    {
        public List<TmdbImage> posters;
        public List<TmdbImage> backdrops;
    }

    public class TmdbMovieSearchResult
    {
        public int id;
        public string title;
    }

    public class TmdbTvSearchResult
    {
        public string id;
        public string name;
    }

    public class TmdbSearch<T>
    {
        public int page;
        public List<T> results;
    }

    public class CatalogueMovie : TmdbMovie
    {
        [XmlElement("cast")] public List<TmdbNamed> cast = new List<TmdbNamed>();
        [XmlElement("crew")] public List<TmdbCrew> crew = new List<TmdbCrew>();
        [XmlElement("poster")] public List<TmdbImage> posters = new List<TmdbImage>();
        [XmlElement("backdrop")] public List<TmdbImage> backdrops = new List<TmdbImage>();
    }

    public class CatalogueTv : TmdbTv
    {
        [XmlElement("cast")] public List<TmdbNamed> cast = new List<TmdbNamed>();
        [XmlElement("poster")] public List<TmdbImage> posters = new List<TmdbImage>();
        [XmlElement("backdrop")] public List<TmdbImage> backdrops = new List<TmdbImage>();
    }

    [XmlRoot("Catalogue")]
    public class Catalogue
    {
        [XmlElement("Movie")] public List<CatalogueMovie> Movies = new List<CatalogueMovie>();
        [XmlElement("Tv")] public List<CatalogueTv> Tv = new List<CatalogueTv>();
    }

    public class Tmdb
    {
        /// <summary>Results per search page, as the web API gives them.</summary>
        public const int PageSize = 20;

        private readonly string _folder;
        private readonly Catalogue _catalogue;

        /// <summary>
        /// This stub ignores apiKey and language. It reads the whole catalogue once from
        /// catalogue.xml, whereas the WatTmdb client asks TheMovieDB's web API on each call.
        /// </summary>
        public Tmdb(string apiKey, string language)
        {
            _folder = Environment.GetEnvironmentVariable("WATTMDB_CATALOGUE")
                      ?? Path.Combine(Path.GetDirectoryName(typeof(Tmdb).Assembly.Location), "TmdbCatalogue");
            using (var reader = File.OpenText(Path.Combine(_folder, "catalogue.xml")))
                _catalogue = (Catalogue)new XmlSerializer(typeof(Catalogue)).Deserialize(reader);
        }

        /// <summary>
        /// Pictures are served from the catalogue's images folder: base_url + "original" + file_path.
        /// </summary>
        public TmdbConfiguration GetConfiguration()
        {
            // In this stub base_url is a file URI for the local images folder, not the address of
            // TheMovieDB's image server.
            return new TmdbConfiguration { images = new TmdbImageConfiguration { base_url = new Uri(Path.Combine(Path.GetFullPath(_folder), "images") + "/").AbsoluteUri } };
        }

        public TmdbSearch<TmdbMovieSearchResult> SearchMovie(string title, int page)
        {
            return Page(_catalogue.Movies.Where(m => Matches(m.title, title) || Matches(m.original_title, title))
                                         .Select(m => new TmdbMovieSearchResult { id = m.id, title = m.title }), page);
        }

        public TmdbSearch<TmdbTvSearchResult> SearchTV(string title, int page)
        {
            return Page(_catalogue.Tv.Where(t => Matches(t.name, title) || Matches(t.original_name, title))
                                     .Select(t => new TmdbTvSearchResult { id = t.id.ToString(), name = t.name }), page);
        }

        /// <summary>
        /// Here the language argument is ignored, so texts come as the catalogue holds them rather
        /// than translated by the web API.
        /// </summary>
        public TmdbMovie GetMovieInfo(int id, string language)
        {
            return _catalogue.Movies.First(m => m.id == id);
        }

        public TmdbMovieCast GetMovieCast(int id)
        {
            var movie = _catalogue.Movies.First(m => m.id == id);
            return new TmdbMovieCast { cast = movie.cast, crew = movie.crew };
        }

        public TmdbImages GetMovieImages(int id, string language)
        {
            var movie = _catalogue.Movies.First(m => m.id == id);
            return new TmdbImages { posters = movie.posters, backdrops = movie.backdrops };
        }

        public TmdbTv GetTVInfo(int id, string language)
        {
            return _catalogue.Tv.First(t => t.id == id);
        }

        public TmdbTvCredits GetTVCredits(int id, string language)
        {
            return new TmdbTvCredits { cast = _catalogue.Tv.First(t => t.id == id).cast };
        }

        public TmdbImages GetTVImages(int id, string language)
        {
            var tv = _catalogue.Tv.First(t => t.id == id);
            return new TmdbImages { posters = tv.posters, backdrops = tv.backdrops };
        }

        private static bool Matches(string text, string search)
        {
            // like the server, the words are searched without the spaces around them
            return text != null && text.IndexOf(search.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Pages start at 1; a page past the last one is empty.
        /// </summary>
        private static TmdbSearch<T> Page<T>(IEnumerable<T> results, int page)
        {
            return new TmdbSearch<T> { page = page, results = results.Skip((page - 1) * PageSize).Take(PageSize).ToList() };
        }
    }
}
