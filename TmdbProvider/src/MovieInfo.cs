/*
 * Fetches one movie's details, cast and image list from the API as soon as it is built. Each
 * property is then served from those stored replies, so reads make no further requests. Every list
 * property builds a new list on each read.
 */
using System.Collections.Generic;
using System.Linq;
using WatTmdb.V3;

namespace TmdbProvider
{
    class MovieInfo : InfoBase
    {
        private readonly TmdbMovie _movie;
        private readonly TmdbMovieCast _cast;

        public MovieInfo(Tmdb api, TmdbConfiguration config, string language, int movieId)
            : base(api, config, movieId)
        {
            // The details are asked for in the caller's language. The cast call and the image call
            // take no language, so the image list is not narrowed by it.
            _movie = Api.GetMovieInfo(Id, language);
            _cast = Api.GetMovieCast(Id);

            var images = Api.GetMovieImages(Id, null);
            // Distinct drops repeated file paths, so each index stands for a different picture.
            PosterUrls = images.posters.Select(p => p.file_path).Distinct().ToList();
            BackgroundUrls = images.backdrops.Select(p => p.file_path).Distinct().ToList();
        }

        public override List<string> Actors
        {
            get { return _cast.cast.Select(cast => cast.name).ToList(); }
        }

        public override List<string> Directors
        {
            // The crew is filtered on an exact, case-sensitive match of the job text.
            get { return _cast.crew.Where(c => c.job == "Director").Select(c => c.name).ToList(); }
        }

        public override List<string> Genres
        {
            get { return _movie.genres.Select(genre => genre.name).ToList(); }
        }

        public override string Description
        {
            get { return _movie.tagline ?? ""; }
        }

        public override string OriginalTitle
        {
            get { return _movie.original_title ?? ""; }
        }

        public override string Plot
        {
            get { return _movie.overview ?? ""; }
        }

        public override string Rating
        {
            // The average vote is turned into text using the current culture's number format.
            get { return _movie.vote_average.ToString(); }
        }

        public override string Runtime
        {
            get { return _movie.runtime.ToString(); }
        }

        public override string Title
        {
            get { return _movie.title ?? ""; }
        }

        public override string Year
        {
            get { return GetYear(_movie.release_date); }
        }
    }
}
