/*
 * Exercises FrmMain end to end through MainWindow. Most tests build a temporary film folder and
 * save a MovieTree scan of it as the scan file, so the window reloads that tree on start. They
 * then select a node, run private handlers and methods by name, and check private fields, the
 * status bar and the files written into the film folders. Other tests drive frmImageSelection,
 * frmParameters and frmEditSynopsis directly, and one puts a fake xdg-open on PATH to record what
 * the window opens. Settings that a test changes are restored in finally blocks where shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dune_Explorer.Class;
using Dune_Explorer.Forms;
using Dune_Explorer.Properties;
using Xunit;

namespace DuneExplorer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheStartReloadsTheLastScanAndListsProvidersAndTemplates()
        {
            var root = MainWindow.MakeFilms();
            // Alien gets settings naming an icon and a background, Saga only an icon, and Avatar
            // none. The colours checked below follow from that: blue, green and red.
            new DuneFolder { icon_path = ".Icon.png", background_path = ".Background.jpg" }.Save(Path.Combine(root, "Alien (1979)"));
            new DuneFolder { icon_path = ".Icon.png" }.Save(Path.Combine(root, "Saga"));
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                Assert.Equal(Color.Blue, w.Node(Path.Combine(root, "Alien (1979)")).ForeColor);
                Assert.Equal(Color.Green, w.Node(Path.Combine(root, "Saga")).ForeColor);
                Assert.Equal(Color.Red, w.Node(Path.Combine(root, "Avatar [DVD]")).ForeColor);
                // The film file inside Alien is expected with image index 1.
                Assert.Equal(1, w.Node(Path.Combine(root, "Alien (1979)", "alien.avi")).ImageIndex);
                // Two provider files are expected from the linked program folders. The icon
                // template list must be exactly None then Frame, and the synopsis list must hold
                // XE Movie DEFAULT.
                Assert.Equal(2, w.Get<List<string>>("_cstrConfigFiles").Count);
                Assert.Equal(new object[] { "None", "Frame" }, w.Get<ToolStripComboBox>("tscboTemplateIcon").Items.Cast<object>().ToArray());
                Assert.Contains("XE Movie DEFAULT", w.Get<ToolStripComboBox>("tscboTemplateSynopsis").Items.Cast<object>().ToArray());

                // an empty synopsis folder leaves its list empty
                Settings.Default["SynopsisTemplateFolder"] = Directory.CreateDirectory(Path.Combine(root, "Empty")).FullName;
                try
                {
                    // LoadTemplates rereads the synopsis templates from the setting just changed.
                    // The finally block sets it back to the relative "Synopsis", so later windows
                    // find the linked folder again.
                    w.Call("LoadTemplates");
                    Assert.Empty(w.Get<ToolStripComboBox>("tscboTemplateSynopsis").Items);
                }
                finally
                {
                    Settings.Default["SynopsisTemplateFolder"] = "Synopsis";
                }
            }
        }

        [Fact]
        public void RefreshScansTheSameRootAgain()
        {
            var root = MainWindow.MakeFilms();
            // a file name shorter than any film's does not stop the scan
            File.WriteAllText(Path.Combine(root, "Alien (1979)", "ab"), "");
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                // A node is selected before the refresh. The Brazil folder is made after the
                // window loaded the scan, so it can only appear, red and without settings, if the
                // refresh rescans the same root and rewrites the scan file.
                w.Select(Path.Combine(root, "Alien (1979)"));
                Directory.CreateDirectory(Path.Combine(root, "Brazil"));
                w.Click("tsbtnRefreshScan_Click");
                Assert.Equal(Color.Red, w.Node(Path.Combine(root, "Brazil")).ForeColor);
                Assert.Contains("Brazil", File.ReadAllText(MainWindow.ScanFile));
            }
        }

        [Fact]
        public void SelectingAFolderLoadsItsPartsAndCleansItsNameForTheSearch()
        {
            var root = MainWindow.MakeFilms();
            var alien = Path.Combine(root, "Alien (1979)");
            // Alien gets a .SynopsisIcon.png, an icon 40 wide and a background 192 wide, with
            // settings naming the icon and the background but no poster.
            File.Copy(MainWindow.Picture(root, Color.Red, 40, 60), Path.Combine(alien, ".SynopsisIcon.png"));
            File.Copy(MainWindow.Picture(root, Color.Red, 40, 60), Path.Combine(alien, ".Icon.png"));
            File.Copy(MainWindow.Picture(root, Color.Green, 192, 108), Path.Combine(alien, ".Background.jpg"));
            new DuneFolder { icon_path = ".Icon.png", background_path = ".Background.jpg" }.Save(alien);
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                w.Select(alien);
                // The search box gets the folder name with the year in brackets removed: "Alien
                // (1979)" becomes "Alien ", keeping the space that stood before the bracket.
                Assert.Equal("Alien ", w.Get<TextBox>("tbxFindMovie").Text);
                Assert.Equal(40, w.Get<Image>("_imgIcon").Width);
                // The synopsis box shows the 192-wide background. The jacket stays null because no
                // poster file was made, and loading alone leaves the folder unmodified.
                Assert.Equal(192, w.Get<PictureBox>("picSynopsis").Image.Width);
                Assert.Null(w.Get<Image>("_imgJacket"));
                Assert.False(w.Modified);
            }
        }

        [Fact]
        public void PicturesAreDroppedPastedCopiedAndRemoved()
        {
            var root = MainWindow.MakeFilms();
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                w.Select(Path.Combine(root, "Alien (1979)"));
                var f = w.Form;
                var icon = w.Get<PictureBox>("picIcon");
                var synopsis = w.Get<PictureBox>("picSynopsis");
                // A single file path in FileDrop format.
                var data = new DataObject(DataFormats.FileDrop, new[] { MainWindow.Picture(root, Color.Red, 50, 70) });
                // the top of the icon box, where dragging over it is accepted
                var strip = w.Get<StatusStrip>("staStrip").Height;
                // Measured from the form's bottom-right corner. Horizontally it is 3 pixels in
                // from the right edge, then half an icon width further left. Vertically it is
                // above the status strip, the synopsis box, the icon box and a further 38 pixels.
                // These offsets must follow any change to the layout of that column.
                var p = f.PointToScreen(new Point(f.Width - 3 - icon.Width / 2, f.Height - strip - synopsis.Height - icon.Height - 38));
                var over = new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
                // DragOver must answer Move at this point. The drop at the same point then loads
                // the 50-wide picture as the icon and marks the folder modified.
                w.Call("frmMain_DragOver", f, over);
                Assert.Equal(DragDropEffects.Move, over.Effect);
                w.Call("frmMain_DragDrop", f, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(50, w.Get<Image>("_imgIcon").Width);
                Assert.True(w.Modified);

                data = new DataObject(DataFormats.FileDrop, new[] { MainWindow.Picture(root, Color.Green, 160, 90) });
                // This point is the centre of the synopsis box, 40 pixels above the status strip.
                // Dropping here sets the background, not the icon.
                p = f.PointToScreen(new Point(f.Width - synopsis.Width / 2, f.Height - strip - 40 - synopsis.Height / 2));
                w.Call("frmMain_DragDrop", f, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(160, w.Get<Image>("_imgBackground").Width);

                Clipboard.Clear();
                // Copying the background must put an image on the clipboard before the paste
                // below.
                w.Click("copyBackgroundImageToolStripMenuItem_Click");
                Assert.True(Clipboard.ContainsImage());
                // Mono hands back no bitmap from its clipboard: the paste takes a copied file.
                Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { MainWindow.Picture(root, Color.Blue, 160, 90) });
                // The paste fills the poster with the 160-wide file. The two remove items then set
                // the poster and icon fields back to null.
                w.Click("pasteImageAsPosterToolStripMenuItem_Click");
                Assert.Equal(160, w.Get<Image>("_imgJacket").Width);
                w.Click("removePosterImageToolStripMenuItem_Click");
                Assert.Null(w.Get<Image>("_imgJacket"));
                w.Click("removeImageToolStripMenuItem_Click");
                Assert.Null(w.Get<Image>("_imgIcon"));
            }
        }

        [Fact]
        public void SaveWritesTheFolderFilesAndALauncherForASingleFilm()
        {
            var root = MainWindow.MakeFilms();
            var alien = Path.Combine(root, "Alien (1979)");
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                w.Select(alien);
                // SetIcon and SetBackground are called directly with the pictures. Saving must
                // then write the icon and background files with their synopsis counterparts, and
                // clear the modified state.
                w.Call("SetIcon", new Bitmap(MainWindow.Picture(root, Color.Red, 50, 70)));
                w.Call("SetBackground", new Bitmap(MainWindow.Picture(root, Color.Green, 160, 90)));
                w.Click("tsbtnSave_Click");

                Assert.False(w.Modified);
                foreach (var file in new[] { ".Icon.png", ".SynopsisIcon.png", ".Background.jpg", ".SynopsisBackground.png" })
                    Assert.True(File.Exists(Path.Combine(alien, file)), file);
                var dune = new DuneFolder(Path.Combine(alien, "dune_folder.txt"));
                Assert.Equal(".Icon.png", dune.icon_path);
                Assert.Equal(".Background.jpg", dune.background_path);
                // Alien holds a single film, so a __MOVIE_LAUNCHER subfolder gets its own settings
                // file, whose media_url points one level up at alien.avi.
                Assert.Equal("../alien.avi", new DuneFolder(Path.Combine(alien, "__MOVIE_LAUNCHER", "dune_folder.txt")).media_url);
                // With an icon and a background now named, the node turns blue, and the rewritten
                // scan file records the background for this folder.
                Assert.Equal(Color.Blue, w.Node(alien).ForeColor);
                Assert.Equal(".Background.jpg", SynopsisExtension.LoadXml<MovieTree>(MainWindow.ScanFile).FindBackgroundFilename(alien));
            }
        }

        [Fact]
        public void SearchingListsTheTickedProvidersResultsAndTheAddButtonsFillEachPart()
        {
            var root = MainWindow.MakeFilms();
            var alien = Path.Combine(root, "Alien (1979)");
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            // The ticked providers are read from this setting when a search runs. Emptying it
            // below gives 0 results, and setting it back gives results from both providers.
            Settings.Default.UserProviders = new StringCollection { "Local Films", "TheMovieDB.org" };
            using (var w = new MainWindow())
            {
                // Adds the provider file made by XmlProviderTests.MakeSite to the list the window
                // searches with.
                w.Get<List<string>>("_cstrConfigFiles").Add(XmlProviderTests.MakeSite());
                w.Select(alien);
                var movie = w.Get<CheckBox>("checkBoxMovie");
                // Unticking TV and then Movie must still leave Movie ticked.
                w.Get<CheckBox>("checkBoxTv").Checked = false;
                movie.Checked = false;
                Assert.True(movie.Checked);

                var box = w.Get<TextBox>("tbxFindMovie");
                var searching = w.Get<BackgroundWorker>("bkgWorkerSearchMovie");
                // With an empty search box the click starts no background search, so the worker is
                // idle right after it.
                box.Text = "";
                w.Click("btnFindMovie_Click");
                Assert.False(searching.IsBusy);
                box.Text = "alien";
                // with no provider ticked the search finds nothing
                Settings.Default.UserProviders = new StringCollection();
                // Enter in the box starts the same search as the button. WaitFor pumps messages
                // until the worker is done and the box is enabled again.
                w.Call("tbxFindMovie_KeyDown", box, new KeyEventArgs(Keys.Enter));
                MainWindow.WaitFor(() => !searching.IsBusy && box.Enabled);
                Assert.Equal("0 result(s) found", w.Get<ToolStripStatusLabel>("tStripStatusLabel").Text);
                Settings.Default.UserProviders = new StringCollection { "Local Films", "TheMovieDB.org" };
                w.Call("tbxFindMovie_KeyDown", box, new KeyEventArgs(Keys.Enter));
                MainWindow.WaitFor(() => !searching.IsBusy && box.Enabled);

                var items = w.Get<ListView>("lstMovies").Items.Cast<ListViewItem>().ToList();
                // The provider column is sorted before comparing, so the test does not depend on
                // the order results arrive: three from Local Films and one from TheMovieDB.org.
                Assert.Equal(new[] { "Local Films", "Local Films", "Local Films", "TheMovieDB.org" }, items.Select(i => i.SubItems[1].Text).OrderBy(t => t));
                Assert.Equal("4 result(s) found", w.Get<ToolStripStatusLabel>("tStripStatusLabel").Text);
                // Selecting the Aliens result enables Add all, which fills the icon, jacket,
                // background and synopsis in one click.
                items.Single(i => i.Text == "Aliens").Selected = true;
                Assert.True(w.Get<Button>("btnAddAll").Enabled);

                w.Click("btnAddAll_Click");
                Assert.Equal(104, w.Get<Image>("_imgIcon").Width);
                Assert.Equal(104, w.Get<Image>("_imgJacket").Width);
                Assert.Equal(105, w.Get<Image>("_imgBackground").Width);
                Assert.Equal("Aliens", w.Get<Synopsis>("_currentSyno").Title);
                Assert.True(w.Modified);
                // All four parts are cleared, so each single add button below must refill its own
                // part from the same selected result.
                foreach (var part in new[] { "_imgIcon", "_imgJacket", "_imgBackground", "_currentSyno" })
                    w.Set(part, null);
                w.Click("btnAddIcon_Click");
                w.Click("btnAddSynopsisImage_Click");
                w.Click("btnAddSynopsisBackground_Click");
                w.Click("btnAddSynopsisText_Click");
                Assert.Equal(104, w.Get<Image>("_imgIcon").Width);
                Assert.Equal(104, w.Get<Image>("_imgJacket").Width);
                Assert.Equal(105, w.Get<Image>("_imgBackground").Width);
                Assert.Equal("1986", w.Get<Synopsis>("_currentSyno").Year);
                // The synopsis is cleared again so that Add synopsis all must refill it. The plot
                // text shows the full synopsis was taken.
                w.Set("_currentSyno", null);
                w.Click("btnAddSynopsisAll_Click");
                Assert.Equal("She goes back.", w.Get<Synopsis>("_currentSyno").Plot);

                // Saving the images writes the synopsis text as .SynopsisText.xml and the poster
                // as .SynopsisPoster.png into the selected folder.
                w.Click("saveImagesToolStripMenuItem_Click");
                Assert.Equal("Aliens", SynopsisExtension.LoadXml<Synopsis>(Path.Combine(alien, ".SynopsisText.xml")).Title);
                Assert.True(File.Exists(Path.Combine(alien, ".SynopsisPoster.png")));
            }
        }

        [Fact]
        public void APictureIsChosenByDoubleClickAmongSeveral()
        {
            // Builds the provider from the MakeSite file and takes the first movie found for
            // "alien", with its English info, whose posters the selection form shows.
            var provider = MovieProviderFactory.Create(XmlProviderTests.MakeSite());
            var info = provider.Search("alien", SearchType.Movie)[0].GetMovieInfo("en");
            using (var choice = new frmImageSelection(ImageSelectionType.Poster, info, "Posters"))
            {
                choice.Show();
                var pictures = (FlowLayoutPanel)choice.Controls.Find("flpImages", true)[0];
                // The pictures appear only after Show, so messages are pumped until both boxes
                // exist.
                MainWindow.WaitFor(() => pictures.Controls.Count == 2);
                // each picture shows in its own box, in the order loaded
                Assert.Equal(new[] { 101, 102 }, pictures.Controls.Cast<PictureBox>().Select(p => p.Image.Width));
                // The private double-click handler is run with the second box as sender. It must
                // close the choice with OK and keep that picture, 102 wide.
                typeof(frmImageSelection).GetMethod("Picture_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(choice, new object[] { pictures.Controls[1], EventArgs.Empty });
                Assert.Equal(DialogResult.OK, choice.DialogResult);
                Assert.Equal(102, choice.ImgSelection.Width);
            }
        }

        [Fact]
        public void ParametersListTheProvidersAndOkWritesUserConfig()
        {
            // The parameters form gets the window's provider files plus the MakeSite one. It must
            // list the three providers by name, sorted here so their order does not matter.
            using (var w = new MainWindow())
            using (var parameters = new frmParameters(new List<string>(w.Get<List<string>>("_cstrConfigFiles")) { XmlProviderTests.MakeSite() }))
            {
                parameters.Show();
                var providers = (ListView)parameters.Controls.Find("lstUserProviders", true)[0];
                Assert.Equal(new[] { "Local Films", "TheMovieDB.org", "TheTVDB.com" }, providers.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                foreach (ListViewItem item in providers.Items)
                    item.Checked = item.Text == "Local Films";
                var quality = (TrackBar)parameters.Controls.Find("trackBarImageQuality", true)[0];
                var before = quality.Value;
                quality.Value = 55;
                try
                {
                    // OK writes the settings to user.config beside the program assembly. The
                    // quality 55 and the ticked provider are then looked for there as XML text.
                    typeof(frmParameters).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(parameters, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, parameters.DialogResult);
                    var config = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FrmMain).Assembly.Location), "user.config"));
                    Assert.Contains("<value>55</value>", config);
                    Assert.Contains("<string>Local Films</string>", config);
                    Assert.DoesNotContain("<string>TheTVDB.com</string>", config);
                }
                finally
                {
                    // Quality and providers are set back and saved, so user.config does not carry
                    // this test's choices into later tests.
                    Settings.Default.JpgImageQuality = before;
                    Settings.Default.UserProviders = new StringCollection { "TheMovieDB.org", "TheTVDB.com" };
                    Settings.Default.Save();
                }
            }
        }

        [Fact]
        public void ChoosingTemplatesRedrawsThePicturesAndKeepsTheChoice()
        {
            var root = MainWindow.MakeFilms();
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                w.Select(Path.Combine(root, "Alien (1979)"));
                // An icon and a poster are set first, so the template changes have pictures to
                // redraw.
                w.Call("SetIcon", new Bitmap(MainWindow.Picture(root, Color.Red, 50, 70)));
                w.Call("SetPoster", new Bitmap(MainWindow.Picture(root, Color.Red, 50, 70)));
                try
                {
                    // "Frame" puts the art at x 25, "None" centres it from x 43
                    w.Get<ToolStripComboBox>("tscboTemplateIcon").SelectedItem = "Frame";
                    // With Frame the art starts at x 25, so x 30 falls inside the red picture.
                    // With None it would start at x 43, leaving x 30 outside it. The choice is
                    // also stored in UserDefaultIconTemplate, which the finally block resets to
                    // None.
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)w.Get<PictureBox>("picIcon").Image).GetPixel(30, 150).ToArgb());
                    Assert.Equal("Frame", Settings.Default.UserDefaultIconTemplate);
                }
                finally
                {
                    Settings.Default.UserDefaultIconTemplate = "None";
                    Settings.Default.Save();
                }
                var synopses = w.Get<ToolStripComboBox>("tscboTemplateSynopsis");
                // The selection and the picture are cleared first, so choosing the template is a
                // real change and the 1920-wide picture can only come from that redraw.
                synopses.SelectedItem = null;
                w.Get<PictureBox>("picSynopsis").Image = null;
                synopses.SelectedItem = "XE Movie DEFAULT";
                Assert.Equal(1920, w.Get<PictureBox>("picSynopsis").Image.Width);
            }
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            // Searches the form's whole control tree by name. A missing name makes the [0] index
            // throw, and a control of another type makes the cast throw.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TheEditedSynopsisIsSavedAndReloadedWithItsFontsColoursAndTracks()
        {
            var root = MainWindow.MakeFilms();
            var alien = Path.Combine(root, "Alien (1979)");
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                w.Select(alien);
                // The editor starts from the XE Movie DEFAULT template with no existing synopsis.
                using (var editor = new frmEditSynopsis(w.Get<TemplateSynopsis>("_tplSynopsis").GetTemplate("XE Movie DEFAULT"), null))
                {
                    editor.Show();
                    var edit = typeof(frmEditSynopsis);
                    Find<TextBox>(editor, "tbxTitle").Text = "Alien";
                    Find<TextBox>(editor, "tbxPlot").Text = "In space.";
                    // UpdateFont and UpdateColor are called directly with a font and a colour. The
                    // title gets DejaVu Sans 30 bold and the plot gets yellow.
                    edit.GetMethod("UpdateFont", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { Find<TextBox>(editor, "tbxTitle"), new Font("DejaVu Sans", 30, FontStyle.Bold) });
                    edit.GetMethod("UpdateColor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { Find<TextBox>(editor, "tbxPlot"), Color.Yellow });
                    var audios = Find<ListView>(editor, "lstAudios");
                    // Two audio tracks are added and the selected German one is removed, leaving
                    // only English with DTS. One subtitle, French, is then added.
                    audios.Items.Add(new ListViewItem(new[] { "English", "DTS" }));
                    audios.Items.Add(new ListViewItem(new[] { "German", "AC3" })).Selected = true;
                    edit.GetMethod("btnRemoveAudio_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
                    Find<ListView>(editor, "lstSubtitles").Items.Add("French");
                    edit.GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
                    // The editor's synopsis becomes the window's current one, then a poster is set
                    // and the whole folder is saved.
                    w.Set("_currentSyno", editor.Synopsis);
                }
                w.Call("SetPoster", new Bitmap(MainWindow.Picture(root, Color.Red, 50, 70)));
                w.Click("saveDuneMediaToolStripMenuItem_Click");

                // Selecting the root and then Alien again reloads the folder from what was just
                // saved, so the checks below read the saved synopsis.
                w.Select(root);
                w.Select(alien);
                var synopsis = w.Get<Synopsis>("_currentSyno");
                Assert.Equal("Alien", synopsis.Title);
                Assert.Equal(30, synopsis.TitleFont.FontSize);
                Assert.Equal("Bold", synopsis.TitleFont.FontStyle);
                Assert.Null(synopsis.YearFont);
                Assert.Equal(Color.Yellow.ToArgb(), synopsis.PlotFont.FontColor.Color.ToArgb());
                Assert.Equal("DTS", Assert.Single(synopsis.VideoInfo.AudioLanguages).AudioFormat);
                Assert.Equal(new[] { "French" }, synopsis.VideoInfo.SubtitlesLanguage.Language);

                // a colour changed and cancelled stays out of the synopsis
                using (var editor = new frmEditSynopsis(w.Get<TemplateSynopsis>("_tplSynopsis").GetTemplate("XE Movie DEFAULT"), synopsis))
                {
                    // This editor is disposed without OK, so the red colour must not reach the
                    // synopsis it was given.
                    typeof(frmEditSynopsis).GetMethod("UpdateColor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { Find<TextBox>(editor, "tbxPlot"), Color.Red });
                }
                Assert.Equal(Color.Yellow.ToArgb(), synopsis.PlotFont.FontColor.Color.ToArgb());

                // every track removed and OK: none comes back
                using (var editor = new frmEditSynopsis(w.Get<TemplateSynopsis>("_tplSynopsis").GetTemplate("XE Movie DEFAULT"), synopsis))
                {
                    // Clearing both lists and pressing OK must empty the stored tracks rather than
                    // keep the old ones.
                    Find<ListView>(editor, "lstAudios").Items.Clear();
                    Find<ListView>(editor, "lstSubtitles").Items.Clear();
                    typeof(frmEditSynopsis).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
                }
                Assert.Empty(synopsis.VideoInfo.AudioLanguages);
                Assert.Empty(synopsis.VideoInfo.SubtitlesLanguage.Language);
            }
        }

        [Fact]
        public void AMassUpdateRedrawsEverySavedFolderBelowWithTheChosenTemplates()
        {
            var root = MainWindow.MakeFilms();
            new MovieTree(root).SaveXml(MainWindow.ScanFile);
            using (var w = new MainWindow())
            {
                // Each part is saved with an icon, a poster and its own synopsis titled Part. Its
                // .Background.jpg is then deleted, so any background found later was drawn by the
                // mass update.
                foreach (var film in new[] { Path.Combine(root, "Saga", "Part 1"), Path.Combine(root, "Saga", "Part 2") })
                {
                    w.Select(film);
                    w.Call("SetIcon", new Bitmap(MainWindow.Picture(root, Color.Red, 50, 70)));
                    w.Call("SetPoster", new Bitmap(MainWindow.Picture(root, Color.Red, 50, 70)));
                    w.Set("_currentSyno", new Synopsis { Title = "Part" });
                    w.Click("tsbtnSave_Click");
                    File.Delete(Path.Combine(film, ".Background.jpg"));
                }
                // a folder whose settings name no background is passed over
                new DuneFolder { icon_path = ".Icon.png" }.Save(Path.Combine(root, "Saga", "Part 1"));
                w.Select(Path.Combine(root, "Saga"));
                w.Set("_currentSyno", new Synopsis { Title = "Saga" });
                // Runs on the Saga node with the Frame icon template and the XE Movie DEFAULT
                // synopsis template, for both kinds of picture, over the saved folders below it.
                w.Call("templateMassiveUpdate", w.Node(Path.Combine(root, "Saga")), "Frame", "XE Movie DEFAULT", FrmMain.TemplateMassUpdateType.Both);

                // Red at x 30, y 150 comes only from the Frame layout, as worked out in the
                // template test. Part 2's background must also have been drawn again, 1920 wide.
                using (var icon = new Bitmap(Path.Combine(root, "Saga", "Part 2", ".Icon.png")))
                    Assert.Equal(Color.Red.ToArgb(), icon.GetPixel(30, 150).ToArgb());
                using (var synopsis = new Bitmap(Path.Combine(root, "Saga", "Part 2", ".Background.jpg")))
                    Assert.Equal(1920, synopsis.Width);
                // each folder's icon is drawn with its own synopsis, not the selected one's
                Assert.Null(w.Get<Synopsis>("_currentSyno").IconTemplate);
            }
        }

        [Fact]
        public void FoldersFilesAndLinksAreHandedToXdgOpen()
        {
            var bin = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(bin);
            var log = Path.Combine(bin, "opened");
            // The script named xdg-open only appends its first argument to the log. Once put first
            // on PATH, it is found before any other xdg-open.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            // PATH entries are joined with a colon, as on Unix-like systems. The old value is
            // restored in the finally block.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                var root = MainWindow.MakeFilms();
                var alien = Path.Combine(root, "Alien (1979)");
                new MovieTree(root).SaveXml(MainWindow.ScanFile);
                using (var w = new MainWindow())
                {
                    w.Select(alien);
                    w.Click("openInExplorerToolStripMenuItem_Click");
                    w.Click("providersToolStripMenuItem_Click");
                    w.Click("documentationToolStripMenuItem_Click");
                    // The openers run as separate processes, so messages are pumped until the log
                    // holds three lines, one per click.
                    MainWindow.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 3);
                    var opened = File.ReadAllLines(log);
                    // The log must hold the selected folder, the Providers folder in the start-up
                    // folder and an http link, in any order.
                    Assert.Contains(alien, opened);
                    Assert.Contains(Path.Combine(Application.StartupPath, "Providers"), opened);
                    Assert.Contains(opened, line => line.StartsWith("http://"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
