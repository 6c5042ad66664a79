using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using Dune_Explorer.Class;
using WatTvdb.V1;

namespace TvdbProvider
{
    internal class TvInfo : IMovieInfo
    {
        private readonly Tvdb _api;
        private readonly TvdbSeriesSearchItem _searchItem;
        private readonly TvdbSeriesFull _seriesFull;
        private readonly string _xmlMirror;
        private readonly string _bannerMirror;
        private readonly List<string> _posterUrls = new List<string>();
        private readonly List<string> _backgroundUrls = new List<string>();

        /// <summary>
        /// The constructor does network work: it fetches the full series record and the banner list
        /// before returning. The list properties then read the stored record, but Actors queries
        /// the API again on each access.
        /// </summary>
        public TvInfo(Tvdb api, TvdbSeriesSearchItem searchItem, string xmlMirror, string bannerMirror, string language)
        {
            _api = api;
            _searchItem = searchItem;
            _xmlMirror = xmlMirror;
            _bannerMirror = bannerMirror;
            _seriesFull = _api.GetSeriesFullRecord(_xmlMirror, _searchItem.seriesid, language);
            var banners = _api.GetSeriesBanners(_xmlMirror, _searchItem.seriesid);
            // Banners are sorted once. Posters, graphical series banners and season banners become
            // covers, and every other type becomes a background. The order within each list
            // follows the API's order and sets the image indices.
            foreach (var banner in banners)
            {
                // Both banner types are compared in lower case, so "Poster" and "poster" match
                // alike. BannerType2 is read for every banner, even posters.
                var bannerType = banner.BannerType.ToLower();
                var bannerType2 = banner.BannerType2.ToLower();
                if (bannerType == "poster")
                {
                    _posterUrls.Add(banner.BannerPath);
                }
                else if (bannerType == "series" && bannerType2 == "graphical")
                {
                    _posterUrls.Add(banner.BannerPath);
                }
                else if (bannerType == "season" && bannerType2 == "season")
                {
                    _posterUrls.Add(banner.BannerPath);
                }
                else
                {
                    _backgroundUrls.Add(banner.BannerPath);
                }
            }
        }

        #region Implementation of IMovieInfo

        /// <summary>
        ///     Gets the actors.
        /// </summary>
        /// <value>The actors.</value>
        public List<string> Actors
        {
            get
            {
                // This makes a fresh API request on every read of the property, with nothing
                // cached.
                var actors = _api.GetSeriesActors(_xmlMirror, _searchItem.seriesid);
                return actors.Select(actor => actor.Name).ToList();
            }
        }

        /// <summary>
        ///     Gets the directors.
        /// </summary>
        /// <value>The directors.</value>
        public List<string> Directors
        {
            get
            {
                // Gives one entry per distinct Director value across all episodes, in order of
                // first appearance. Episodes with the same director collapse to one entry.
                return _seriesFull.Episodes.Select(episode => episode.Director)
                                           .Distinct()
                                           .ToList();
            }
        }

        /// <summary>
        ///     Gets the genres.
        /// </summary>
        /// <value>The genres.</value>
        public List<string> Genres
        {
            get
            {
                var genres = new List<string>();
                // A missing or empty genre string gives an empty list. Otherwise the
                // pipe-separated text is split without its empty entries, so "|Drama|Comedy|" gives two.
                if (!string.IsNullOrEmpty(_seriesFull.Series.Genre))
                {
                    genres.AddRange(_seriesFull.Series.Genre.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                }
                return genres;
            }
        }

        /// <summary>
        ///     Gets the description or tagline of the movie.
        /// </summary>
        /// <value>The description or tagline of the movie.</value>
        public string Description
        {
            get 
            { 
                return string.Empty;
            }
        }

        /// <summary>
        ///     Gets the original title.
        /// </summary>
        /// <value>The original title.</value>
        public string OriginalTitle
        {
            get { return ""; }
        }

        /// <summary>
        ///     Gets the plot.
        /// </summary>
        /// <value>The plot.</value>
        public string Plot
        {
            get { return _seriesFull.Series.Overview; }
        }

        /// <summary>
        ///     Gets the rating, if available on a scale of 0 to 5.
        /// </summary>
        /// <value>The rating as a string value in the expected name format.</value>
        public string Rating
        {
            get
            {
                return _seriesFull.Series.RatingString;
            }
        }

        /// <summary>
        ///     Gets the runtime of the movie in minutes.
        /// </summary>
        /// <value>The runtime in minutes of the movie in minutes.</value>
        public string Runtime
        {
            // A missing runtime becomes an empty string instead of null.
            get { return _seriesFull.Series.Runtime == null ? "" : _seriesFull.Series.Runtime.ToString(); }
        }

        /// <summary>
        ///     Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return _searchItem.SeriesName ?? ""; }
        }

        /// <summary>
        ///     Gets the year.
        /// </summary>
        /// <value>The year.</value>
        public string Year
        {
            // Only the four-digit year of the first-aired date is kept, for example 2005-09-19
            // gives "2005"; no date gives "".
            get { return _searchItem.FirstAired == null ? "" : _searchItem.FirstAired.Value.ToString("yyyy"); }
        }

        /// <summary>
        ///     Retrieves the image count for the specified <see cref="ImageSelectionType" />.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The number of images available for the specified <see cref="ImageSelectionType" />.</returns>
        public int GetImageCount(ImageSelectionType type)
        {
            if (type == ImageSelectionType.Poster)
            {
                return _posterUrls.Count;
            }

            if (type == ImageSelectionType.Background)
            {
                return _backgroundUrls.Count;
            }

            // Any type other than Poster or Background reports no images, which matches GetImage
            // returning null for those types.
            return 0;
        }

        /// <summary>
        ///     Gets the image of the specified <see cref="ImageSelectionType" /> at the specific index. Index is zero-based.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public Image GetImage(ImageSelectionType type, int index)
        {
            string remotePath;
            if (type == ImageSelectionType.Poster)
            {
                // The index must be between 0 and GetImageCount(type) - 1. It indexes the list
                // directly, so an index outside that range throws.
                remotePath = _posterUrls[index];
            }
            else if (type == ImageSelectionType.Background)
            {
                remotePath = _backgroundUrls[index];
            }
            else
            {
                return null;
            }
            // Banner paths are relative, so each one is joined to the banner mirror chosen at
            // startup under "/banners/".
            var uri = _bannerMirror + "/banners/" + remotePath;
            using (var responseStream = WebRequest.Create(uri).GetResponse().GetResponseStream())
            {
                if (responseStream != null)
                {
                    // The picture is copied out of the response, since an image needs its stream
                    // open for as long as it lives and the using block disposes it.
                    using (var image = Image.FromStream(responseStream))
                        return new Bitmap(image);
                }
            }
            return null;
        }

        #endregion
    }
}
