/*
 * Loads the TMDb and TVDb provider plugins from the Providers folder beside the program through
 * MovieProviderFactory, and checks what their searches and detail pages return. Each test builds
 * its own provider from a plugin path, searches, then calls GetMovieInfo on a result to read
 * titles, years, people and image counts, and fetches images by type and index. One test points
 * WATTMDB_CATALOGUE at a temporary catalogue and clears it in finally, so later tests see the
 * variable unset.
 */
using System.IO;
using System.Linq;
using Dune_Explorer.Class;
using Xunit;

namespace DuneExplorer.Tests
{
    public class ProviderTests
    {
        /// <summary>
        /// Only builds the path under the program folder; whether the plugin file exists is left to
        /// MovieProviderFactory.Create.
        /// </summary>
        internal static string Plugin(string name)
        {
            return Path.Combine(MainWindow.ProgramFolder, "Providers", name);
        }

        [Fact]
        public void TmdbSearchesFilmsAndSeriesAndFetchesDetails()
        {
            var provider = MovieProviderFactory.Create(Plugin("TmdbProvider.dll"));
            Assert.Equal("TheMovieDB.org", provider.Name);

            var films = provider.Search("avatar", SearchType.Movie);
            var film = Assert.Single(films);
            var info = film.GetMovieInfo("en");
            Assert.Equal("Avatar", info.Title);
            Assert.Equal("2009", info.Year);
            Assert.Equal("162", info.Runtime);
            Assert.Equal(new[] { "James Cameron" }, info.Directors);
            Assert.Contains("Zoe Saldana", info.Actors);
            Assert.Equal(2, info.GetImageCount(ImageSelectionType.Poster));
            using (var poster = info.GetImage(ImageSelectionType.Poster, 0))
                Assert.Equal(500, poster.Width);

            // SearchType works as flags: a Movie-only search finds no series, while Movie | Tv on
            // the next line returns Firefly.
            Assert.Empty(provider.Search("firefly", SearchType.Movie));
            var series = Assert.Single(provider.Search("firefly", SearchType.Movie | SearchType.Tv));
            var tv = series.GetMovieInfo("en");
            // TMDb gives a series' year as a first-to-last range, so one season reads "2002 -
            // 2002"; TVDb gives plain "2002" below.
            Assert.Equal("2002 - 2002", tv.Year);
            Assert.Equal(new[] { "Joss Whedon" }, tv.Directors);
            Assert.Equal(1, tv.GetImageCount(ImageSelectionType.Background));
        }

        [Fact]
        public void TmdbFollowsThePagesPastTheFirst()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Writes 25 entries, "Film 1" to "Film 25", so every one of them matches the search
            // for "film".
            File.WriteAllText(Path.Combine(folder, "catalogue.xml"), "<Catalogue>" +
                string.Concat(Enumerable.Range(1, 25).Select(i => "<Movie id=\"" + i + "\"><title>Film " + i + "</title></Movie>")) + "</Catalogue>");
            System.Environment.SetEnvironmentVariable("WATTMDB_CATALOGUE", folder);
            try
            {
                var provider = MovieProviderFactory.Create(Plugin("TmdbProvider.dll"));
                // Expects all 25 entries back, which the test ties to following pages past the
                // first one.
                Assert.Equal(25, provider.Search("film", SearchType.Movie).Count);
            }
            finally
            {
                // Unsets the variable even when the assert fails, so other tests get the
                // provider's normal catalogue.
                System.Environment.SetEnvironmentVariable("WATTMDB_CATALOGUE", null);
            }
        }

        [Fact]
        public void TvdbSearchesSeriesAndSortsTheBanners()
        {
            var provider = MovieProviderFactory.Create(Plugin("TvdbProvider.dll"));
            Assert.Equal("TheTVDB.com", provider.Name);
            // TVDb returns nothing when series are not asked for.
            Assert.Empty(provider.Search("firefly", SearchType.Movie));

            var info = Assert.Single(provider.Search("firefly", SearchType.Tv)).GetMovieInfo("en");
            Assert.Equal("2002", info.Year);
            Assert.Equal(new[] { "Joss Whedon", "Tim Minear" }, info.Directors);
            Assert.Equal(new[] { "Nathan Fillion", "Gina Torres" }, info.Actors);
            Assert.Equal(new[] { "Drama", "Science-Fiction" }, info.Genres);
            // poster, graphical series and season banners are posters; the rest are backgrounds
            Assert.Equal(3, info.GetImageCount(ImageSelectionType.Poster));
            // Index 1 below is the second background after sorting, which is the 1280-pixel-wide
            // banner.
            Assert.Equal(2, info.GetImageCount(ImageSelectionType.Background));
            using (var background = info.GetImage(ImageSelectionType.Background, 1))
                Assert.Equal(1280, background.Width);
        }
    }
}
