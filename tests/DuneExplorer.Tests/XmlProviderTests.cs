/*
 * Builds a local copy of a scraper website in a temporary folder and drives an XML-configured
 * provider through it, from search pages to film pages and images. MakeSite copies the Site files,
 * points their links at the copy, draws the pictures, and hands the .dll.ini path to
 * MovieProviderFactory.Create; WizardTests uses it too. Other tests check the mUtils regex and
 * rating helpers and that a MyMPConfig survives an XML round trip. Tests that change the thread
 * culture restore it in finally.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Dune_Explorer.Class;
using Xunit;

namespace DuneExplorer.Tests
{
    public class XmlProviderTests
    {
        /// <summary>
        /// Copies the local site of Site/ to a temporary folder, points its file:// links there,
        /// draws its pictures, and gives the path of its .dll.ini.
        /// </summary>
        internal static string MakeSite()
        {
            // A random folder name, so each call gets its own copy of the site.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site")))
                File.WriteAllText(Path.Combine(folder, Path.GetFileName(file)), File.ReadAllText(file).Replace("SITE", new Uri(folder).AbsoluteUri));
            var pictures = new[] { "alien_small", "alien_1", "alien_2", "alien_fanart", "aliens_cover", "aliens_fanart" };
            // Picture i is 100 + i pixels wide, so a width names the file: alien_1 is 101, alien_2
            // is 102, alien_fanart is 103, which the width asserts here and in WizardTests rely
            // on.
            for (var i = 0; i < pictures.Length; i++)
                File.Move(MainWindow.Picture(folder, Color.FromArgb(40 * i, 0, 0), 100 + i, 150), Path.Combine(folder, pictures[i] + ".png"));
            return Path.Combine(folder, "Local.dll.ini");
        }

        [Fact]
        public void AnXmlProviderSearchesPagesAndReadsAFilmPage()
        {
            // The provider's name comes from the ini file.
            var provider = MovieProviderFactory.Create(MakeSite());
            Assert.Equal("Local Films", provider.Name);

            // the next page is followed until the search's own limit of three
            var results = provider.Search("alien", SearchType.Movie);
            // Exactly three results, in page order, although more pages could follow.
            Assert.Equal(new[] { "Alien", "Aliens", "Alien 3" }, results.Select(r => r.Title));
            Assert.All(results, r => Assert.Equal("Local Films", r.ProviderName));

            // a search that lands straight on a film page
            Assert.Equal("The Abyss", Assert.Single(provider.Search("the abyss", SearchType.Movie)).Title);

            // The film page is read under a French culture to show that its values do not depend
            // on the culture's decimal comma.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            IMovieInfo info;
            try
            {
                info = results[0].GetMovieInfo("en");
            }
            finally
            {
                // Restored before asserting, so a failing assert never leaves the thread in
                // French.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal("Alien", info.Title);
            Assert.Equal("Alien, le huitième passager", info.OriginalTitle);
            Assert.Equal("1979", info.Year);
            Assert.Equal("117", info.Runtime);
            Assert.Equal("In deep space, the crew of the Nostromo wakes to a signal.", info.Plot);
            Assert.Equal(new[] { "Horror", "Science fiction" }, info.Genres);
            Assert.Equal(new[] { "Ridley Scott" }, info.Directors);
            Assert.Equal(new[] { "Sigourney Weaver", "Tom Skerritt" }, info.Actors);
            Assert.Equal("17", info.Rating);
            // the cover page lists two posters
            Assert.Equal(2, info.GetImageCount(ImageSelectionType.Poster));
            using (var poster = info.GetImage(ImageSelectionType.Poster, 1))
                Assert.Equal(102, poster.Width);
            using (var background = info.GetImage(ImageSelectionType.Background, 0))
                Assert.Equal(103, background.Width);
        }

        [Fact]
        public void AFilmReadFromSeveralPagesKeepsWhatAnEarlierPageGave()
        {
            // a first page with a rating and no plot, then the film page
            var ini = MakeSite();
            var site = new Uri(Path.GetDirectoryName(ini)).AbsoluteUri;
            // Puts an extra plot link to a rated_ page in front of the existing one, so that page
            // is read first.
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("<movieplotlink>", "<movieplotlink>" + site + "/rated_{0}</movieplotlink><movieplotlink>"));
            // This page gives only a rating of 6, with no plot.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(ini), "rated_alien.html"), "<span class=\"rating\">6</span>");
            var info = MovieProviderFactory.Create(ini).Search("alien", SearchType.Movie)[0].GetMovieInfo("en");
            // The rating comes out as 12 from the first page, not the 17 the film page gives,
            // while the year still comes from the film page.
            Assert.Equal("12", info.Rating);
            Assert.Equal("1979", info.Year);
        }

        [Fact]
        public void ScraperRulesForRatingsAndSeveralMatches()
        {
            // With true, every match is returned, joined with ", ".
            Assert.Equal("A, B", mUtils.GetRegexResult("<i>A</i><i>B</i>", "<i>([^<]*)</i>", true));
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // the dot is made a comma before parsing, so a comma culture reads 7.5
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                // 7.5 times 2 gives 15; text that is not a number gives "0".
                Assert.Equal("15", mUtils.TransformRating("7.5", 2));
                Assert.Equal("0", mUtils.TransformRating("n/a", 2));
                // and so does a dot culture
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("15", mUtils.TransformRating("7.5", 2));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AScraperConfigIsWrittenAndReadBackWithItsEncodings()
        {
            // a config without a title encoding, whose content is Cyrillic
            var config = new MyMPConfig { Name = "Cyrillic", ContentEncoding = "windows-1251" };
            var serializer = new XmlSerializer(typeof(MyMPConfig));
            var text = new StringWriter();
            serializer.Serialize(text, config);
            var read = (MyMPConfig)serializer.Deserialize(new StringReader(text.ToString()));
            // The ContentEncoding name is read back as an Encoding object for windows-1251.
            Assert.Equal("windows-1251", read.Content_Encoding.WebName);
            // With no title encoding given, Title_Encoding falls back to Encoding.Default.
            Assert.Equal(Encoding.Default, read.Title_Encoding);
        }
    }
}
