/*
 * Checks the string helpers that turn a folder name into search text, the mUtils scraper helpers,
 * and that Settings are written to a user.config beside the assembly and read back.
 * Settings.Default is shared by all tests, so every value a test changes is put back in finally.
 */
using System.IO;
using Dune_Explorer.Class;
using Dune_Explorer.Properties;
using Xunit;

namespace DuneExplorer.Tests
{
    public class RulesTests
    {
        [Fact]
        public void TheSearchTextIsTheFolderNameCleaned()
        {
            // As treeViewMovie_AfterSelect fills the search box, with the default parameters.
            Assert.Equal("The Abyss ", "The_Abyss (1989)".ReplaceInvalidChars().RemoveParenthesis().RemoveInvalidTextParts());
            // The dot becomes a space and the bracketed tag is dropped, so "Alien.[DVD]" ends as
            // "Alien " with its trailing space kept.
            Assert.Equal("Alien ", "Alien.[DVD]".ReplaceInvalidChars().RemoveParenthesis().RemoveInvalidTextParts());
            // with the parameter on, the ignored words go, the longer ones first
            Settings.Default.RemoveInvalidSearchTextParts = true;
            try
            {
                // "DVDRiP" is removed only because the parameter was switched on just above.
                Assert.Equal("Alien ", "Alien.DVDRiP".ReplaceInvalidChars().RemoveParenthesis().RemoveInvalidTextParts());
            }
            finally
            {
                // Restores false, the value the first two asserts depend on.
                Settings.Default.RemoveInvalidSearchTextParts = false;
            }
        }

        [Fact]
        public void ScraperHelpersFollowTheirRules()
        {
            // Hours and minutes add up: 2 × 60 + 15 = 135; "2 hours" gives 120 and text with no
            // number gives "".
            Assert.Equal("135", mUtils.TransformRuntime("2h15min"));
            Assert.Equal("90", mUtils.TransformRuntime("90 min"));
            Assert.Equal("", mUtils.TransformRuntime("n/a"));
            Assert.Equal("120", mUtils.TransformRuntime("2 hours"));
            // The <br> becomes a newline and other tags are dropped with their text kept.
            Assert.Equal("One.\nTwo", mUtils.StripHTML("<b>One.</b><br>Two"));
            // With a limit of 10 the plot is cut at the last sentence end inside it; with 9 and no
            // full stop, the next line cuts at a word and adds " ...".
            Assert.Equal("Aaaa.", mUtils.TrimPlot("Aaaa. Bbbb cccc", 10));
            Assert.Equal("Aaaa bbbb ...", mUtils.TrimPlot("Aaaa bbbb cccc", 9));
            // Index 1 selects the second match, so group 1 of "<i>B</i>" gives "B".
            Assert.Equal("B", mUtils.GetRegexResult("<i>A</i><i>B</i>", "<i>(?<1>[^<]*)</i>", "", 1, false));
        }

        [Fact]
        public void SettingsAreSavedBesideTheProgramAndReadBack()
        {
            // Kept so the real user.config gets its old language back at the end.
            var before = Settings.Default.UserLanguage;
            Settings.Default.UserLanguage = "de-DE";
            Settings.Default.Save();
            try
            {
                // a new instance reads user.config again, as the next start does
                Assert.Equal("de-DE", new Settings().UserLanguage);
            }
            finally
            {
                Settings.Default.UserLanguage = before;
                Settings.Default.Save();
            }

            // a user.config without this program's settings group gets it on save
            var file = Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location), "user.config");
            // The file's own content is saved so the overwrite below can be undone in finally.
            var saved = File.ReadAllText(file);
            // A configuration with an empty userSettings element and no group for these settings.
            File.WriteAllText(file, "<configuration><userSettings /></configuration>");
            try
            {
                var settings = new Settings { UserLanguage = "nl-NL" };
                settings.Save();
                // A fresh instance reads "nl-NL", so the save added the missing group rather than
                // failing.
                Assert.Equal("nl-NL", new Settings().UserLanguage);
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }
    }
}
