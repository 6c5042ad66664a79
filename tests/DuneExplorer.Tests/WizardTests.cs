using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dune_Explorer.Class;
using Dune_Explorer.Forms;
using Dune_Explorer.Properties;
using Xunit;

namespace DuneExplorer.Tests
{
    public class WizardTests
    {
        [Fact]
        public void TheWizardGeneratesTheFilmFoldersWithoutArtworkAndEveryDuneFolder()
        {
            var root = MainWindow.MakeFilms();
            var alien = Path.Combine(root, "Alien (1979)");
            var done = Path.Combine(root, "Saga", "Part 2");
            new DuneFolder { icon_path = ".Icon.png" }.Save(done);
            using (var w = new MainWindow())
            using (var wizard = new frmAutoGenerate(root, new List<string> { XmlProviderTests.MakeSite() }, w.Get<IconTemplate>("_tplIcon"), w.Get<TemplateSynopsis>("_tplSynopsis"), w.Get<ImageList>("imageListTreeview")))
            {
                // what steps 2 and 3 offer first: the choices made the last time
                Settings.Default.UserWizardPosterProvider = Settings.Default.UserWizardPlotProvider = Settings.Default.UserWizardBackgroundProvider = "Local Films";
                Settings.Default.UserDefaultIconTemplate = "Frame";
                // icon and picture formats differ: each file takes its own
                Settings.Default.UserImageFormat = "jpg";
                Settings.Default.UserIconFormat = "png";
                try
                {
                    wizard.Show();
                    wizard.MoveNext();
                    wizard.MoveNext();
                    Assert.IsType<frmAutoGenerateStep3>(wizard.CurrentStep);
                    // step 3 asks before it goes on: the test shows step 4 itself
                    wizard.ShowStep("frmAutoGenerateStep4");
                    MainWindow.WaitFor(() => wizard.CurrentStep is frmAutoGenerateStep5);
                    wizard.MoveNext();
                    Assert.Equal(DialogResult.OK, wizard.DialogResult);
                }
                finally
                {
                    Settings.Default.UserDefaultIconTemplate = "None";
                    Settings.Default.Save();
                }
            }

            // the search for "Alien (1979)" was cut at the bracket to "alien": its first result has two posters, the first is taken
            using (var icon = new Bitmap(Path.Combine(alien, ".SynopsisIcon.png")))
                Assert.Equal(101, icon.Width);
            foreach (var file in new[] { ".Icon.png", ".Background.jpg", ".SynopsisPoster.png", ".SynopsisBackground.png", "dune_folder.txt" })
                Assert.True(File.Exists(Path.Combine(alien, file)), file);
            Assert.Equal("Alien", SynopsisExtension.LoadXml<Synopsis>(Path.Combine(alien, ".SynopsisText.xml")).Title);
            Assert.Equal(".Background.jpg", new DuneFolder(Path.Combine(alien, "dune_folder.txt")).background_path);
            // a folder with artwork is left as it was, and folders above get their dune_folder.txt
            Assert.False(File.Exists(Path.Combine(done, ".Background.jpg")));
            Assert.False(File.Exists(Path.Combine(root, "Saga", ".Background.jpg")));
            Assert.True(File.Exists(Path.Combine(root, "Saga", "dune_folder.txt")));
        }
    }
}
