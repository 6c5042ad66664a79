/*
 * Fetches one series' details, credits and image list from the API when it is built. It maps them
 * onto the same fields a movie offers.
 */
using System.Collections.Generic;
using System.Linq;
using WatTmdb.V3;

namespace TmdbProvider
{
    class TvInfo : InfoBase
    {
        private readonly TmdbTv _tv;
        private readonly TmdbTvCredits _tvCredits;
        public TvInfo(Tmdb api, TmdbConfiguration config, string language, int tvId)
            : base(api, config, tvId)
        {
            _tv = Api.GetTVInfo(Id, language);
            // Unlike the movie cast call, the credits request carries the language.
            _tvCredits = Api.GetTVCredits(Id, language);

            // An empty language string is passed here, where the movie lookup passes null.
            var images = Api.GetTVImages(Id, "");
            PosterUrls = images.posters.Select(p => p.file_path).Distinct().ToList();
            BackgroundUrls = images.backdrops.Select(p => p.file_path).Distinct().ToList();
        }

        public override List<string> Actors
        {
            get { return _tvCredits.cast.Select(cast => cast.name).ToList(); }
        }

        public override List<string> Directors
        {
            // The series creators fill the directors field.
            get { return _tv.created_by.Select(c => c.name).ToList(); }
        }

        public override List<string> Genres
        {
            get { return _tv.genres.Select(genre => genre.name).ToList(); }
        }

        public override string Description
        {
            get { return string.Empty; }
        }

        public override string OriginalTitle
        {
            get { return _tv.original_name ?? ""; }
        }

        public override string Plot
        {
            get { return _tv.overview ?? ""; }
        }

        public override string Rating
        {
            // Popularity, not a vote average, fills the rating field.
            get { return _tv.popularity.ToString(); }
        }

        public override string Runtime
        {
            // Only the first listed episode length is used; an empty list gives the element type's
            // default.
            get { return _tv.episode_run_time.FirstOrDefault().ToString(); }
        }

        public override string Title
        {
            get { return _tv.name ?? ""; }
        }

        public override string Year
        {
            // Both ends are shown, as in "2005 - 2013". A missing last air date leaves "2005 - ".
            get { return GetYear(_tv.first_air_date) + " - " + GetYear(_tv.last_air_date); }
        }
    }
}
