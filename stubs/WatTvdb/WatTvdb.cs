// Stand-in for the WatTvdb client library and TheTVDB's web API, which can't be had here.
// It answers the calls the TVDB plug-in makes from a local catalogue (catalogue.xml and its
// banners) in the folder named by the WATTVDB_CATALOGUE environment variable, by default the
// TvdbCatalogue folder shipped beside this DLL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace WatTvdb.V1
{
    public class TvdbMirror
    {
        public string mirrorpath;
        public bool IsXMLMirror;
        public bool IsBannerMirror;
    }

    public class TvdbMirrors
    {
        public List<TvdbMirror> Mirrors;
    }

    public class TvdbSeriesSearchItem
    {
        public int seriesid;
        public string SeriesName;
        public DateTime? FirstAired;
    }

    public class TvdbSeries
    {
        public string Genre;
        public string Overview;
        public string RatingString;
        public int? Runtime;
    }

    public class TvdbEpisode
    {
        [XmlAttribute] public string Director;
    }

    public class TvdbSeriesFull
    {
        public TvdbSeries Series;
        public List<TvdbEpisode> Episodes;
    }

    public class TvdbBanner
    {
        [XmlAttribute] public string BannerType;
        [XmlAttribute] public string BannerType2;
        [XmlAttribute] public string BannerPath;
    }

    public class TvdbActor
    {
        [XmlAttribute] public string Name;
    }

    public class CatalogueSeries : TvdbSeries
    {
        [XmlAttribute] public int id;
        public string SeriesName;
        public string FirstAired;
        [XmlElement("Episode")] public List<TvdbEpisode> Episodes = new List<TvdbEpisode>();
        [XmlElement("Banner")] public List<TvdbBanner> Banners = new List<TvdbBanner>();
        [XmlElement("Actor")] public List<TvdbActor> Actors = new List<TvdbActor>();
    }

    [XmlRoot("Catalogue")]
    public class Catalogue
    {
        [XmlElement("Series")] public List<CatalogueSeries> Series = new List<CatalogueSeries>();
    }

    public class Tvdb
    {
        private readonly string _folder;
        private readonly Catalogue _catalogue;

        /// <summary>
        /// The apiKey argument is ignored here, while the real client puts it into each request it
        /// sends to TheTVDB; in this stub every answer comes from catalogue.xml, read once in this
        /// constructor.
        /// </summary>
        public Tvdb(string apiKey)
        {
            _folder = Path.GetFullPath(Environment.GetEnvironmentVariable("WATTVDB_CATALOGUE")
                      ?? Path.Combine(Path.GetDirectoryName(typeof(Tvdb).Assembly.Location), "TvdbCatalogue"));
            using (var reader = File.OpenText(Path.Combine(_folder, "catalogue.xml")))
                _catalogue = (Catalogue)new XmlSerializer(typeof(Catalogue)).Deserialize(reader);
        }

        /// <summary>
        /// One mirror for both data and banners: the catalogue folder as a file:// URL, whose
        /// banners/ folder holds the pictures.
        /// </summary>
        public TvdbMirrors GetMirrors()
        {
            return new TvdbMirrors
            {
                Mirrors = new List<TvdbMirror> { new TvdbMirror { mirrorpath = new Uri(_folder).AbsoluteUri, IsXMLMirror = true, IsBannerMirror = true } }
            };
        }

        public List<TvdbSeriesSearchItem> SearchSeries(string title)
        {
            return _catalogue.Series.Where(s => s.SeriesName.IndexOf(title.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                             .Select(s => new TvdbSeriesSearchItem
                             {
                                 seriesid = s.id,
                                 SeriesName = s.SeriesName,
                                 FirstAired = string.IsNullOrEmpty(s.FirstAired) ? (DateTime?)null : DateTime.Parse(s.FirstAired)
                             }).ToList();
        }

        /// <summary>
        /// The mirror and language arguments are ignored here and the whole record comes from the
        /// catalogue, whereas TheTVDB's API builds this request from the mirror and the language.
        /// </summary>
        public TvdbSeriesFull GetSeriesFullRecord(string mirror, int seriesid, string language)
        {
            var series = Find(seriesid);
            return new TvdbSeriesFull { Series = series, Episodes = series.Episodes };
        }

        public List<TvdbBanner> GetSeriesBanners(string mirror, int seriesid)
        {
            return Find(seriesid).Banners;
        }

        public List<TvdbActor> GetSeriesActors(string mirror, int seriesid)
        {
            return Find(seriesid).Actors;
        }

        private CatalogueSeries Find(int seriesid)
        {
            return _catalogue.Series.First(s => s.id == seriesid);
        }
    }
}
