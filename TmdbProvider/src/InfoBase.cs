/*
 * Supplies the detail and artwork logic shared by the movie and TV lookups. It keeps the API
 * client, configuration and numeric id handed over by the provider. Derived constructors fill the
 * poster and backdrop URL lists, which this class then counts and downloads by index. The text
 * fields are left to each subclass, with GetYear reducing their dates to a year.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using Dune_Explorer.Class;
using WatTmdb.V3;

namespace TmdbProvider
{
    abstract class InfoBase : IMovieInfo
    {
        protected Tmdb Api { get; private set; }
        protected TmdbConfiguration Config { get; private set; }
        protected int Id { get; private set; }

        /// <summary>
        /// Null until a derived constructor assigns them, so every subclass has to set both lists
        /// before any image method is called.
        /// </summary>
        protected List<string> PosterUrls { get; set; }
        protected List<string> BackgroundUrls { get; set; }
        protected InfoBase(Tmdb api, TmdbConfiguration config, int id)
        {
            Api = api;
            Config = config;
            Id = id;
        }

        /// <summary>
        /// The count marks the index range GetImage accepts: with 5 posters, indexes 0 to 4 are
        /// valid. An unknown selection type counts as zero.
        /// </summary>
        public int GetImageCount(ImageSelectionType type)
        {
            switch (type)
            {
                case ImageSelectionType.Poster:
                    return PosterUrls.Count;
                case ImageSelectionType.Background:
                    return BackgroundUrls.Count;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// An index outside the list throws from the list indexer before any request is made. An
        /// unknown type returns null without touching the network.
        /// </summary>
        public Image GetImage(ImageSelectionType type, int index)
        {
            string downloadUrl;
            switch (type)
            {
                case ImageSelectionType.Poster:
                    downloadUrl = PosterUrls[index];
                    break;
                case ImageSelectionType.Background:
                    downloadUrl = BackgroundUrls[index];
                    break;
                default: return null;
            }

            // The base URL comes from the configuration read once by the provider. The size
            // segment goes between that base URL and the stored file path.
            var baseUrl = Config.images.base_url;
            // The Dune doesn't support scaling, so just always
            // use the highest resolution

            var imgUrl = baseUrl + "original" + downloadUrl;
            // The download runs synchronously on the caller's thread, and a failed request throws
            // rather than returning null. The picture is copied out of the download, since an
            // image needs its stream open for as long as it lives.
            using (var stream = WebRequest.Create(imgUrl).GetResponse().GetResponseStream())
            {
                if (stream != null)
                    using (var image = Image.FromStream(stream))
                        return new Bitmap(image);
            }

            return null;
        }

        /// <summary>
        /// Reduces a date string to its four-digit year. For example, "2010-07-16" gives "2010".
        /// Parsing follows the current culture, and null, empty or unparsable text gives "".
        /// </summary>
        protected string GetYear(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            DateTime date;
            if (!DateTime.TryParse(text, out date))
                return "";
            return date.Year.ToString();
        }

        public abstract List<string> Actors { get; }
        public abstract List<string> Directors { get; }
        public abstract List<string> Genres { get; }
        public abstract string Description { get; }
        public abstract string OriginalTitle { get; }
        public abstract string Plot { get; }
        public abstract string Rating { get; }
        public abstract string Runtime { get; }
        public abstract string Title { get; }
        public abstract string Year { get; }
    }
}
