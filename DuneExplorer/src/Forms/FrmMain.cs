/*
 * Runs the main window: it scans a chosen folder into a MovieTree shown in the tree view, searches
 * the selected providers for the chosen folder's title on bkgWorkerSearchMovie, and builds icon
 * and synopsis images from templates. Selecting a node loads that folder's raw poster, icon,
 * background and synopsis into the _img* fields and _currentSyno. Selecting a search result starts
 * bkgWorkerGetMovieInfo, which fills the _tmp* cache that the add buttons then copy from through
 * GetImage and GetSynopsis. Every change redraws picIcon or picSynopsis from the raw parts and
 * shows tStripModifiedLabel, whose visibility serves as the unsaved-changes flag. SaveImages
 * writes the rendered images, raw PNG copies, synopsis XML, the folder settings file and the scan
 * file, and runs before the selection moves, before refreshes and wizards, and on closing; code
 * that reads the _tmp* cache first pumps messages until the detail worker is idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Dune_Explorer.Class;
using Dune_Explorer.Properties;
using Dune_Explorer.Tools;

namespace Dune_Explorer.Forms
{
    /// <summary>
    /// Keeps two copies of each part: raw images in the _img* fields and rendered images in picIcon
    /// and picSynopsis. The rendered ones are rebuilt from the raw ones whenever a template, the
    /// synopsis or a part changes, and both copies are written on save.
    /// </summary>
    public class FrmMain : Form
    {
        // Liste des fichiers providers
        private readonly List<string> _cstrConfigFiles;

        /// <summary>
        /// Looks up this form's message and status texts by key, such as msgWarning or
        /// msgInfoWorking.
        /// </summary>
        private readonly ResourceManager _resources;

        /// <summary>
        /// Synopsis of the selected folder, loaded from its synopsis file or fetched. Null when
        /// there is none. Every icon and synopsis redraw uses it.
        /// </summary>
        private Synopsis _currentSyno;
        /// <summary>
        /// Selection forms built by the detail worker when a result has several posters or
        /// backgrounds. They stay null when at most one image was found.
        /// </summary>
        private frmImageSelection _fCurrentBackgroundSelect;
        /// <summary>
        /// One poster form serves both the icon and the jacket requests. Both forms are released
        /// through DisposeProperly when another search result is picked.
        /// </summary>
        private frmImageSelection _fCurrentPosterSelect;

        // Sera utilisé pour gérer les images
        private Image _imgBackground;
        /// <summary>
        /// _imgIcon, _imgJacket and _imgBackground hold the selected folder's raw, untemplated
        /// parts. The form disposes them when they are replaced or when another folder is selected.
        /// </summary>
        private Image _imgIcon;
        /// <summary>
        /// _imgJacket is the raw poster that the synopsis template draws into the synopsis image.
        /// </summary>
        private Image _imgJacket;
        /// <summary>
        /// Combined results of the last provider search. The list view items refer to them through
        /// their Tag.
        /// </summary>
        private List<IMovieInfoSearchResult> _listFilmResult;

        /// <summary>
        /// Together with _tmpMovieInfo and _strTmpFormLabel, this carries DeclareOtherThreadImage's
        /// arguments from the worker thread to the UI thread.
        /// </summary>
        private ImageSelectionType _imageSelectionType;

        // Sera utilisé par le Thread auxiliiare
        private IMovieInfo _tmpMovieInfo;

        /// <summary>
        /// Folder tree of the last scan, also saved as the scan file in the startup folder.
        /// </summary>
        private MovieTree _mviTree;
        /// <summary>
        /// Search query: the cleaned node name, or the text typed into the search box.
        /// </summary>
        private string _strCurrentMovie;
        private string _strTmpFormLabel;

        /// <summary>
        /// The _tmp* fields cache what the detail worker fetched for the selected result. They are
        /// written on the worker thread and read on the UI thread after waiting for the worker to
        /// finish.
        /// </summary>
        private Image _tmpBackground;
        /// <summary>
        /// _tmpIcon feeds GetImage for the icon, while _tmpJacket feeds GetSynopsis for the poster.
        /// Both are taken from the result's poster list.
        /// </summary>
        private Image _tmpIcon;
        private Image _tmpJacket;
        private Synopsis _tmpSynopsis;
        /// <summary>
        /// The result the detail worker fetches for. It is assigned only after any earlier run has
        /// stopped.
        /// </summary>
        private IMovieInfoSearchResult _tmpSearchResult;
        /// <summary>
        /// When loading yields null, the icon combo box holds only the None entry.
        /// </summary>
        private IconTemplate _tplIcon;
        /// <summary>
        /// Passed together with _tplIcon to the auto-generation wizard and the mass update dialog.
        /// </summary>
        private TemplateSynopsis _tplSynopsis;
        /// <summary>
        /// Which templates the mass update applies again. Both covers icon and synopsis.
        /// </summary>
        public enum TemplateMassUpdateType
        {
            Icon,
            Synopsis,
            /// <summary>
            /// Both runs the icon pass and then the synopsis pass on each folder.
            /// </summary>
            Both

        }

        /// <summary>
        /// Loads the last scan from the startup folder, the provider file list and the templates.
        /// One try block covers all of these, so an exception skips every step after it.
        /// </summary>
        public FrmMain()
        {
            // InitializeComponent wires every event handler, so the combo box and check box
            // assignments below already run those handlers.
            InitializeComponent();

            // Set title
            var assembly = Assembly.GetExecutingAssembly();
            // The window title is taken from the assembly's title attribute.
            var titleAttribute = (AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), true).FirstOrDefault();
            Text = titleAttribute.Title;

            try
            {
                // Created first inside the try block, since every message this form shows is read
                // through it.
                _resources = new ResourceManager("Dune_Explorer.Forms.Messages", Assembly.GetExecutingAssembly());

                // The scan file is rewritten on every scan and save, so the last tree reappears at
                // start.
                if (File.Exists(Path.Combine(Application.StartupPath, Settings.Default.ScanFilename)))
                {
                    // FillTreeview reads _mviTree, so it runs only when a saved scan was loaded.
                    // Otherwise the tree stays empty until the user starts a new scan.
                    _mviTree = SynopsisExtension.LoadXml<MovieTree>(Path.Combine(Application.StartupPath, Settings.Default.ScanFilename));
                    FillTreeview();
                }

                // On lit la liste des fichiers provider
                _cstrConfigFiles = new List<string>();
                // Only the top level of the providers folder is listed, in the order
                // Directory.GetFiles returns.
                foreach (var s in Directory.GetFiles(Path.Combine(Application.StartupPath, Settings.Default.ProvidersFolder)))
                {
                    // Both provider assemblies and their .dll.ini files are listed. EndsWith here
                    // is case-sensitive.
                    if (s.EndsWith(".dll.ini") || s.EndsWith(".dll"))
                    {
                        _cstrConfigFiles.Add(s);
                    }
                }

                // Chargement des templates
                LoadTemplates();
                // Setting the saved defaults can raise the combo boxes' SelectedIndexChanged
                // handlers, which redraw the pictures and store the defaults again.
                tscboTemplateIcon.SelectedItem = Settings.Default.UserDefaultIconTemplate;
                tscboTemplateSynopsis.SelectedItem = Settings.Default.UserDefaultSynopsisTemplate;

                // No search result is selected yet, so the add buttons stay off until
                // lstMovies_SelectedIndexChanged.
                btnAddIcon.Enabled = false;
                btnAddSynopsisImage.Enabled = false;
                btnAddSynopsisText.Enabled = false;
                btnAddSynopsisBackground.Enabled = false;
                btnAddSynopsisAll.Enabled = false;
                btnAddAll.Enabled = false;

                // Setting Checked can raise the CheckedChanged handlers, which keep at least one
                // box checked and save both settings.
                checkBoxMovie.Checked = Settings.Default.SearchMovies;
                checkBoxTv.Checked = Settings.Default.SearchTv;

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleError(ex);
            }
        }

        /// <summary>
        /// Reads the icon template XML and every synopsis template in the synopsis folder, then
        /// refills both combo boxes. The icon list always starts with "None". When the synopsis
        /// folder is absent, _tplSynopsis is null.
        /// </summary>
        private void LoadTemplates()
        {
            // Icon templates come from a single XML file inside the icon template folder. Synopsis
            // templates are read from the whole synopsis template folder.
            var iconTemplate = Path.Combine(Path.Combine(Application.StartupPath, Settings.Default.IconsTemplateFolder), Settings.Default.IconsTemplateXML);
            var synopsisTemplate = Path.Combine(Application.StartupPath, Settings.Default.SynopsisTemplateFolder);

            // The result may be null. The icon loop below checks for that before reading its
            // names.
            _tplIcon = SynopsisExtension.LoadXml<IconTemplate>(iconTemplate);
            if (Directory.Exists(synopsisTemplate))
            {
                // The template list starts empty, and LoadFromDirectory then reads the folder into
                // this object.
                _tplSynopsis = new TemplateSynopsis { Synopsis = new List<DuneSyno>() };
                _tplSynopsis.LoadFromDirectory(synopsisTemplate);
            }
            else
            {
                _tplSynopsis = null;
            }

            tscboTemplateIcon.Items.Clear();
            // None is always entry 0. treeViewMovie_AfterSelect falls back to it when the stored
            // default is not in the list.
            tscboTemplateIcon.Items.Add("None");

            if (_tplIcon != null)
            {
                foreach (var icon in _tplIcon.Icons)
                {
                    tscboTemplateIcon.Items.Add(icon.Name);
                }
            }

            // After Clear the index is -1, so selecting 0 raises
            // tscboTemplateIcon_SelectedIndexChanged.
            tscboTemplateIcon.SelectedIndex = 0;

            tscboTemplateSynopsis.Items.Clear();

            if (_tplSynopsis != null)
            {
                foreach (var s in _tplSynopsis.Synopsis)
                {
                    tscboTemplateSynopsis.Items.Add(s.Name);
                }
            }

            // The synopsis list has no None entry, so when no template is found nothing is
            // selected.
            if (tscboTemplateSynopsis.Items.Count > 0)
                tscboTemplateSynopsis.SelectedIndex = 0;
        }

        /// <summary>
        /// Scans the chosen folder, stores the result in the startup folder and rebuilds the tree.
        /// Both pictures go back to the placeholder.
        /// </summary>
        private void newScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Récupération du répertoire à scanner
            if (fldBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var selectedPath = fldBrowserDialog.SelectedPath;
                    if (selectedPath != null)
                    {
                        // A new scan replaces the tree in memory and overwrites the scan file in
                        // the same step.
                        _mviTree = new MovieTree(selectedPath);
                        _mviTree.SaveXml(Path.Combine(Application.StartupPath, Settings.Default.ScanFilename));

                        // Both pictures go back to the placeholder resource, which AdjustControls
                        // counts as empty.
                        picIcon.Image = Resources.panneau_interdit;
                        picIcon.SizeMode = PictureBoxSizeMode.CenterImage;

                        picSynopsis.Image = Resources.panneau_interdit;
                        picSynopsis.SizeMode = PictureBoxSizeMode.CenterImage;

                        // Search results are cleared because the folder they were found for is no
                        // longer selected.
                        lstMovies.Items.Clear();
                        FillTreeview();
                    }
                }
                catch (Exception exception)
                {
                    // Errors here are shown with their message and stack trace in a plain box
                    // rather than passed to ErrorHandling.
                    MessageBox.Show(_resources.GetString("msgErrorReadFolderFromDisk") + "\n" + exception.Message + "\n\n" + _resources.GetString("msgErrorPile") + "\n" + exception.StackTrace);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from _mviTree. Node FullPath serves everywhere as the disk path, so
        /// the root text is the full root path and every other node holds only its folder or file
        /// name.
        /// </summary>
        private void FillTreeview()
        {
            // BeginUpdate and EndUpdate hold back painting while every node is rebuilt.
            treeViewMovie.BeginUpdate();
            // Mono keeps a removed node selected, and its FullPath then throws.
            treeViewMovie.SelectedNode = null;
            treeViewMovie.Nodes.Clear();

            var separator = new string(Path.DirectorySeparatorChar, 1);
            // FullPath then joins node texts with the platform's separator, which gives a path
            // that File and Directory calls accept directly.
            treeViewMovie.PathSeparator = separator;
            // A trailing separator is dropped because FullPath joins node texts with one. A root
            // of D:\Films\ would give D:\Films\\Action, while D:\Films gives D:\Films\Action.
            var rootNode = treeViewMovie.Nodes.Add(_mviTree.RootPath.EndsWith(separator) ? _mviTree.RootPath.Substring(0, _mviTree.RootPath.Length - 1) : _mviTree.RootPath);
            // AddContentToTreeNode also sets the root's image index to 0 as soon as it adds a
            // folder beneath it.
            AddContentToTreeNode(_mviTree.RootFolders, rootNode);
            // Sort orders every level by node text, so folders and movie files are mixed
            // alphabetically.
            treeViewMovie.Sort();

            treeViewMovie.EndUpdate();
        }
        
        /// <summary>
        /// Fonction récursive
        /// </summary>
        /// <param name="mviFlds"></param>
        /// <param name="node"></param>
        private void AddContentToTreeNode(IEnumerable<MovieFolder> mviFlds, TreeNode node)
        {
            foreach (var movF in mviFlds)
            {
                // A part counts as present when the scan recorded a non-empty name for it. The
                // disk itself is not checked here.
                var iconPresent = false;
                var backgroundPresent = false;
                if (!string.IsNullOrEmpty(movF.IconFilename))
                    iconPresent = true;
                if (!string.IsNullOrEmpty(movF.BackgroundFilename))
                    backgroundPresent = true;

                // Only the last path segment is shown, e.g. Action for C:\Films\Action. FullPath
                // rebuilds the rest from the parent nodes.
                var tn = node.Nodes.Add(new DirectoryInfo(movF.Path).Name);

                // The parent is expanded for each folder added to it. A folder holding movies is
                // collapsed in the loop below, and it becomes expanded again when the recursion
                // adds a subfolder to it.
                node.Expand();
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                
                // Image index 0 marks folder nodes. SaveImages, folderCount and
                // templateMassiveUpdate tell folders from movies by it.
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;
                
                // Blue means icon and background, green icon only, and red anything else,
                // including a background without an icon. treeViewMovie_AfterSelect and SaveImages
                // read these colours back.
                if (iconPresent && backgroundPresent)
                    tn.ForeColor = Color.Blue;
                else if (iconPresent)
                    tn.ForeColor = Color.Green;
                else
                    tn.ForeColor = Color.Red;

                // On ajoute les films
                foreach (var mviF in movF.Movies)
                {
                    // Image index 1 marks a movie file node. Its text is the file name used in
                    // launch links.
                    var tn2 = new TreeNode(mviF.FileName) { ImageIndex = 1, SelectedImageIndex = 1 };
                    tn.Nodes.Add(tn2);
                    tn.Collapse();
                }
                // On fouille les sous-dossiers
                if (movF.SubFolders != null)
                    AddContentToTreeNode(movF.SubFolders, tn);
            }
        }

        /// <summary>
        /// Clears everything from the previous folder and shows the stored rendered icon and
        /// background. It then loads the raw parts for re-templating and picks the templates.
        /// </summary>
        private void treeViewMovie_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Set when a file named in the scan is gone from disk. A set flag leads to the
                // rescan further down.
                var blnMissingFiles = false;
                // The node text is cleaned into a search query and copied to the search box, where
                // the user may edit it before searching.
                _strCurrentMovie = treeViewMovie.SelectedNode.Text.ReplaceInvalidChars().RemoveParenthesis().RemoveInvalidTextParts();
                tbxFindMovie.Text = _strCurrentMovie;

                _currentSyno = null;

                // Nettoyage des images aussi
                if (_imgIcon != null)
                    _imgIcon.Dispose();
                _imgIcon = null;
                if (_imgJacket != null)
                    _imgJacket.Dispose();
                _imgJacket = null;
                if (_imgBackground != null)
                    _imgBackground.Dispose();
                _imgBackground = null;
                // The results and the add buttons belonged to the previous folder's search, so
                // both are reset.
                _listFilmResult = null;
                lstMovies.Items.Clear();
                btnAddAll.Enabled = false;
                btnAddIcon.Enabled = false;
                btnAddSynopsisAll.Enabled = false;
                btnAddSynopsisBackground.Enabled = false;
                btnAddSynopsisImage.Enabled = false;
                btnAddSynopsisText.Enabled = false;

                // On ne sauvegarde pas automatiquement les images
                tStripModifiedLabel.Visible = false;
                tStripStatusLabel.Text = string.Empty;

                // On charge l'icone
                var strIconFilename = _mviTree.FindIconFilename(treeViewMovie.SelectedNode.FullPath);
                var strBackgroundFilename = _mviTree.FindBackgroundFilename(treeViewMovie.SelectedNode.FullPath);
                // The names come from the scan file. A name recorded there but missing on disk
                // means the folder changed since the scan.
                if (!string.IsNullOrEmpty(strIconFilename))
                {
                    if (!File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, strIconFilename)))
                    {
                        blnMissingFiles = true;
                    }
                    else
                    {
                        // The old picture is disposed only after the new bitmap has loaded, so a
                        // load error leaves the old one in place.
                        var bmpIcon = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, strIconFilename));
                        if (picIcon.Image != null)
                            picIcon.Image.Dispose();
                        picIcon.Image = bmpIcon;
						// CenterImage shows the icon unscaled in the middle of the box.
						picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                }
                else
                {
                    picIcon.Image = Resources.panneau_interdit;
					picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                // et le background
                if (!string.IsNullOrEmpty(strBackgroundFilename) && !blnMissingFiles)
                {
                    if (!File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, strBackgroundFilename)))
                    {
                        blnMissingFiles = true;
                    }
                    else
                    {
                        var bmpBackground = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, strBackgroundFilename));
                        if (picSynopsis.Image != null)
                            picSynopsis.Image.Dispose();
                        picSynopsis.Image = bmpBackground;
                        // Zoom fits the synopsis image to the box while keeping its aspect ratio.
                        picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                }
                else
                {
                    // Also reached when the icon file was found missing, since the background is
                    // then not read at all.
                    picSynopsis.Image = Resources.panneau_interdit;
                    picSynopsis.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                // On charge une copie des éléments
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.IconFile)))
                {
                    // The raw parts use fixed file names from the settings, apart from the scan
                    // file, so a folder can have raw parts without rendered ones, or the reverse.
                    _imgIcon = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.IconFile));
                }
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.PosterFile)))
                {
                    _imgJacket = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.PosterFile));
                }
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.BackgroundFile)))
                {
                    _imgBackground = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.BackgroundFile));
                }
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.SynopsisFile)))
                {
                    // The synopsis file also stores the template names saved last for this folder.
                    // Those names drive the combo box choices below.
                    _currentSyno = SynopsisExtension.LoadXml<Synopsis>(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.SynopsisFile));
                }

                // No stands for no warning shown. Only the OK from the message box leads to the
                // rescan.
                var result = DialogResult.No;
                // The message has only an OK button, so showing it leads to a rescan.
                if (blnMissingFiles)
                {
                    result = MessageBox.Show(_resources.GetString("msgInfoFileFolderChanged"), _resources.GetString("msgWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (result == DialogResult.OK)
                {
                    // The modified marker was hidden above, so the refresh skips saving and goes
                    // straight to rescanning and rebuilding the tree, which clears the selection.
                    tsbtnRefreshScan_Click(sender, e);
                }
                else if (treeViewMovie.SelectedNode.ForeColor == Color.Red)
                {
                    // Pas de choix, on met les valeurs par défaut
                    var s = Settings.Default.UserDefaultIconTemplate;
                    // A red folder has no saved icon, so the user defaults are chosen. For the
                    // icon box, a default missing from the list falls back to None at entry 0.
                    tscboTemplateIcon.SelectedItem = tscboTemplateIcon.Items.Contains(s) ? s : tscboTemplateIcon.Items[0];

                    s = Settings.Default.UserDefaultSynopsisTemplate;
                    tscboTemplateSynopsis.SelectedItem = tscboTemplateSynopsis.Items.Contains(s) ? s : tscboTemplateSynopsis.Items[0];
                }
                else if (_currentSyno != null)
                {
                    // On sélectionne les bons templates
                    var s = _currentSyno.IconTemplate;
                    // A template name not in the list selects nothing. The SelectedIndexChanged
                    // handlers ignore a null selection.
                    tscboTemplateIcon.SelectedItem = !string.IsNullOrEmpty(s) && tscboTemplateIcon.Items.Contains(s) ? s : null;
                    s = _currentSyno.SynopsisTemplate;
                    tscboTemplateSynopsis.SelectedItem = !string.IsNullOrEmpty(s) && tscboTemplateSynopsis.Items.Contains(s) ? s : null;
                }
                else
                {
                    // Pas de templates
                    tscboTemplateIcon.SelectedItem = null;
                    tscboTemplateSynopsis.SelectedItem = null;
                }
                // Runs last, once the raw fields and the pictures match the newly selected folder.
                AdjustControls();
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Each item's Tag keeps its result object, and lstMovies_SelectedIndexChanged reads it
        /// back from there.
        /// </summary>
        private void FillMovieInfo()
        {
            lstMovies.Items.Clear();
            foreach (var v in _listFilmResult)
            {
                // Title fills the first column and ProviderName the second, matching the order of
                // colName and colProvider.
                var lvi = new ListViewItem(v.Title);
                lvi.SubItems.Add(v.ProviderName);
                lvi.Tag = v;
                lstMovies.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Asks to save pending changes first. A failed save stops the refresh. The same root is
        /// then scanned again.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On demande une sauvegarde
            if (!SaveImages(true, false))
                return;

            try
            {
                // Without a scan there is no root to rescan, so nothing happens.
                if (_mviTree != null)
                {
                    tStripStatusLabel.Text = _resources.GetString("msgInfoBrowsingFolders");
                    tStripStatusLabel.Visible = true;
                    // DoEvents lets the status text paint before the blocking scan.
                    Application.DoEvents();

                    // Only the root path is kept. The tree is rebuilt from disk and saved over the
                    // scan file.
                    var tmpPath = _mviTree.RootPath;

                    _mviTree = new MovieTree(tmpPath);
                    _mviTree.SaveXml(Path.Combine(Application.StartupPath, Settings.Default.ScanFilename));

                    tStripStatusLabel.Visible = false;

                    picIcon.Image = Resources.panneau_interdit;
					picIcon.SizeMode = PictureBoxSizeMode.CenterImage;

                    picSynopsis.Image = Resources.panneau_interdit;
                    picSynopsis.SizeMode = PictureBoxSizeMode.CenterImage;

                    lstMovies.Items.Clear();
                    FillTreeview();

                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit still raises FormClosing, so pending changes are offered for saving
            // there.
            Application.Exit();
        }

        private void parametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the provider file list read at start.
            var fParam = new frmParameters(_cstrConfigFiles);
            if (fParam.ShowDialog() == DialogResult.OK)
            {
                // Reload re-reads the persisted settings, so values written by the parameters
                // dialog replace the ones cached in memory.
                Settings.Default.Reload(); // Important !!!!!
                // On reactualise les vignettes avec des langues différentes
                if (_imgIcon != null)
                {
                    if (picIcon.Image != null)
                    {
                        picIcon.Image.Dispose();
                        picIcon.Image = null;
                    }
                    if (tscboTemplateIcon.SelectedItem != null)
                    {
                        // The icon is redrawn with the current template and _currentSyno under the
                        // reloaded settings. The synopsis image is left as it is.
                        picIcon.Image = _tplIcon.ApplyTemplate(_imgIcon,tscboTemplateIcon.SelectedItem.ToString(), _currentSyno);
                    }
                    // With no template selected, or a null result from ApplyTemplate, the
                    // placeholder is shown instead.
                    if (picIcon.Image == null)
                    {
                        picIcon.Image = Resources.panneau_interdit;
                    }
                }
                AdjustControls();
            }
        }

        /// <summary>
        /// The tree and search controls stay disabled until RunWorkerCompleted. This keeps
        /// _strCurrentMovie fixed during the search and prevents a second RunWorkerAsync on the
        /// busy worker.
        /// </summary>
        private void GetMovieInfoPrepare()
        {
            try
            {
                treeViewMovie.Enabled = false;
                lblSearch.Enabled = false;
                tbxFindMovie.Enabled = false;
                btnFindMovie.Enabled = false;

                tStripProgressBar.Visible = true;
                // One step per provider file. The worker reports a step only for the providers it
                // actually searched.
                tStripProgressBar.Maximum = _cstrConfigFiles.Count;

                tStripStatusLabel.Visible = true;
                tStripStatusLabel.Text = _resources.GetString("msgSearchingThroughProviders");
                    
                // On démarre le Thread
                _listFilmResult = new List<IMovieInfoSearchResult>();
                // RunWorkerAsync returns at once, and bkgWorkerSearchMovie_DoWork then runs on a
                // thread pool thread.
                bkgWorkerSearchMovie.RunWorkerAsync();
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Reads the check boxes, the settings and _strCurrentMovie from the worker thread, and
        /// appends to _listFilmResult, which the UI thread reads only after completion.
        /// </summary>
        private void bkgWorkerSearchMovie_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Exceptions are placed in e.Result instead of being
            // rethrown, so RunWorkerCompleted finds them there and not in e.Error.
            try
            {
                // Search translated movie
                var currentSearchType = SearchType.Undefined;
                // Both boxes checked gives Movie | Tv. The checkbox handlers check a box again
                // when it is cleared while the other one is off.
                if (checkBoxMovie.Checked)
                    currentSearchType |= SearchType.Movie;
                if (checkBoxTv.Checked)
                    currentSearchType |= SearchType.Tv;

                foreach (var s in _cstrConfigFiles)
                {
                    if (!bkgWorkerSearchMovie.CancellationPending)
                    {
                        // Every listed .dll and .dll.ini path goes to the factory. A null result
                        // is skipped, as is any provider the user has not selected in the
                        // settings.
                        var provider = MovieProviderFactory.Create(s);
                        // Only search in providers which were selected by the user
                        if (provider != null && Settings.Default.UserProviders.Contains(provider.Name))
                        {
                            // GetMovieInfoPrepare normally creates the list. This line covers the
                            // case where it is missing.
                            if (_listFilmResult == null)
                                _listFilmResult = new List<IMovieInfoSearchResult>();
                            // The query is lower-cased. Results from all providers are appended in
                            // provider-file order.
                            var tmpResult = provider.Search(_strCurrentMovie.ToLower(), currentSearchType);
                            _listFilmResult.AddRange(tmpResult);

                            bkgWorkerSearchMovie.ReportProgress(1);
                        }
                    }
                    else
                    {
                        // After cancellation the loop still runs to the end, but it searches no
                        // further providers.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }

        }

        private void bkgWorkerSearchMovie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // tStripProgressBar.Step is 1, set in InitializeComponent, so each report from the
            // worker adds one.
            tStripProgressBar.PerformStep();
        }

        /// <summary>
        /// Runs back on the UI thread, where the list is filled and the controls disabled by
        /// GetMovieInfoPrepare are turned on again.
        /// </summary>
        private void bkgWorkerSearchMovie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The error is shown, and the list is then filled with whatever was gathered before
            // it.
            if (e.Result != null)
            {
                ErrorHandling.HandleError((Exception) e.Result);
            }

            // FillMovieInfo clears the list first, so only this search's results are shown.
            FillMovieInfo();
            tStripProgressBar.Visible = false;
            // The count is placed in front of the localized text, so three results show as 3
            // followed by the msgResultFound string.
            tStripStatusLabel.Text = _listFilmResult.Count + _resources.GetString("msgResultFound");
            lblSearch.Enabled = true;
            tbxFindMovie.Enabled = true;
            btnFindMovie.Enabled = true;
            treeViewMovie.Enabled = true;

            AdjustControls();
        }

        /// <summary>
        /// Waits for the detail worker by pumping messages. It then offers the poster selection
        /// form when the worker built one, or falls back to the single poster the worker stored in
        /// _tmpIcon. Returns null when neither exists.
        /// </summary>
        private Image GetImage()
        {
            // DoEvents lets other handlers run during the wait, so clicks queued in the meantime
            // are processed before this method returns.
            while (bkgWorkerGetMovieInfo.IsBusy)
            {
                Application.DoEvents();
            }

            // With no selection form, or when the user cancels it, _tmpIcon keeps the worker's
            // single poster or the earlier choice, and it may be null.
            if (_fCurrentPosterSelect != null && _fCurrentPosterSelect.ShowDialog() == DialogResult.OK)
            {
                _tmpIcon = _fCurrentPosterSelect.ImgSelection;
            }

            // _tmpIcon stays cached for further requests and is disposed when another search
            // result is picked. The caller therefore gets DuplicateImage's result rather than the
            // field.
            return _tmpIcon != null ? _tmpIcon.DuplicateImage() : null;
        }

        /// <summary>
        /// Fills only the slots passed in as null. A slot that already holds an image or a synopsis
        /// is left as it is. Callers pass a throwaway 100x100 bitmap to mark a part they do not
        /// want. For example, the poster button sends null for the poster, a placeholder background
        /// and a new Synopsis, so only the poster is asked for.
        /// </summary>
        private void GetSynopsis(ref Image jacket, ref Image background, ref Synopsis synopsis)
        {
            try
            {
                // On sélectionne l'image : On met une image par défaut si le Thread bossait encore
                while (bkgWorkerGetMovieInfo.IsBusy)
                {
                    Application.DoEvents();
                }

                // A slot that is still null after this, because no image was found or chosen,
                // reaches the caller as null.
                if (jacket == null)
                {
                    if (_fCurrentPosterSelect != null)
                    {
                        // ShowDialog throws on a form that is already visible, so the selection
                        // form is hidden before it is shown again. The same form is reused for
                        // every request until another search result is picked.
                        _fCurrentPosterSelect.Hide();
                        if (_fCurrentPosterSelect.ShowDialog(this) == DialogResult.OK)
                        {
                            _tmpJacket = _fCurrentPosterSelect.ImgSelection;
                        }
                    }
                    // When the user cancels the selection, the poster picked earlier, or the
                    // single one the worker stored, is still used.
                    if (_tmpJacket != null)
                    {
                        jacket = _tmpJacket.DuplicateImage();
                    }
                }

                if (background == null)
                {
                    if (_fCurrentBackgroundSelect != null)
                    {
                        _fCurrentBackgroundSelect.Hide();
                        if (_fCurrentBackgroundSelect.ShowDialog(this) == DialogResult.OK)
                        {
                            _tmpBackground = _fCurrentBackgroundSelect.ImgSelection;
                        }
                    }

                    if (_tmpBackground != null)
                    {
                        background = _tmpBackground.DuplicateImage();
                    }
                }
                
                // This assigns the cached _tmpSynopsis object itself, so later changes through the
                // caller's reference, such as the template names set on save, also appear in the
                // cache.
                if (synopsis == null)
                    synopsis = _tmpSynopsis;
            }
            catch (Exception exception)
            {
                // On an error the slots keep whatever was filled before it occurred.
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Replaces the raw icon with the one picked for the selected result and redraws it with
        /// the current icon template.
        /// </summary>
        private void btnAddIcon_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // On désactive le contrôle
                    var strOldStatusText = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    // Two progress steps: fetching the image, then drawing it.
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;

                    // On rafraichit
                    Application.DoEvents();

                    // On efface d'abord l'ancienne image
                    if (_imgIcon != null)
                    {
                        _imgIcon.Dispose();
                    }
                    // GetImage hands back a copy, so the raw icon can be disposed later without
                    // touching the cached _tmpIcon.
                    _imgIcon = GetImage();

                    tStripProgressBar.PerformStep();
                    if (_imgIcon == null)
                    {
                        // With no image the placeholder is shown, and the modified marker is left
                        // as it was.
                        picIcon.Image = Resources.panneau_interdit;
                    }
                    else
                    {
                        if (picIcon.Image != null) // Dispose only if really created ! 
                        {
                            picIcon.Image.Dispose();
                        }
                        // Every icon redraw on this form combines the same three inputs: the raw
                        // icon, the selected template name and the current synopsis.
                        picIcon.Image = _tplIcon.ApplyTemplate(_imgIcon, tscboTemplateIcon.SelectedItem.ToString(), _currentSyno);
                        tStripModifiedLabel.Visible = true;
                    }

                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = strOldStatusText;

                    // On redonne la main
                    Application.DoEvents();

                    AdjustControls();

                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Redraws the icon with the chosen template and stores it as the user default.
        /// Programmatic selections, as in SetIcon or when a result is picked, also change the
        /// stored default.
        /// </summary>
        private void tscboTemplateIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tscboTemplateIcon.SelectedItem != null)
                {
                    if (picIcon.Image != null)
                    {
                        picIcon.Image.Dispose();
                    }
                    // Cleared before the redraw so that a disposed image is never left assigned if
                    // ApplyTemplate throws.
                    picIcon.Image = null;

                    var strTemplate = tscboTemplateIcon.SelectedItem.ToString();
                    // Marked as modified only when a synopsis exists and its stored template
                    // differs from the new choice.
                    tStripModifiedLabel.Visible = (_currentSyno != null && strTemplate != _currentSyno.IconTemplate);

                    picIcon.Image = _tplIcon.ApplyTemplate(_imgIcon, strTemplate, _currentSyno);
                    // On sauve par défaut le template d'icône
                    Settings.Default.UserDefaultIconTemplate = strTemplate; 
                    Settings.Default.Save();

                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                picIcon.Image = null;
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Fetches only the poster. The background slot gets a placeholder and the synopsis slot a
        /// new Synopsis, so GetSynopsis fills just _imgJacket. The current background and synopsis
        /// are used for the redraw.
        /// </summary>
        private void btnAddSynopsisImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // On désactive le contrôle
                    var strOldStatusText = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;

                    // On rafraichit
                    Application.DoEvents();

                    // On charge 
                    var syno = new Synopsis();
                    // The new Synopsis created above fills the synopsis slot, so GetSynopsis
                    // leaves it alone. The old raw poster is released so its slot is null and gets
                    // filled.
                    if (_imgJacket != null)
                        _imgJacket.Dispose();
                    _imgJacket = null;

                    // On réactualise l'affiche du synopsis, image seulement
                    Image background = new Bitmap(100, 100);
                    // GetSynopsis writes the new poster straight into _imgJacket through ref.
                    GetSynopsis(ref _imgJacket, ref background, ref syno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;

                    // The marker is set even when no poster was found.
                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;

                    tStripStatusLabel.Text = strOldStatusText;

                    // On redonne la main
                    Application.DoEvents();
                    AdjustControls();

                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Fetches only the plot. Both image slots get placeholders, and _currentSyno is cleared so
        /// GetSynopsis fills it from the cache.
        /// </summary>
        private void btnAddSynopsisText_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // On désactive le contrôle
                    var strOldStatusText = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;

                    // On rafraichit
                    Application.DoEvents();

                    // On charge
                    Image tmpJacket = new Bitmap(100, 100);
                    Image background = new Bitmap(100, 100);
                    _currentSyno = null;
                    GetSynopsis(ref tmpJacket, ref background, ref _currentSyno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    // The current poster and background are reused, and only the text has changed.
                    picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;

                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;

                    tStripStatusLabel.Text = strOldStatusText;

                    // On redonne la main
                    Application.DoEvents();
                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Redraws only when there is something to render. With no poster, background or synopsis,
        /// the choice is not stored as default either.
        /// </summary>
        private void tscboTemplateSynopsis_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tscboTemplateSynopsis.SelectedItem != null)
                {
                    // With nothing to render, the picture is left as it was.
                    if (_imgJacket != null || _imgBackground != null || _currentSyno != null)
                    {
                        if (picSynopsis.Image != null)
                        {
                            picSynopsis.Image.Dispose();
                        }

                        var strTemplate = tscboTemplateSynopsis.SelectedItem.ToString();
                        // The marker compares the choice with the synopsis's stored
                        // SynopsisTemplate. Without a synopsis it is hidden.
                        tStripModifiedLabel.Visible = (_currentSyno != null && strTemplate != _currentSyno.SynopsisTemplate);

                        // A null raw part stays null through the Bitmap cast, so the template
                        // receives null for a missing poster or background.
                        picSynopsis.Image = _tplSynopsis.ApplyTemplate(strTemplate, (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                        picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;

                        // On sauve par défaut le template d'icône
                        Settings.Default.UserDefaultSynopsisTemplate = strTemplate;
                        Settings.Default.Save();

                        AdjustControls();
                    }
                }
            }
            catch (Exception exception)
            {
                picSynopsis.Image = null;
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Fetches only the background. The poster and synopsis slots get placeholders.
        /// </summary>
        private void btnAddSynopsisBackground_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // On désactive le contrôle
                    var strOldStatusText = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;

                    // On rafraichit
                    Application.DoEvents();

                    // On charge
                    var syno = new Synopsis();
                    Image tmpJacket = new Bitmap(100, 100);
                    // The old raw background is released before GetSynopsis writes the new one
                    // into the field through ref.
                    if (_imgBackground != null)
                        _imgBackground.Dispose();
                    _imgBackground = null;
                    GetSynopsis(ref tmpJacket, ref _imgBackground, ref syno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;

                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;

                    tStripStatusLabel.Text = strOldStatusText;

                    // On redonne la main
                    Application.DoEvents();
                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Clears poster, background and synopsis so GetSynopsis fills all three.
        /// </summary>
        private void btnAddSynopsisAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // On désactive le contrôle
                    var strOldStatusText = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;

                    // On rafraichit
                    Application.DoEvents();

                    // On charge 
                    _currentSyno = null;
                    if (_imgJacket != null)
                        _imgJacket.Dispose();
                    _imgJacket = null;
                    if (_imgBackground != null)
                        _imgBackground.Dispose();
                    _imgBackground = null;
                    GetSynopsis(ref _imgJacket, ref _imgBackground, ref _currentSyno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;

                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;

                    tStripStatusLabel.Text = strOldStatusText;

                    // On redonne la main
                    Application.DoEvents();
                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Toolbar buttons forward to the menu handlers, so both run the same code.
        /// </summary>
        private void tsbtnNewScan_Click(object sender, EventArgs e)
        {
            newScanToolStripMenuItem_Click(sender, e);
        }

        private void tsbtnRefreshScan_Click(object sender, EventArgs e)
        {
            refreshToolStripMenuItem_Click(sender, e);
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                var fAPropos = new frmAPropos();
                fAPropos.ShowDialog();

            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void saveImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing true for overrideModifiedFlag writes even with no pending change and asks no
            // question.
            SaveImages(false, true);
        }

        /// <summary>
        /// Sauvegarde les images et synopsis, on donne False si pas de message de confirmation
        /// </summary>
        /// <param name="blnMessage"></param>
        /// <param name="overrideModifiedFlag">Override the modified flag</param>
        /// <returns>false if user clicks "cancel" to prompt autosave message</returns>
        private bool SaveImages(bool blnMessage, bool overrideModifiedFlag)
        {
            // blnOk turns false at the first failed step, and blnAbort turns true when the user
            // declines. Each later step checks both.
            var blnOk = true;
            var blnAbort = false;
            string strIconFilename = null, strBackgroundFilename = null;
            var strOldStatusText = string.Empty;
            var blnStatusVisible = false;

            try
            {
                // Without the override, nothing happens unless the modified marker is showing.
                if (overrideModifiedFlag || tStripModifiedLabel.Visible)
                {
                    // With the override set, no question is asked and blnMessage has no effect.
                    if (!overrideModifiedFlag)
                    {
                        // Message de confirmation
                        if (blnMessage && MessageBox.Show(_resources.GetString("msgQuestionSaveFile"), _resources.GetString("msgSaving"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            blnAbort = true;
                        }
                    }

                    if (!blnAbort)
                    {
                        // On vérifie si le répertoire existe encore
                        if (!Directory.Exists(treeViewMovie.SelectedNode.FullPath))
                        {
                            // Reached when the folder was renamed or removed on disk since the
                            // scan. Returning here skips the marker reset below, so the change
                            // stays pending, and callers such as treeViewMovie_BeforeSelect and
                            // frmMain_FormClosing cancel their action.
                            MessageBox.Show(_resources.GetString("msgErrorCantSaveFolderChange"), _resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        // The current status is kept so it can be put back once the five progress
                        // steps are done.
                        strOldStatusText = tStripStatusLabel.Text;
                        blnStatusVisible = tStripStatusLabel.Visible;
                        // Five steps: icon, synopsis images, synopsis file, folder settings file,
                        // scan file.
                        tStripProgressBar.Maximum = 5;
                        tStripProgressBar.Value = 0;
                        tStripProgressBar.Visible = true;
                        tStripStatusLabel.Text = _resources.GetString("msgInfoSavingImages");
                        tStripStatusLabel.Visible = true;

                        // On rafraichit
                        Application.DoEvents();
                    }

                    // Sauvegarde de l'icône
                    if (_imgIcon != null && !blnAbort)
                    {
                        try
                        {
                            // Template-rendered icon with a leading dot, e.g. ".Icon.jpg" for
                            // format jpg. The folder settings file names it as icon_path.
                            strIconFilename = ".Icon." + Settings.Default.UserIconFormat;
                            // On passe toujours maintenant mais on gère bien les exceptions
                            try
                            {
                                // A write error of the icon goes on to the message below, which
                                // stops the later steps. One of the raw copy only goes to debug
                                // output, and the remaining steps still run.
                                picIcon.SaveImage(Path.Combine(treeViewMovie.SelectedNode.FullPath, strIconFilename), Settings.Default.JpgImageQuality);
                            }
                            catch (Exception)
                            {
                                Debug.WriteLine("Exception sauvegarde icône");
                                throw;
                            }
                            if (_imgIcon != null)
                            {
                                try
                                {
                                    // The untemplated icon is kept beside it as PNG under
                                    // IconFile. Selecting the folder and templateMassiveUpdate
                                    // reload it from there to apply a template again.
                                    _imgIcon.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.IconFile), System.Drawing.Imaging.ImageFormat.Png);
                                }
                                catch (Exception)
                                {
                                    Debug.WriteLine("Exception sauvegarde _imgIcon");
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(_resources.GetString("msgErrorSavingIcon") + "\n" + exception.Message + "\n\n" + _resources.GetString("msgErrorPile") + "\n" + exception.StackTrace);
                            // A failure here skips every later save step, since each one checks
                            // blnOk.
                            blnOk = false;
                        }
                    }
                    // Each step moves the bar whether it ran or not, so the bar always reaches its
                    // maximum of 5.
                    tStripProgressBar.PerformStep();

                    // Sauvegarde du synospis, image + fichier
                    if (_imgJacket != null || _imgBackground != null || _currentSyno != null)
                    {
                        // Any one of poster, background or synopsis is enough to render and save
                        // the synopsis image, but only while every earlier step has succeeded.
                        if (blnOk && !blnAbort)
                        {
                            try
                            {
                                // Rendered synopsis image, e.g. ".Background.jpg". The folder
                                // settings file names it as background_path.
                                strBackgroundFilename = ".Background." + Settings.Default.UserImageFormat;
                                try
                                {
                                    // picSynopsis holds the rendered synopsis image at this point,
                                    // and it is written with the JPEG quality setting.
                                    picSynopsis.SaveImage(Path.Combine(treeViewMovie.SelectedNode.FullPath, strBackgroundFilename), Settings.Default.JpgImageQuality);
                                }
                                catch (Exception)
                                {
                                    Debug.WriteLine("Exception sauvegarde background");
                                    throw;
                                }

                                // Raw poster and background are kept as PNG only when synopsis
                                // data is to be saved. templateMassiveUpdate needs the poster file
                                // to redraw a synopsis.
                                if (Settings.Default.UserSaveSynoInfo)
                                {
                                    // Sauvegarde de l'affiche
                                    if (_imgJacket != null)
                                    {
                                        try
                                        {
                                            _imgJacket.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.PosterFile), System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                        catch (Exception)
                                        {
                                            Debug.WriteLine("Exception sauvegarde affiche");
                                        }
                                    }

                                    // Sauvegarde du fond
                                    if (_imgBackground != null)
                                    {
                                        try
                                        {
                                            _imgBackground.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.BackgroundFile), System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                        catch (Exception)
                                        {
                                            Debug.WriteLine("Exception sauvegarde synopsis");
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(_resources.GetString("msgErrorSavingBackground") + "\n" + exception.Message + "\n\n" + _resources.GetString("msgErrorPile") + "\n" + exception.StackTrace);
                                blnOk = false;
                            }
                        }
                    }
                    tStripProgressBar.PerformStep();

                    if (_currentSyno != null)
                    {
                        // On sauvegarde le fichier synospis
                        if (blnOk && !blnAbort && Settings.Default.UserSaveSynoInfo)
                        {
                            // The template names go into the synopsis file, so selecting this
                            // folder again restores them in the combo boxes.
                            if (tscboTemplateIcon.SelectedItem != null)
                            {
                                _currentSyno.IconTemplate = tscboTemplateIcon.SelectedItem.ToString();
                            }
                            if (tscboTemplateSynopsis.SelectedItem != null)
                            {
                                _currentSyno.SynopsisTemplate = tscboTemplateSynopsis.SelectedItem.ToString();
                            }
                            // A false result counts as a failed step, which skips the folder
                            // settings and scan steps.
                            if (_currentSyno.SaveXml(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.SynopsisFile)) == false)
                            {
                                MessageBox.Show(_resources.GetString("msgErrorSavingSynopsis") + "\n" + _resources.GetString("msgErrorPile"));
                                blnOk = false;
                            }
                        }
                    }
                    tStripProgressBar.PerformStep();

                    // Sauvegarde du fichier dune folder
                    if (!string.IsNullOrEmpty(strIconFilename) || !string.IsNullOrEmpty(strBackgroundFilename))
                    {
                        // The folder settings file is touched only when this call wrote a rendered
                        // icon or synopsis image, since the two file names are set only in the
                        // steps above.
                        if (blnOk && !blnAbort)
                        {
                            try
                            {
                                // The movie count chooses among the auto-launch link, the
                                // single-movie layout with its launcher folder, and the grid
                                // layout.
                                var intMoviesCount = _mviTree.MovieCount(treeViewMovie.SelectedNode.FullPath);
                                DuneFolder duneFolder;
                                // An existing settings file is loaded first so its other keys are
                                // kept. The constructor takes the file path, while Save takes the
                                // folder.
                                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.DuneFolderFilename)))
                                {
                                    duneFolder = new DuneFolder(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.DuneFolderFilename));
                                }
                                else
                                {
                                    duneFolder = new DuneFolder();
                                }

                                if (!string.IsNullOrEmpty(strIconFilename))
                                {
                                    duneFolder.icon_path = strIconFilename;
                                    duneFolder.icon_valign = "center";

                                    // On ajoute le lien de lancement automatique
                                    if (Settings.Default.UserAutoLaunch && string.IsNullOrEmpty(strBackgroundFilename) && intMoviesCount == 1)
                                    {
                                        // media_url gets the folder's only movie when auto-launch
                                        // is on and this save wrote an icon but no background.
                                        // With a background, the single-movie case is handled by
                                        // the launcher folder further down instead.
                                        duneFolder.media_url = _mviTree.GetMovieFolder(treeViewMovie.SelectedNode.FullPath).Movies[0].FileName;
                                    }
                                }

                                if (!string.IsNullOrEmpty(strBackgroundFilename))
                                {
                                    duneFolder.background_path = strBackgroundFilename;
                                    // The content box below starts at (1, 1) and measures 1918 by
                                    // 1078, leaving one pixel on each side: 1 + 1918 + 1 = 1920
                                    // and 1 + 1078 + 1 = 1080.
                                    duneFolder.background_width = 1920;
                                    duneFolder.background_height = 1080;

                                    // On crée le lien de lancement si il n'y a pas de sous-dossiers
                                    var blnSubFolder = false;
                                    var strMediaURL = "";
                                    // Direct children only. Image index 0 marks a folder node and
                                    // 1 a movie node, as set in AddContentToTreeNode. strMediaURL
                                    // ends up holding the last movie name.
                                    foreach (TreeNode t in treeViewMovie.SelectedNode.Nodes)
                                    {
                                        if (t.ImageIndex == 0)
                                            blnSubFolder = true;
                                        if (t.ImageIndex == 1)
                                            strMediaURL = t.Text;
                                    }

                                    // A lone movie without subfolders gets its background with
                                    // every listed painting option off, plus a launcher folder.
                                    if (!blnSubFolder && intMoviesCount == 1)
                                    {
                                        // The background is placed at the top-left corner, so with
                                        // the size set above it covers the whole 1920 by 1080
                                        // area.
                                        duneFolder.background_x = 0;
                                        duneFolder.background_y = 0;
                                        duneFolder.caption_font_size = "small";
                                        duneFolder.num_cols = 1;
                                        duneFolder.num_rows = 1;
                                        duneFolder.paint_captions = "no";
                                        duneFolder.paint_content_box_background = "no";
                                        duneFolder.paint_help_line = "no";
                                        duneFolder.paint_icon_selection_box = "no";
                                        duneFolder.paint_path_box = "no";
                                        duneFolder.paint_scrollbar = "no";
                                        duneFolder.paint_icons = "no";
                                        duneFolder.background_order = "after_all";

                                        // On écrit le fichier Dune_folder.txt pour lancer automatiquement le film en juke-box
                                        if (!Directory.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.MovieLauncherFolder)))
                                        {
                                            // An existing launcher folder is reused, and only a
                                            // missing one is created.
                                            Directory.CreateDirectory(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.MovieLauncherFolder));
                                        }


                                        // The launcher folder lies inside the movie folder, so
                                        // "../" + name points one level up to the movie file, e.g.
                                        // "../Film.mkv".
                                        var dfJuke = new DuneFolder
                                                         {
                                                             media_url = "../" + strMediaURL
                                                         };

                                        dfJuke.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.MovieLauncherFolder));
                                    }
                                    else if (Settings.Default.UserHideDuneInterface || (intMoviesCount > 1))
                                    {
                                        // A layout stored in the synopsis replaces the fields set
                                        // above. Icon and background paths are set again so they
                                        // name the files written in this call.
                                        if (_currentSyno != null && !String.IsNullOrEmpty(_currentSyno.DuneFolder))
                                        {
                                            duneFolder.LoadText(_currentSyno.DuneFolder);
                                            // on garde le path de l'image du background
                                            duneFolder.icon_path = strIconFilename;
                                            duneFolder.background_path = strBackgroundFilename;
                                        }
                                        else
                                        {
                                            // Grid by icon size: 300 px gives 6 x 3 = 18 cells,
                                            // any other size 7 x 4 = 28.
                                            if (Settings.Default.UserDefautIconSize == 300)
                                            {
                                                // 300 px
                                                duneFolder.num_cols = 6;
                                                duneFolder.num_rows = 3;

                                            }
                                            else
                                            {
                                                // Défaut 250 px
                                                duneFolder.num_cols = 7;
                                                duneFolder.num_rows = 4;
                                            }

                                            // Captions are drawn only when there is more than one
                                            // movie.
                                            duneFolder.paint_captions = (intMoviesCount > 1) ? "yes" : "no";
                                            duneFolder.paint_icons = "yes";
                                            duneFolder.paint_help_line = "no";
                                            duneFolder.paint_path_box = "no";
                                            duneFolder.paint_content_box_background = "no";
                                            duneFolder.content_box_x = 1;
                                            duneFolder.content_box_y = 1;
                                            duneFolder.content_box_width = 1918;
                                            duneFolder.content_box_height = 1078;
                                            duneFolder.content_box_padding_left = 40;
                                            duneFolder.content_box_padding_right = 25;
                                            duneFolder.content_box_padding_top = 40;
                                            duneFolder.content_box_padding_bottom = 40;
                                            duneFolder.background_order = "before_all";
                                        }
                                    }
                                }

                                // Dans tous les cas, on sauvegarde le fichier
                                duneFolder.Save(treeViewMovie.SelectedNode.FullPath);
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(_resources.GetString("msgErrorSavingDuneFolder") + "\n" + exception.Message + "\n\n" + _resources.GetString("msgErrorPile") + "\n" + exception.StackTrace);
                                blnOk = false;
                            }
                        }
                    }
                    tStripProgressBar.PerformStep();

                    // On met à jour le fichier scan
                    if (blnOk && !blnAbort)
                    {
                        // The scan file is rewritten so the folder's colour and file names are
                        // kept at the next start.
                        _mviTree.UpdateMovieFolder(treeViewMovie.SelectedNode.FullPath, strIconFilename, strBackgroundFilename);
                        _mviTree.SaveXml(Path.Combine(Application.StartupPath, Settings.Default.ScanFilename));

                        // On met à jour le treeview :
                        if (!string.IsNullOrEmpty(strIconFilename) && !string.IsNullOrEmpty(strBackgroundFilename))
                            treeViewMovie.SelectedNode.ForeColor = Color.Blue;
                        else if (!string.IsNullOrEmpty(strIconFilename))
                        {
                            // Blue means icon and background were both saved. A later icon-only
                            // save does not turn it back to green.
                            if (treeViewMovie.SelectedNode.ForeColor != Color.Blue)
                                treeViewMovie.SelectedNode.ForeColor = Color.Green;
                        }
                    }
                    tStripProgressBar.PerformStep();

                    // On redonne la main
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = strOldStatusText;
                    tStripStatusLabel.Visible = blnStatusVisible;
                    Application.DoEvents();
                }

                // A declined save also hides the marker, so the pending change is dropped and the
                // user is not asked about it again.
                if (blnOk || blnAbort)
                {
                    // Tout a été sauvegardé, on cache l'avertissement
                    tStripModifiedLabel.Visible = false;
                }


            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
            // True on success or when the user declined. False only after a failed step.
            return !blnOk ? blnAbort : true;
        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            SaveImages(false, true);
        }

        /// <summary>
        /// Cancelling leaves the old node selected, so after a failed save the user stays on the
        /// folder whose changes are still pending.
        /// </summary>
        private void treeViewMovie_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Avant de changer d'item, on sauvegarde
            if (treeViewMovie.SelectedNode != null)
            {
                // Runs before the selection moves, while SelectedNode still names the folder whose
                // changes are pending.
                if (!SaveImages(true, false))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Fetches the whole synopsis, then the icon. Four progress steps: synopsis data, synopsis
        /// drawing, icon data, icon drawing.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // On désactive le contrôle
                    var strOldStatusText = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 4;
                    tStripProgressBar.Value = 0;

                    // On rafraichit
                    Application.DoEvents();

                    // On efface d'abord l'ancienne image
                    _currentSyno = null;
                    if (_imgJacket != null)
                        _imgJacket.Dispose();
                    _imgJacket = null;
                    if (_imgBackground != null)
                        _imgBackground.Dispose();
                    _imgBackground = null;
                    // The synopsis parts are fetched and drawn before the icon. Both come from the
                    // same worker cache.
                    GetSynopsis(ref _imgJacket, ref _imgBackground, ref _currentSyno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;

                    tStripModifiedLabel.Visible = true;

                    tStripProgressBar.PerformStep();
                    if (_imgIcon != null)
                        _imgIcon.Dispose();
                    // GetImage may show the poster selection form again, this time to choose the
                    // icon.
                    _imgIcon = GetImage();
                    tStripProgressBar.PerformStep();

                    if (_imgIcon == null)
                    {
                        picIcon.Image = Resources.panneau_interdit;
                    }
                    else
                    {
                        if (picIcon.Image != null) // Dispose only if really created ! 
                        {
                            picIcon.Image.Dispose();
                        }
                        picIcon.Image = _tplIcon.ApplyTemplate(_imgIcon, tscboTemplateIcon.SelectedItem.ToString(), _currentSyno);
                        tStripModifiedLabel.Visible = true;
                    }

                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = strOldStatusText;

                    // On redonne la main
                    Application.DoEvents();
                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is cancelled only when a save step failed. Declining the question still
                // closes the window.
                if (!SaveImages(true, false))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Opens the editor on the default synopsis template and the current synopsis. On OK, the
        /// edited synopsis replaces _currentSyno and the image is redrawn.
        /// </summary>
        private void synopsisEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // On récupère le template par défaut
                tscboTemplateSynopsis.SelectedItem = Settings.Default.UserDefaultSynopsisTemplate;

                // On récupère le template et rafraichit l'affichage
                var strSelectedItem = tscboTemplateSynopsis.SelectedItem.ToString();
                    
                // The default template was selected just above, so the editor opens on it and not
                // on the folder's stored template.
                var synoTemplate = _tplSynopsis.GetTemplate(strSelectedItem);

                // On récupère le film s'il existe
                var fSynopsisEdit = new frmEditSynopsis(synoTemplate, _currentSyno);
                // The editor receives the current synopsis, which is null for a folder that has
                // none.
                if (fSynopsisEdit.ShowDialog() == DialogResult.OK)
                {
                    // The edited synopsis replaces the current one. Its template names are filled
                    // in at the next save.
                    _currentSyno = fSynopsisEdit.Synopsis;

                    // On met à jour l'image
                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = _tplSynopsis.ApplyTemplate(strSelectedItem, (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);

                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;

                    AdjustControls();
                }
            }
            catch (Exception exception)
            {
                picSynopsis.Image = null;
                ErrorHandling.HandleError(exception);
            }
        }

        private void tsbtnEditSynopsis_Click(object sender, EventArgs e)
        {
            synopsisEditToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Accepts a drop only over the icon box or the synopsis box. Both regions are computed
        /// from the form size, with the synopsis box at the bottom right and the icon box above it.
        /// A layout change has to be matched here and in frmMain_DragDrop.
        /// </summary>
        private void frmMain_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // The drop point arrives in screen coordinates and is converted to the form's
                // client coordinates.
                var x = PointToClient(new Point(e.X, e.Y)).X;
                var y = PointToClient(new Point(e.X, e.Y)).Y;

                // Worked example: Width 1000, Height 800, a 22 px status strip, a 300 by 300
                // synopsis box and a 200 by 200 icon box give an icon zone of x 797 to 997 and y
                // 238 to 438, and a synopsis zone of x 700 to 1000 and y 438 to 738. A point at y
                // 438 lies in both, and frmMain_DragDrop checks the icon zone first.
                if (
                    (x >= Width - picIcon.Width - 3 && x <= Width - 3 && y >= Height - staStrip.Height - picSynopsis.Height - picIcon.Height - 40 && y <= Height - staStrip.Height - picSynopsis.Height - 40)
                    || (x >= Width - picSynopsis.Width && x <= Width && y >= Height - staStrip.Height - picSynopsis.Height - 40 && y <= Height - staStrip.Height - 40))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                var x = PointToClient(new Point(e.X, e.Y)).X;
                var y = PointToClient(new Point(e.X, e.Y)).Y;

                if (x >= Width - picIcon.Width - 3 && x <= Width - 3 && y >= Height - staStrip.Height - picSynopsis.Height - picIcon.Height - 40 && y <= Height - staStrip.Height - picSynopsis.Height - 40)
                {
                    try
                    {
                        // Only the first dropped file is used.
                        var files = (string[]) (e.Data.GetData(DataFormats.FileDrop));
                        // A file that is not a readable image makes LoadBitmap throw, which the
                        // catch below reports.
                        var bitmap = ImageTools.LoadBitmap(files[0]);
                        SetIcon(bitmap);
                    }
                    catch (Exception ex)
                    {
                        // On failure the icon box is emptied rather than restored.
                        picIcon.Image = null;
                        MessageBox.Show(_resources.GetString("msgErrorCantGetImage") + "\n" + ex.Message, _resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (x >= Width - picSynopsis.Width && x <= Width && y >= Height - staStrip.Height - picSynopsis.Height - 40 && y <= Height - staStrip.Height - 40)
                {
                    try
                    {
                        var files = (string[])(e.Data.GetData(DataFormats.FileDrop));
                        var bitmap = ImageTools.LoadBitmap(files[0]);
                        SetBackground(bitmap);
                    }
                    catch (Exception ex)
                    {
                        picSynopsis.Image = null;
                        MessageBox.Show(_resources.GetString("msgErrorCantGetImage") + "\n" + ex.Message, _resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Clipboard errors, including a null image, are ignored. AdjustControls turns these items
        /// off when there is nothing to copy.
        /// </summary>
        private void copyImageWithTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(picIcon.Image);
            }
            catch (Exception)
            {

            }
        }

        private void copyImageWithoutTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(_imgIcon);
            }
            catch (Exception)
            {
            }
        }

        private void copyPosterImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(_imgJacket);
                AdjustControls();
            }
            catch (Exception)
            {
            }
        }

        private void copyBackgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(_imgBackground);
                AdjustControls();
            }
            catch (Exception)
            {
            }
        }

        private void copySynopsisImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(picSynopsis.Image);
                AdjustControls();
            }
            catch (Exception)
            {
            }
        }

        private void loadImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A null file name, returned when no file is chosen, skips loading.
                var strFilename = ImageTools.GetImageFilename();
                if (strFilename != null)
                {
                    var imgTmp = ImageTools.LoadBitmap(strFilename);
                    SetIcon(imgTmp);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(_resources.GetString("msgErrorCantGetImage") + "\n" + ex.Message, _resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void pasteImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A null from the clipboard reaches SetIcon, which ignores it.
                var imgTmp = ImageTools.GetImageFromClipboard();
                SetIcon(imgTmp);
            }
            catch (Exception)
            {
            }
        }

        private void pasteImageAsPosterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var imgTmp = ImageTools.GetImageFromClipboard();
                SetPoster(imgTmp);
            }
            catch (Exception)
            {
                picSynopsis.Image = null;
            }
        }

        private void pasteImageAsBackgroundToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            try
            {
                var imgTmp = ImageTools.GetImageFromClipboard();
                SetBackground(imgTmp);
            }
            catch (Exception)
            {
                picSynopsis.Image = null;
            }
        }

        private void loadImageAsPosterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var strFilename = ImageTools.GetImageFilename();
                if (strFilename != null)
                {
                    var imgTmp = ImageTools.LoadBitmap(strFilename);
                    SetPoster(imgTmp);
                }
            }
            catch (Exception ex)
            {
                picSynopsis.Image = null;
                MessageBox.Show(_resources.GetString("msgErrorCantGetImage") + "\n" + ex.Message, _resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void loadImageAsBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var strFilename = ImageTools.GetImageFilename();
                if (strFilename != null)
                {
                    var imgTmp = ImageTools.LoadBitmap(strFilename);
                    SetBackground(imgTmp);
                }
            }
            catch (Exception ex)
            {
                picSynopsis.Image = null;
                MessageBox.Show(_resources.GetString("msgErrorCantGetImage") + "\n" + ex.Message, _resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Takes ownership of imgTmp as the raw poster, disposes the previous one and redraws with
        /// the user's default synopsis template. A null image changes nothing.
        /// </summary>
        private void SetPoster(Image imgTmp)
        {
            if (imgTmp != null)
            {
                if (_imgJacket != null)
                    _imgJacket.Dispose();
                _imgJacket = imgTmp;
                if (picSynopsis.Image != null)
                    picSynopsis.Image.Dispose();
                // The user's default synopsis template replaces whatever the folder had selected,
                // before the redraw.
                tscboTemplateSynopsis.SelectedItem = Settings.Default.UserDefaultSynopsisTemplate;
                picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                tStripModifiedLabel.Visible = true;

                AdjustControls();
            }
        }

        /// <summary>
        /// Takes ownership of imgTmp as the raw background, disposes the previous one and redraws
        /// with the user's default synopsis template. A null image changes nothing.
        /// </summary>
        private void SetBackground(Image imgTmp)
        {
            if (imgTmp != null)
            {
                if (_imgBackground != null)
                    _imgBackground.Dispose();
                _imgBackground = imgTmp;
                if (picSynopsis.Image != null)
                    picSynopsis.Image.Dispose();
                tscboTemplateSynopsis.SelectedItem = Settings.Default.UserDefaultSynopsisTemplate;
                picSynopsis.Image = _tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)(_imgJacket), (Bitmap)(_imgBackground), _currentSyno);
                picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                tStripModifiedLabel.Visible = true;

                AdjustControls();
            }
        }

        /// <summary>
        /// Takes ownership of imgTmp as the raw icon, disposes the previous one and redraws with
        /// the user's default icon template. A null image, such as an empty clipboard result,
        /// changes nothing.
        /// </summary>
        private void SetIcon(Image imgTmp)
        {
            if (imgTmp != null)
            {
                if (_imgIcon != null)
                    _imgIcon.Dispose();
                _imgIcon = imgTmp;
                if (picIcon.Image != null) // Dispose only if really created ! 
                    picIcon.Image.Dispose();
                // The user's default icon template replaces whatever the folder had selected,
                // before the redraw.
                tscboTemplateIcon.SelectedItem = Settings.Default.UserDefaultIconTemplate;
                picIcon.Image = _tplIcon.ApplyTemplate(_imgIcon, tscboTemplateIcon.SelectedItem.ToString(), _currentSyno);
                tStripModifiedLabel.Visible = true;

                AdjustControls();
            }
        }

        private void btnFindMovie_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search box starts no search.
                if (!string.IsNullOrEmpty(tbxFindMovie.Text))
                {
                    // On remplace par le nom entré par l'utilisateur
                    _strCurrentMovie = tbxFindMovie.Text;
                    
                    GetMovieInfoPrepare();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }

        }

        /// <summary>
        /// Also raised when the selection is cleared. With no selected item nothing changes, and
        /// the previous cache stays.
        /// </summary>
        private void lstMovies_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    // Tag was set to the result object in FillMovieInfo.
                    var searchResult = (IMovieInfoSearchResult)lstMovies.SelectedItems[0].Tag;

                    // Each button follows what this result's provider can supply. The combined
                    // buttons need at least one of the three.
                    btnAddIcon.Enabled = searchResult.SupportsCover;
                    btnAddSynopsisImage.Enabled = searchResult.SupportsCover;
                    btnAddSynopsisText.Enabled = searchResult.SupportsPlot;
                    btnAddSynopsisBackground.Enabled = searchResult.SupportsBackground;
                    btnAddSynopsisAll.Enabled = (searchResult.SupportsCover || searchResult.SupportsPlot || searchResult.SupportsBackground);
                    btnAddAll.Enabled = (searchResult.SupportsCover || searchResult.SupportsPlot || searchResult.SupportsBackground);

                    AdjustControls();

                    // RunWorkerAsync throws while the worker is still busy, and the worker writes
                    // the _tmp* fields reset below. So the worker is cancelled and waited for
                    // first, with message pumping to keep the window responsive.
                    if (bkgWorkerGetMovieInfo.IsBusy)
                        bkgWorkerGetMovieInfo.CancelAsync();
                    while (bkgWorkerGetMovieInfo.IsBusy)
                    {
                        Application.DoEvents();
                    }
                    // Assigned only once the worker has stopped, so a running fetch never sees its
                    // result change under it. The worker started at the end then fetches for this
                    // result while the user decides what to add.
                    _tmpSearchResult = searchResult;

                    // On nettoie tout avant de lancer le boulot - seulement les images
                    if (_tmpIcon != null)
                        _tmpIcon.Dispose();
                    _tmpIcon = null;
                    if (_tmpJacket != null)
                        _tmpJacket.Dispose();
                    _tmpJacket = null;
                    if (_tmpBackground != null)
                        _tmpBackground.Dispose();
                    _tmpBackground = null;
                    _tmpSynopsis = null;

                    // Forms built for the previous result hold its images. They are released so
                    // that GetImage and GetSynopsis cannot offer them for this result.
                    if (_fCurrentPosterSelect != null)
                        _fCurrentPosterSelect.DisposeProperly();
                    _fCurrentPosterSelect = null;

                    if (_fCurrentBackgroundSelect != null)
                        _fCurrentBackgroundSelect.DisposeProperly();
                    _fCurrentBackgroundSelect = null;

                    // et on sélectionne les templates par défaut
                    tscboTemplateIcon.SelectedItem = Settings.Default.UserDefaultIconTemplate;
                    tscboTemplateSynopsis.SelectedItem = Settings.Default.UserDefaultSynopsisTemplate;

                    // Au final on démarre le thread ici
                    bkgWorkerGetMovieInfo.RunWorkerAsync();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void tbxFindMovie_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter starts the same search as the search button.
                if (e.KeyCode == Keys.Enter)
                {
                    btnFindMovie_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The root node is excluded because its text is the full root path, not a folder
                // name.
                if (treeViewMovie.SelectedNode != null && treeViewMovie.SelectedNode.Parent != null)
                {
                    // The dialog is given the folder's current name. On OK, the folder is moved
                    // within its parent, the whole tree is rescanned from the root and saved, only
                    // the node's text is updated, and treeViewMovie_AfterSelect is called by hand
                    // with null args, which that handler never reads, to reload the folder's parts
                    // from its new path.
                    var f = new frmRenameFolder(treeViewMovie.SelectedNode.Text);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            var oldStatus = tStripStatusLabel.Text;
                            tStripStatusLabel.Text = _resources.GetString("msgInfoWorking");
                            tStripProgressBar.Visible = true;
                            tStripProgressBar.Maximum = 3;
                            Application.DoEvents();

                            // On renomme
                            Directory.Move(Path.Combine(treeViewMovie.SelectedNode.Parent.FullPath, treeViewMovie.SelectedNode.Text), Path.Combine(treeViewMovie.SelectedNode.Parent.FullPath, f.FolderName));
                            tStripProgressBar.PerformStep();

                            // On recharge le tree
                            _mviTree = new MovieTree(treeViewMovie.Nodes[0].FullPath);
                            _mviTree.SaveXml(Path.Combine(Application.StartupPath, Settings.Default.ScanFilename));
                            tStripProgressBar.PerformStep();

                            // On recharge le treeview
                            treeViewMovie.SelectedNode.Text = f.FolderName;

                            // On génère l'event AfterSelect
                            treeViewMovie_AfterSelect(sender, null);

                            // Et c'est finito
                            tStripProgressBar.PerformStep();
                            tStripProgressBar.Visible = false;
                            tStripStatusLabel.Text = oldStatus;
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            // Reached when the move fails, for instance when a folder with the new
                            // name already exists, since Directory.Move then throws.
                            MessageBox.Show(_resources.GetString("msgErrorRenamingFolder") + ex.Message);
                        }
                    }
                    // The dialog is disposed whichever way it closed, including after a failed
                    // move.
                    f.Dispose();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void editDuneFolderFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when the folder has no settings file yet.
                if (treeViewMovie.SelectedNode != null && File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.DuneFolderFilename)))
                {
                    ShellTools.Open(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.DuneFolderFilename));
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void toolStripButtonEditDuneFolder_Click(object sender, EventArgs e)
        {
            editDuneFolderFileToolStripMenuItem_Click(sender, e);
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                // The about dialog appears on the first start only. The flag is cleared and saved
                // right after.
                if (Settings.Default.UserShowOnStartup)
                {
                    var f = new frmAPropos();
                    f.ShowDialog();

                    Settings.Default.UserShowOnStartup = false;
                    Settings.Default.Save();
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void iconTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShellTools.Open(Path.Combine(Application.StartupPath, Settings.Default.IconsTemplateFolder));
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void synopsisTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShellTools.Open(Path.Combine(Application.StartupPath, Settings.Default.SynopsisTemplateFolder));
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }


        private void providersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShellTools.Open(Path.Combine(Application.StartupPath, Settings.Default.ProvidersFolder));
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// The handlers ending in 1 belong to the main menu and forward to the context menu
        /// handlers, so both menus act alike.
        /// </summary>
        private void copyImageWithTemplateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyImageWithTemplateToolStripMenuItem_Click(sender,e);
        }

        private void copyImageWithoutTemplateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyImageWithoutTemplateToolStripMenuItem_Click(sender, e);
        }

        private void pasteImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pasteImageToolStripMenuItem_Click(sender, e);
        }

        private void synopsisEditToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            synopsisEditToolStripMenuItem_Click(sender, e);
        }

        private void copyPosterImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyPosterImageToolStripMenuItem_Click(sender, e);
        }

        private void copyBackgroundImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyBackgroundImageToolStripMenuItem_Click(sender, e);
        }

        private void copySynopsisImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copySynopsisImageToolStripMenuItem_Click(sender, e);
        }

        private void pasteImageAsPosterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pasteImageAsPosterToolStripMenuItem_Click(sender, e);
        }

        private void pasteImageAsBackgroundToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pasteImageAsBackgroundToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Drops the poster and redraws from the remaining background and synopsis. With no
        /// template selected, the user default is selected first.
        /// </summary>
        private void removePosterImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the reference is dropped. SaveImages then writes no poster PNG, and a
                // PosterFile already on disk stays.
                _imgJacket = null;
                if (picSynopsis.Image != null)
                    picSynopsis.Image.Dispose();
                picSynopsis.Image = null;
                string strTemplate;
                if (tscboTemplateSynopsis.SelectedItem != null)
                    strTemplate = tscboTemplateSynopsis.SelectedItem.ToString();
                else
                {
                    strTemplate = Settings.Default.UserDefaultSynopsisTemplate;
                    tscboTemplateSynopsis.SelectedItem = strTemplate;
                }
                // The template gets null for the poster and renders from the background and the
                // synopsis.
                picSynopsis.Image = _tplSynopsis.ApplyTemplate(strTemplate, (Bitmap) (_imgJacket), (Bitmap) (_imgBackground), _currentSyno);
                picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                tStripModifiedLabel.Visible = true;

                AdjustControls();
            }
            catch (Exception)
            {
                picSynopsis.Image = null;
                return;
            }
        }

        private void removeBackgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the reference is dropped, and a BackgroundFile already on disk stays.
                _imgBackground = null;
                if (picSynopsis.Image != null)
                    picSynopsis.Image.Dispose();
                picSynopsis.Image = null;
                string strTemplate;
                if (tscboTemplateSynopsis.SelectedItem != null)
                    strTemplate = tscboTemplateSynopsis.SelectedItem.ToString();
                else
                {
                    strTemplate = Settings.Default.UserDefaultSynopsisTemplate;
                    tscboTemplateSynopsis.SelectedItem = strTemplate;
                }
                picSynopsis.Image = _tplSynopsis.ApplyTemplate(strTemplate, (Bitmap) (_imgJacket), (Bitmap) (_imgBackground), _currentSyno);
                picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                tStripModifiedLabel.Visible = true;

                AdjustControls();
            }
            catch (Exception)
            {
                picSynopsis.Image = null;
                return;
            }
        }

        private void removePosterImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            removePosterImageToolStripMenuItem_Click(sender, e);
        }

        private void removeBackgroundImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            removeBackgroundImageToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// With _imgIcon null, the next save writes no icon files and leaves icon_path in the
        /// settings file as it was.
        /// </summary>
        private void removeImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Rendered and raw icon files already in the folder stay on disk.
                _imgIcon = null;
                if (picIcon.Image != null)
                    picIcon.Image.Dispose();
                tStripModifiedLabel.Visible = true;

                AdjustControls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enables items according to which parts exist. A picture still showing the placeholder
        /// counts as empty, hence the comparison with Resources.panneau_interdit. The synopsis
        /// template box needs a poster, a background or a synopsis.
        /// </summary>
        private void AdjustControls()
        {
            // Each pair covers a context menu item and its twin in the main menu.
            copyBackgroundImageToolStripMenuItem.Enabled = (_imgBackground != null);
            copyBackgroundImageToolStripMenuItem1.Enabled = (_imgBackground != null);
            copyImageWithoutTemplateToolStripMenuItem.Enabled = (_imgIcon != null);
            copyImageWithoutTemplateToolStripMenuItem1.Enabled = (_imgIcon != null);
            copyImageWithTemplateToolStripMenuItem.Enabled = (picIcon.Image != null && !(((Bitmap) (picIcon.Image)).CompareImages(Resources.panneau_interdit)));
            copyImageWithTemplateToolStripMenuItem1.Enabled = (picIcon.Image != null && !(((Bitmap) (picIcon.Image)).CompareImages(Resources.panneau_interdit)));
            copyPosterImageToolStripMenuItem.Enabled = (_imgJacket != null);
            copyPosterImageToolStripMenuItem1.Enabled = (_imgJacket != null);
            copySynopsisImageToolStripMenuItem.Enabled = (picSynopsis.Image != null && !(((Bitmap) (picSynopsis.Image)).CompareImages(Resources.panneau_interdit)));
            copySynopsisImageToolStripMenuItem1.Enabled = (picSynopsis.Image != null && !(((Bitmap) (picSynopsis.Image)).CompareImages(Resources.panneau_interdit)));
            removeBackgroundImageToolStripMenuItem.Enabled = (_imgBackground != null);
            removeBackgroundImageToolStripMenuItem1.Enabled = (_imgBackground != null);
            removePosterImageToolStripMenuItem.Enabled = (_imgJacket != null);
            removePosterImageToolStripMenuItem1.Enabled = (_imgJacket != null);
            tscboTemplateSynopsis.Enabled = (_imgJacket != null || _imgBackground != null || _currentSyno != null);
            tslblSynopsisLabel.Enabled = (_imgJacket != null || _imgBackground != null || _currentSyno != null);

            // Checked on disk each time, so the button follows a settings file just written by
            // SaveImages.
            toolStripButtonEditDuneFolder.Enabled = treeViewMovie.SelectedNode != null && File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Settings.Default.DuneFolderFilename));

        }

        private void openInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // FullPath is the folder's disk path, as FillTreeview builds it.
                ShellTools.Open(treeViewMovie.SelectedNode.FullPath);
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        /// <summary>
        /// Saves pending changes, runs the wizard on the scan root, then rescans the tree.
        /// </summary>
        private void autoGenerationWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SaveImages(true, false))
                {
                    // An empty root path is passed when no scan exists yet.
                    var f = new frmAutoGenerate(_mviTree != null ? _mviTree.RootPath : string.Empty, _cstrConfigFiles, _tplIcon, _tplSynopsis, imageListTreeview);
                    f.ShowDialog();
                    // The tree is rescanned after the wizard closes, whatever its result.
                    refreshToolStripMenuItem_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleError(exception);
            }
        }

        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Choosing different url depending on language selection, fallback mpcclub
            if (Settings.Default.UserLanguage == "fr-FR") ShellTools.Open("http://www.homecinema-fr.com/forum/viewtopic.php?f=1182&t=29935947");
            else ShellTools.Open("http://www.mpcclub.com/forum/showthread.php?t=23178");
        }

        /// <summary>
        /// Saves pending changes, then applies the chosen templates again to the selected folder
        /// and every folder below it.
        /// </summary>
        private void templateMassiveUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A failed save stops the mass update.
            if (SaveImages(true, false))
            {
                // The dialog works from the selected folder downwards.
                var f = new frmMassUpdateTemplate(treeViewMovie.SelectedNode.FullPath, _tplIcon, _tplSynopsis);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    var strStatus = tStripStatusLabel.Text;
                    var blnStatusVisible = tStripStatusLabel.Visible;
                    tStripStatusLabel.Text = _resources.GetString("msgInfoWorking");
                    tStripStatusLabel.Visible = true;
                    tStripProgressBar.Visible = true;
                    // One bar step per folder below the selected node, as counted by folderCount.
                    tStripProgressBar.Maximum = folderCount(treeViewMovie.SelectedNode);
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();
                    // Runs on the UI thread. The DoEvents call in each folder keeps the window
                    // painting during the walk.
                    templateMassiveUpdate(treeViewMovie.SelectedNode, f.selectedIconTemplate, f.selectedSynopsisTemplate, f.updateType);
                    tStripStatusLabel.Text = strStatus;
                    tStripStatusLabel.Visible = blnStatusVisible;
                    tStripProgressBar.Visible = false;
                }

            }

        }

        /// <summary>
        /// Get the number of folders that contain movies to process
        /// </summary>
        /// <param name="tNode"></param>
        /// <returns></returns>
        private int folderCount(TreeNode tNode)
        {
            // Counts folder nodes at every depth below tNode, not counting tNode itself. A folder
            // with two subfolders that each hold one more gives 4.
            var iCount = 0;
            foreach (TreeNode t in tNode.Nodes)
            {
                if (t.ImageIndex == 0)
                    iCount++;
                iCount = iCount + folderCount(t);
            }
            return iCount;
        }
        /// <summary>
        /// Recursevelt update templates
        /// </summary>
        /// <param name="nodeCurrent"></param>
        /// <param name="strTplIcon"></param>
        /// <param name="strTplSyno"></param>
        /// <param name="tplType"></param>
        private void templateMassiveUpdate(TreeNode nodeCurrent, string strTplIcon, string strTplSyno, TemplateMassUpdateType tplType)
        {
            // Each folder is redrawn from its saved raw files, and the result overwrites the image
            // named in its settings file, so those paths stay the same. Folders lacking the
            // settings file or the raw files are skipped, as is one that can't be redrawn. Movie
            // nodes only pass the walk on.
            if (nodeCurrent.ImageIndex == 0)
            {
                // On met à jour les templates pour le dossier
                tStripProgressBar.PerformStep();
                // DoEvents lets the bar repaint for each folder.
                Application.DoEvents();
                // For Both, the icon pass runs before the synopsis pass in the same folder.
                if (tplType == TemplateMassUpdateType.Icon || tplType == TemplateMassUpdateType.Both)
                {
                    // Needs the settings file for icon_path and the raw icon written by
                    // SaveImages.
                    if (File.Exists(Path.Combine(nodeCurrent.FullPath, Settings.Default.DuneFolderFilename)) && File.Exists(Path.Combine(nodeCurrent.FullPath, Settings.Default.IconFile)))
                    {
                        try
                        {
                            var df = new DuneFolder(Path.Combine(nodeCurrent.FullPath, Settings.Default.DuneFolderFilename));
                            var bmpIcon = ImageTools.LoadBitmap(Path.Combine(nodeCurrent.FullPath, Settings.Default.IconFile));
                            // The folder's own synopsis file is loaded and passed to the icon
                            // template, as the single-folder redraws pass _currentSyno.
                            var bmpTmp = _tplIcon.ApplyTemplate(bmpIcon, strTplIcon, SynopsisExtension.LoadXml<Synopsis>(Path.Combine(nodeCurrent.FullPath, Settings.Default.SynopsisFile)));
                            bmpTmp.SaveImage(Path.Combine(nodeCurrent.FullPath, df.icon_path), Settings.Default.JpgImageQuality);
                            // Both bitmaps are released before the walk moves on.
                            bmpIcon.Dispose();
                            bmpTmp.Dispose();
                        }
                        catch (Exception)
                        {
                            Debug.WriteLine("massive update icon error");
                        }
                    }
                }
                if (tplType == TemplateMassUpdateType.Synopsis || tplType == TemplateMassUpdateType.Both)
                {
                    // Poster and synopsis files are required. The background file is optional, and
                    // null is passed without it.
                    if (File.Exists(Path.Combine(nodeCurrent.FullPath, Settings.Default.DuneFolderFilename)) && File.Exists(Path.Combine(nodeCurrent.FullPath, Settings.Default.PosterFile)) && File.Exists(Path.Combine(nodeCurrent.FullPath, Settings.Default.SynopsisFile)))
                    {
                        try
                        {
                            var df = new DuneFolder(Path.Combine(nodeCurrent.FullPath, Settings.Default.DuneFolderFilename));
                            var bmpPoster = ImageTools.LoadBitmap(Path.Combine(nodeCurrent.FullPath, Settings.Default.PosterFile));
                            var synoTmp = SynopsisExtension.LoadXml<Synopsis>(Path.Combine(nodeCurrent.FullPath, Settings.Default.SynopsisFile));
                            Bitmap bmpBkg = null;
                            if (File.Exists(Path.Combine(nodeCurrent.FullPath, Settings.Default.BackgroundFile)))
                            {
                                bmpBkg = ImageTools.LoadBitmap(Path.Combine(nodeCurrent.FullPath, Settings.Default.BackgroundFile));
                            }
                            var bmpTmp = _tplSynopsis.ApplyTemplate(strTplSyno, bmpPoster, bmpBkg, synoTmp);
                            bmpTmp.SaveImage(Path.Combine(nodeCurrent.FullPath, df.background_path), Settings.Default.JpgImageQuality);
                            bmpPoster.Dispose();
                            if (bmpBkg != null)
                                bmpBkg.Dispose();
                            bmpTmp.Dispose();
                        }
                        catch (Exception)
                        {
                            Debug.WriteLine("massive update synopsis error");
                        }
                    }
                }

            }
            foreach (TreeNode tnt in nodeCurrent.Nodes)
            {
                templateMassiveUpdate(tnt, strTplIcon, strTplSyno, tplType);
            }
        }

        /// <summary>
        /// Runs on the worker thread and fills the _tmp* cache for the chosen search result. A
        /// single image is taken at once. For several, a selection form is built on the UI thread,
        /// and the choice is made later in GetImage or GetSynopsis.
        /// </summary>
        private void bkgWorkerGetMovieInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // SearchLanguage is read from mUtils. The provider call runs before the first
                // cancellation check, so a cancelled run still waits for it to return.
                var movieInfo = _tmpSearchResult.GetMovieInfo(mUtils.SearchLanguage);
                if (!bkgWorkerGetMovieInfo.CancellationPending)
                {
                    // One poster is taken at once, several build a selection form on the UI
                    // thread, and none leaves _tmpIcon null.
                    var posterCount = movieInfo.GetImageCount(ImageSelectionType.Poster);
                    if (posterCount == 1)
                        _tmpIcon = movieInfo.GetImage(ImageSelectionType.Poster, 0);
                    else if (posterCount > 1)
                    {
                        _imageSelectionType = ImageSelectionType.Poster;
                        _tmpMovieInfo = movieInfo;
                        _strTmpFormLabel = _resources.GetString("msgInfoIconSelection");
                        // Controls must be created on the UI thread, hence Invoke. Invoke blocks
                        // until DeclareOtherThreadImage has run, so the three fields set just
                        // above are read before anything can overwrite them.
                        Invoke(new MethodInvoker(DeclareOtherThreadImage));
                    }
                }
                if (_tmpSearchResult.SupportsCover)
                {
                    // Each stage checks for cancellation first, so picking another result stops
                    // the worker between provider calls.
                    if (_tmpJacket == null && !bkgWorkerGetMovieInfo.CancellationPending)// On vérifie que le Thread principal n'a pas encore par hasard récupérer ses infos
                    {
                        // The poster count is read again for the jacket. When the icon stage
                        // already built a poster selection form, that same form serves both the
                        // icon and the jacket.
                        var coverCount = movieInfo.GetImageCount(ImageSelectionType.Poster);
                        if (coverCount == 1)
                            _tmpJacket = movieInfo.GetImage(ImageSelectionType.Poster, 0);
                        else if (coverCount > 1 && _fCurrentPosterSelect == null)
                        {
                            _imageSelectionType = ImageSelectionType.Poster;
                            _tmpMovieInfo = movieInfo;
                            _strTmpFormLabel = _resources.GetString("msgInfoSynopsisPosterSelection");
                            Invoke(new MethodInvoker(DeclareOtherThreadImage));
                        }
                    }
                }
                if (_tmpSearchResult.SupportsBackground)
                {
                    if (_tmpBackground == null && !bkgWorkerGetMovieInfo.CancellationPending) // On vérifie que le Thread principal n'a pas encore par hasard récupérer ses infos
                    {
                        var backgroundCount = movieInfo.GetImageCount(ImageSelectionType.Background);
                        if (backgroundCount == 1)
                            _tmpBackground = movieInfo.GetImage(ImageSelectionType.Background, 0);
                        else if (backgroundCount > 1)
                        {
                            _imageSelectionType = ImageSelectionType.Background;
                            _tmpMovieInfo = movieInfo;
                            _strTmpFormLabel = _resources.GetString("msgInfoSynopsisBackgroundSelection");
                            Invoke(new MethodInvoker(DeclareOtherThreadImage));
                        }
                    }
                }
                if (_tmpSearchResult.SupportsPlot)
                {
                    // Gestion des synopsis
                    // On recupère le synopsis s'il y en a un : On ne fait rien s'il y en avait un déjà
                    if (_tmpSynopsis == null && !bkgWorkerGetMovieInfo.CancellationPending) // On vérifie que le Thread principal n'a pas encore par hasard récupérer ses infos
                    {
                        // CombineText joins each list of actors, directors and genres into one
                        // string for the synopsis.
                        _tmpSynopsis = new Synopsis
                                           {
                                               Title = movieInfo.Title,
                                               OriginalTitle = movieInfo.OriginalTitle,
                                               Year = movieInfo.Year,
                                               Plot = movieInfo.Plot,
                                               Duration = movieInfo.Runtime,
                                               Cast = movieInfo.Actors.CombineText(),
                                               Director = movieInfo.Directors.CombineText(),
                                               Genres = movieInfo.Genres.CombineText()
                                           };
                    }
                }
            }
            catch (Exception exception)
            {
                // Shown from the worker thread. The cached parts are cleared so GetSynopsis does
                // not combine data from a failed request.
                MessageBox.Show(_resources.GetString("msgErrorCantGetSynopsis") + "\n" + exception.Message + "\n\n" + _resources.GetString("msgErrorPile") + "\n" + exception.StackTrace);
                _tmpJacket = null;
                _tmpBackground = null;
                _tmpSynopsis = null;
            }
        }

        private void bkgWorkerGetMovieInfo_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Nothing is done on completion. GetImage, GetSynopsis and lstMovies_SelectedIndexChanged
        /// wait by polling IsBusy instead.
        /// </summary>
        private void bkgWorkerGetMovieInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #region CommonThreadCode

        // On lance un thread principal, public, mais on gère l'affichage ici, comme ca on rafraichit
        private void DeclareOtherThreadImage()
        {
            // The worker calls this through Invoke, so here InvokeRequired is false and the switch
            // below runs on the UI thread, where the form's controls can be created.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(DeclareOtherThreadImage));
            }
            // Reads the fields the worker set just before its Invoke. The new form is stored in
            // the field for its image kind.
            switch (_imageSelectionType)
            {
                    case ImageSelectionType.Poster:
                    _fCurrentPosterSelect = new frmImageSelection(_imageSelectionType, _tmpMovieInfo, _strTmpFormLabel);
                    break;
                case ImageSelectionType.Background:
                    _fCurrentBackgroundSelect = new frmImageSelection(_imageSelectionType, _tmpMovieInfo, _strTmpFormLabel);
                    break;
            }
        }

        #endregion

        private void saveDuneMediaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same forced save as the File menu item, reached from the tree's context menu.
            SaveImages(false, true);
        }

        /// <summary>
        /// Keeps at least one search type. Clearing this box while TV is off checks it again, which
        /// raises this event once more.
        /// </summary>
        private void checkBoxMovie_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxTv.Checked)
                checkBoxMovie.Checked = true;
            // The value saved is the state after the correction above, so this handler never
            // stores SearchMovies as false while the TV box is cleared.
            Settings.Default.SearchMovies = checkBoxMovie.Checked;
            Settings.Default.Save();
        }

        private void checkBoxTv_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxMovie.Checked)
                checkBoxTv.Checked = true;
            Settings.Default.SearchTv = checkBoxTv.Checked;
            Settings.Default.Save();
        }

        private void visitObmeRixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShellTools.Open("http://www.media-tools.example/");
        }

        private void toolStripButtonVisitRALVATO_Click(object sender, EventArgs e)
        {
            ShellTools.Open("http://www.media-tools.example/");
        }

        /// <summary>
        /// Only stores the culture name and informs the user. Nothing on this form is translated
        /// again here.
        /// </summary>
        private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stored as a culture name. documentationToolStripMenuItem_Click compares the same
            // setting with fr-FR.
            Settings.Default.UserLanguage = "es-ES";
            Settings.Default.Save();

            MessageBox.Show(Messages.msgInfoLanguageChange);
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.UserLanguage = "en-US";
            Settings.Default.Save();

            MessageBox.Show(_resources.GetString("msgInfoLanguageChange"));
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.UserLanguage = "fr-FR";
            Settings.Default.Save();

            MessageBox.Show(_resources.GetString("msgInfoLanguageChange"));
        }

        private void germanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.UserLanguage = "de-DE";
            Settings.Default.Save();

            MessageBox.Show(_resources.GetString("msgInfoLanguageChange"));
        }

        private void dutchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.UserLanguage = "nl-NL";
            Settings.Default.Save();

            MessageBox.Show(_resources.GetString("msgInfoLanguageChange"));
        }

        private void italianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.UserLanguage = "it-IT";
            Settings.Default.Save();

            MessageBox.Show(_resources.GetString("msgInfoLanguageChange"));
        }

        /// <summary>
        /// components owns the context menus, the image list and the tool tip created with it in
        /// InitializeComponent, so they are disposed along with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control, applies the localized properties from the form's resources and
        /// wires each event handler used above. Image list entry 0 is the folder picture and entry
        /// 1 the video picture, matching the image indexes set in AddContentToTreeNode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmMain));
            this.splitContainer1 = new SplitContainer();
            this.treeViewMovie = new TreeView();
            this.contextMenuStripTreeView = new ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.saveDuneMediaToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.templateMassiveUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.editDuneFolderFileToolStripMenuItem = new ToolStripMenuItem();
            this.openInExplorerToolStripMenuItem = new ToolStripMenuItem();
            this.imageListTreeview = new ImageList(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.picSynopsis = new PictureBox();
            this.contextMenuStripSynopsis = new ContextMenuStrip(this.components);
            this.copyPosterImageToolStripMenuItem = new ToolStripMenuItem();
            this.copyBackgroundImageToolStripMenuItem = new ToolStripMenuItem();
            this.copySynopsisImageToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.pasteImageAsPosterToolStripMenuItem = new ToolStripMenuItem();
            this.pasteImageAsBackgroundToolStripMenuItem = new ToolStripMenuItem();
            this.loadImageAsPosterToolStripMenuItem = new ToolStripMenuItem();
            this.loadImageAsBackgroundToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.removePosterImageToolStripMenuItem = new ToolStripMenuItem();
            this.removeBackgroundImageToolStripMenuItem = new ToolStripMenuItem();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.picIcon = new PictureBox();
            this.contextMenuStripIcon = new ContextMenuStrip(this.components);
            this.copyImageWithTemplateToolStripMenuItem = new ToolStripMenuItem();
            this.copyImageWithoutTemplateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.pasteImageToolStripMenuItem = new ToolStripMenuItem();
            this.loadImageToolStripMenuItem = new ToolStripMenuItem();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.btnAddIcon = new Button();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.btnAddSynopsisImage = new Button();
            this.btnAddSynopsisText = new Button();
            this.btnAddSynopsisBackground = new Button();
            this.btnAddSynopsisAll = new Button();
            this.btnAddAll = new Button();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.tbxFindMovie = new TextBox();
            this.btnFindMovie = new Button();
            this.lstMovies = new ListView();
            this.colName = new ColumnHeader();
            this.colProvider = new ColumnHeader();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.checkBoxTv = new CheckBox();
            this.lblSearch = new Label();
            this.checkBoxMovie = new CheckBox();
            this.fldBrowserDialog = new FolderBrowserDialog();
            this.mnuStrip = new MenuStrip();
            this.fileToolStripMenuItem1 = new ToolStripMenuItem();
            this.newScanToolStripMenuItem1 = new ToolStripMenuItem();
            this.refreshToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.saveImagesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.autoGenerationWizardToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.parametersToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.exitToolStripMenuItem1 = new ToolStripMenuItem();
            this.editToolStripMenuItem1 = new ToolStripMenuItem();
            this.iconTemplatesToolStripMenuItem = new ToolStripMenuItem();
            this.synopsisTemplatesToolStripMenuItem = new ToolStripMenuItem();
            this.providersToolStripMenuItem = new ToolStripMenuItem();
            this.iconToolStripMenuItem = new ToolStripMenuItem();
            this.copyImageWithTemplateToolStripMenuItem1 = new ToolStripMenuItem();
            this.copyImageWithoutTemplateToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.pasteImageToolStripMenuItem1 = new ToolStripMenuItem();
            this.synopsisToolStripMenuItem = new ToolStripMenuItem();
            this.synopsisEditToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.copyPosterImageToolStripMenuItem1 = new ToolStripMenuItem();
            this.copyBackgroundImageToolStripMenuItem1 = new ToolStripMenuItem();
            this.copySynopsisImageToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.pasteImageAsPosterToolStripMenuItem1 = new ToolStripMenuItem();
            this.pasteImageAsBackgroundToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.removePosterImageToolStripMenuItem1 = new ToolStripMenuItem();
            this.removeBackgroundImageToolStripMenuItem1 = new ToolStripMenuItem();
            this.languageToolStripMenuItem = new ToolStripMenuItem();
            this.englishToolStripMenuItem = new ToolStripMenuItem();
            this.frenchToolStripMenuItem = new ToolStripMenuItem();
            this.germanToolStripMenuItem = new ToolStripMenuItem();
            this.dutchToolStripMenuItem = new ToolStripMenuItem();
            this.italianToolStripMenuItem = new ToolStripMenuItem();
            this.spanishToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new ToolStripMenuItem();
            this.documentationToolStripMenuItem = new ToolStripMenuItem();
            this.visitObmeRixToolStripMenuItem = new ToolStripMenuItem();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newScanToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.staStrip = new StatusStrip();
            this.tStripStatusLabel = new ToolStripStatusLabel();
            this.tStripProgressBar = new ToolStripProgressBar();
            this.tStripModifiedLabel = new ToolStripStatusLabel();
            this.bkgWorkerSearchMovie = new BackgroundWorker();
            this.toolStrip1 = new ToolStrip();
            this.tsbtnNewScan = new ToolStripButton();
            this.tsbtnRefreshScan = new ToolStripButton();
            this.tsbtnSave = new ToolStripButton();
            this.toolStripButtonVisitRALVATO = new ToolStripButton();
            this.toolStripSeparator19 = new ToolStripSeparator();
            this.tscboTemplateSynopsis = new ToolStripComboBox();
            this.tslblSynopsisLabel = new ToolStripLabel();
            this.tscboTemplateIcon = new ToolStripComboBox();
            this.tslblIconTemplate = new ToolStripLabel();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsbtnEditSynopsis = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripButtonEditDuneFolder = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.toolStripLabel2 = new ToolStripLabel();
            this.toolStripComboBox2 = new ToolStripComboBox();
            this.toolTip1 = new ToolTip(this.components);
            this.bkgWorkerGetMovieInfo = new BackgroundWorker();
            this.toolStripButton1 = new ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripTreeView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.picSynopsis)).BeginInit();
            this.contextMenuStripSynopsis.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)(this.picIcon)).BeginInit();
            this.contextMenuStripIcon.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.mnuStrip.SuspendLayout();
            this.staStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewMovie);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // treeViewMovie
            // 
            this.treeViewMovie.ContextMenuStrip = this.contextMenuStripTreeView;
            resources.ApplyResources(this.treeViewMovie, "treeViewMovie");
            this.treeViewMovie.HideSelection = false;
            this.treeViewMovie.ImageList = this.imageListTreeview;
            this.treeViewMovie.Name = "treeViewMovie";
            this.treeViewMovie.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewMovie_BeforeSelect);
            this.treeViewMovie.AfterSelect += new TreeViewEventHandler(this.treeViewMovie_AfterSelect);
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange(new ToolStripItem[] {
            this.renameToolStripMenuItem,
            this.toolStripSeparator16,
            this.saveDuneMediaToolStripMenuItem,
            this.toolStripSeparator17,
            this.templateMassiveUpdateToolStripMenuItem,
            this.toolStripSeparator18,
            this.editDuneFolderFileToolStripMenuItem,
            this.openInExplorerToolStripMenuItem});
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            resources.ApplyResources(this.contextMenuStripTreeView, "contextMenuStripTreeView");
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // saveDuneMediaToolStripMenuItem
            // 
            this.saveDuneMediaToolStripMenuItem.Name = "saveDuneMediaToolStripMenuItem";
            resources.ApplyResources(this.saveDuneMediaToolStripMenuItem, "saveDuneMediaToolStripMenuItem");
            this.saveDuneMediaToolStripMenuItem.Click += new EventHandler(this.saveDuneMediaToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // templateMassiveUpdateToolStripMenuItem
            // 
            this.templateMassiveUpdateToolStripMenuItem.Name = "templateMassiveUpdateToolStripMenuItem";
            resources.ApplyResources(this.templateMassiveUpdateToolStripMenuItem, "templateMassiveUpdateToolStripMenuItem");
            this.templateMassiveUpdateToolStripMenuItem.Click += new EventHandler(this.templateMassiveUpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // editDuneFolderFileToolStripMenuItem
            // 
            this.editDuneFolderFileToolStripMenuItem.Name = "editDuneFolderFileToolStripMenuItem";
            resources.ApplyResources(this.editDuneFolderFileToolStripMenuItem, "editDuneFolderFileToolStripMenuItem");
            this.editDuneFolderFileToolStripMenuItem.Click += new EventHandler(this.editDuneFolderFileToolStripMenuItem_Click);
            // 
            // openInExplorerToolStripMenuItem
            // 
            this.openInExplorerToolStripMenuItem.Name = "openInExplorerToolStripMenuItem";
            resources.ApplyResources(this.openInExplorerToolStripMenuItem, "openInExplorerToolStripMenuItem");
            this.openInExplorerToolStripMenuItem.Click += new EventHandler(this.openInExplorerToolStripMenuItem_Click);
            // 
            // imageListTreeview
            // 
            this.imageListTreeview.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListTreeview.ImageStream")));
            this.imageListTreeview.TransparentColor = Color.Transparent;
            this.imageListTreeview.Images.SetKeyName(0, "orange-folder.png");
            this.imageListTreeview.Images.SetKeyName(1, "treeview_video.png");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.picSynopsis, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picSynopsis
            // 
            this.picSynopsis.BackColor = Color.Black;
            this.picSynopsis.BorderStyle = BorderStyle.FixedSingle;
            this.picSynopsis.ContextMenuStrip = this.contextMenuStripSynopsis;
            resources.ApplyResources(this.picSynopsis, "picSynopsis");
            this.picSynopsis.Image = Resources.panneau_interdit;
            this.picSynopsis.Name = "picSynopsis";
            this.picSynopsis.TabStop = false;
            // 
            // contextMenuStripSynopsis
            // 
            this.contextMenuStripSynopsis.Items.AddRange(new ToolStripItem[] {
            this.copyPosterImageToolStripMenuItem,
            this.copyBackgroundImageToolStripMenuItem,
            this.copySynopsisImageToolStripMenuItem,
            this.toolStripSeparator9,
            this.pasteImageAsPosterToolStripMenuItem,
            this.pasteImageAsBackgroundToolStripMenuItem,
            this.loadImageAsPosterToolStripMenuItem,
            this.loadImageAsBackgroundToolStripMenuItem,
            this.toolStripSeparator13,
            this.removePosterImageToolStripMenuItem,
            this.removeBackgroundImageToolStripMenuItem});
            this.contextMenuStripSynopsis.Name = "contextMenuStripSynopsis";
            resources.ApplyResources(this.contextMenuStripSynopsis, "contextMenuStripSynopsis");
            // 
            // copyPosterImageToolStripMenuItem
            // 
            this.copyPosterImageToolStripMenuItem.Name = "copyPosterImageToolStripMenuItem";
            resources.ApplyResources(this.copyPosterImageToolStripMenuItem, "copyPosterImageToolStripMenuItem");
            this.copyPosterImageToolStripMenuItem.Click += new EventHandler(this.copyPosterImageToolStripMenuItem_Click);
            // 
            // copyBackgroundImageToolStripMenuItem
            // 
            this.copyBackgroundImageToolStripMenuItem.Name = "copyBackgroundImageToolStripMenuItem";
            resources.ApplyResources(this.copyBackgroundImageToolStripMenuItem, "copyBackgroundImageToolStripMenuItem");
            this.copyBackgroundImageToolStripMenuItem.Click += new EventHandler(this.copyBackgroundImageToolStripMenuItem_Click);
            // 
            // copySynopsisImageToolStripMenuItem
            // 
            this.copySynopsisImageToolStripMenuItem.Name = "copySynopsisImageToolStripMenuItem";
            resources.ApplyResources(this.copySynopsisImageToolStripMenuItem, "copySynopsisImageToolStripMenuItem");
            this.copySynopsisImageToolStripMenuItem.Click += new EventHandler(this.copySynopsisImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // pasteImageAsPosterToolStripMenuItem
            // 
            this.pasteImageAsPosterToolStripMenuItem.Name = "pasteImageAsPosterToolStripMenuItem";
            resources.ApplyResources(this.pasteImageAsPosterToolStripMenuItem, "pasteImageAsPosterToolStripMenuItem");
            this.pasteImageAsPosterToolStripMenuItem.Click += new EventHandler(this.pasteImageAsPosterToolStripMenuItem_Click);
            // 
            // pasteImageAsBackgroundToolStripMenuItem
            // 
            this.pasteImageAsBackgroundToolStripMenuItem.Name = "pasteImageAsBackgroundToolStripMenuItem";
            resources.ApplyResources(this.pasteImageAsBackgroundToolStripMenuItem, "pasteImageAsBackgroundToolStripMenuItem");
            this.pasteImageAsBackgroundToolStripMenuItem.Click += new EventHandler(this.pasteImageAsBackgroundToolStripMenuItem_Click);
            // 
            // loadImageAsPosterToolStripMenuItem
            // 
            this.loadImageAsPosterToolStripMenuItem.Name = "loadImageAsPosterToolStripMenuItem";
            resources.ApplyResources(this.loadImageAsPosterToolStripMenuItem, "loadImageAsPosterToolStripMenuItem");
            this.loadImageAsPosterToolStripMenuItem.Click += new EventHandler(this.loadImageAsPosterToolStripMenuItem_Click);
            // 
            // loadImageAsBackgroundToolStripMenuItem
            // 
            this.loadImageAsBackgroundToolStripMenuItem.Name = "loadImageAsBackgroundToolStripMenuItem";
            resources.ApplyResources(this.loadImageAsBackgroundToolStripMenuItem, "loadImageAsBackgroundToolStripMenuItem");
            this.loadImageAsBackgroundToolStripMenuItem.Click += new EventHandler(this.loadImageAsBackgroundToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // removePosterImageToolStripMenuItem
            // 
            this.removePosterImageToolStripMenuItem.Name = "removePosterImageToolStripMenuItem";
            resources.ApplyResources(this.removePosterImageToolStripMenuItem, "removePosterImageToolStripMenuItem");
            this.removePosterImageToolStripMenuItem.Click += new EventHandler(this.removePosterImageToolStripMenuItem_Click);
            // 
            // removeBackgroundImageToolStripMenuItem
            // 
            this.removeBackgroundImageToolStripMenuItem.Name = "removeBackgroundImageToolStripMenuItem";
            resources.ApplyResources(this.removeBackgroundImageToolStripMenuItem, "removeBackgroundImageToolStripMenuItem");
            this.removeBackgroundImageToolStripMenuItem.Click += new EventHandler(this.removeBackgroundImageToolStripMenuItem_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.picIcon, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // picIcon
            // 
            this.picIcon.BorderStyle = BorderStyle.FixedSingle;
            this.picIcon.ContextMenuStrip = this.contextMenuStripIcon;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Image = Resources.panneau_interdit;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // contextMenuStripIcon
            // 
            this.contextMenuStripIcon.Items.AddRange(new ToolStripItem[] {
            this.copyImageWithTemplateToolStripMenuItem,
            this.copyImageWithoutTemplateToolStripMenuItem,
            this.toolStripSeparator8,
            this.pasteImageToolStripMenuItem,
            this.loadImageToolStripMenuItem});
            this.contextMenuStripIcon.Name = "contextMenuStripIcon";
            resources.ApplyResources(this.contextMenuStripIcon, "contextMenuStripIcon");
            // 
            // copyImageWithTemplateToolStripMenuItem
            // 
            this.copyImageWithTemplateToolStripMenuItem.Name = "copyImageWithTemplateToolStripMenuItem";
            resources.ApplyResources(this.copyImageWithTemplateToolStripMenuItem, "copyImageWithTemplateToolStripMenuItem");
            this.copyImageWithTemplateToolStripMenuItem.Click += new EventHandler(this.copyImageWithTemplateToolStripMenuItem_Click);
            // 
            // copyImageWithoutTemplateToolStripMenuItem
            // 
            this.copyImageWithoutTemplateToolStripMenuItem.Name = "copyImageWithoutTemplateToolStripMenuItem";
            resources.ApplyResources(this.copyImageWithoutTemplateToolStripMenuItem, "copyImageWithoutTemplateToolStripMenuItem");
            this.copyImageWithoutTemplateToolStripMenuItem.Click += new EventHandler(this.copyImageWithoutTemplateToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // pasteImageToolStripMenuItem
            // 
            this.pasteImageToolStripMenuItem.Name = "pasteImageToolStripMenuItem";
            resources.ApplyResources(this.pasteImageToolStripMenuItem, "pasteImageToolStripMenuItem");
            this.pasteImageToolStripMenuItem.Click += new EventHandler(this.pasteImageToolStripMenuItem_Click);
            // 
            // loadImageToolStripMenuItem
            // 
            this.loadImageToolStripMenuItem.Name = "loadImageToolStripMenuItem";
            resources.ApplyResources(this.loadImageToolStripMenuItem, "loadImageToolStripMenuItem");
            this.loadImageToolStripMenuItem.Click += new EventHandler(this.loadImageToolStripMenuItem_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnAddIcon, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnAddAll, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAddIcon
            // 
            resources.ApplyResources(this.btnAddIcon, "btnAddIcon");
            this.btnAddIcon.Image = Resources.btnAddIcon;
            this.btnAddIcon.Name = "btnAddIcon";
            this.toolTip1.SetToolTip(this.btnAddIcon, resources.GetString("btnAddIcon.ToolTip"));
            this.btnAddIcon.UseVisualStyleBackColor = true;
            this.btnAddIcon.Click += new EventHandler(this.btnAddIcon_Click);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisImage, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisText, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisBackground, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAddSynopsisAll, 3, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnAddSynopsisImage
            // 
            resources.ApplyResources(this.btnAddSynopsisImage, "btnAddSynopsisImage");
            this.btnAddSynopsisImage.Image = Resources.btnAddIconSynopsis;
            this.btnAddSynopsisImage.Name = "btnAddSynopsisImage";
            this.toolTip1.SetToolTip(this.btnAddSynopsisImage, resources.GetString("btnAddSynopsisImage.ToolTip"));
            this.btnAddSynopsisImage.UseVisualStyleBackColor = true;
            this.btnAddSynopsisImage.Click += new EventHandler(this.btnAddSynopsisImage_Click);
            // 
            // btnAddSynopsisText
            // 
            resources.ApplyResources(this.btnAddSynopsisText, "btnAddSynopsisText");
            this.btnAddSynopsisText.Image = Resources.btnAddTextSynopsis;
            this.btnAddSynopsisText.Name = "btnAddSynopsisText";
            this.toolTip1.SetToolTip(this.btnAddSynopsisText, resources.GetString("btnAddSynopsisText.ToolTip"));
            this.btnAddSynopsisText.UseVisualStyleBackColor = true;
            this.btnAddSynopsisText.Click += new EventHandler(this.btnAddSynopsisText_Click);
            // 
            // btnAddSynopsisBackground
            // 
            resources.ApplyResources(this.btnAddSynopsisBackground, "btnAddSynopsisBackground");
            this.btnAddSynopsisBackground.Image = Resources.btnAddBackgroundSynopsis;
            this.btnAddSynopsisBackground.Name = "btnAddSynopsisBackground";
            this.toolTip1.SetToolTip(this.btnAddSynopsisBackground, resources.GetString("btnAddSynopsisBackground.ToolTip"));
            this.btnAddSynopsisBackground.UseVisualStyleBackColor = true;
            this.btnAddSynopsisBackground.Click += new EventHandler(this.btnAddSynopsisBackground_Click);
            // 
            // btnAddSynopsisAll
            // 
            resources.ApplyResources(this.btnAddSynopsisAll, "btnAddSynopsisAll");
            this.btnAddSynopsisAll.Image = Resources.btnAddAllSynopsis;
            this.btnAddSynopsisAll.Name = "btnAddSynopsisAll";
            this.toolTip1.SetToolTip(this.btnAddSynopsisAll, resources.GetString("btnAddSynopsisAll.ToolTip"));
            this.btnAddSynopsisAll.UseVisualStyleBackColor = true;
            this.btnAddSynopsisAll.Click += new EventHandler(this.btnAddSynopsisAll_Click);
            // 
            // btnAddAll
            // 
            resources.ApplyResources(this.btnAddAll, "btnAddAll");
            this.btnAddAll.Image = Resources.btnAddAll;
            this.btnAddAll.Name = "btnAddAll";
            this.toolTip1.SetToolTip(this.btnAddAll, resources.GetString("btnAddAll.ToolTip"));
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new EventHandler(this.btnAddAll_Click);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lstMovies, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tbxFindMovie, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnFindMovie, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tbxFindMovie
            // 
            resources.ApplyResources(this.tbxFindMovie, "tbxFindMovie");
            this.tbxFindMovie.Name = "tbxFindMovie";
            this.tbxFindMovie.KeyDown += new KeyEventHandler(this.tbxFindMovie_KeyDown);
            // 
            // btnFindMovie
            // 
            resources.ApplyResources(this.btnFindMovie, "btnFindMovie");
            this.btnFindMovie.Image = Resources.btnFindMovie;
            this.btnFindMovie.Name = "btnFindMovie";
            this.toolTip1.SetToolTip(this.btnFindMovie, resources.GetString("btnFindMovie.ToolTip"));
            this.btnFindMovie.UseVisualStyleBackColor = true;
            this.btnFindMovie.Click += new EventHandler(this.btnFindMovie_Click);
            // 
            // lstMovies
            // 
            this.lstMovies.Columns.AddRange(new ColumnHeader[] {
            this.colName,
            this.colProvider});
            resources.ApplyResources(this.lstMovies, "lstMovies");
            this.lstMovies.FullRowSelect = true;
            this.lstMovies.HideSelection = false;
            this.lstMovies.MultiSelect = false;
            this.lstMovies.Name = "lstMovies";
            this.lstMovies.UseCompatibleStateImageBehavior = false;
            this.lstMovies.View = View.Details;
            this.lstMovies.SelectedIndexChanged += new EventHandler(this.lstMovies_SelectedIndexChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colProvider
            // 
            resources.ApplyResources(this.colProvider, "colProvider");
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.checkBoxTv, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblSearch, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.checkBoxMovie, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // checkBoxTv
            // 
            resources.ApplyResources(this.checkBoxTv, "checkBoxTv");
            this.checkBoxTv.Name = "checkBoxTv";
            this.checkBoxTv.UseVisualStyleBackColor = true;
            this.checkBoxTv.CheckedChanged += new EventHandler(this.checkBoxTv_CheckedChanged);
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // checkBoxMovie
            // 
            resources.ApplyResources(this.checkBoxMovie, "checkBoxMovie");
            this.checkBoxMovie.Name = "checkBoxMovie";
            this.checkBoxMovie.UseVisualStyleBackColor = true;
            this.checkBoxMovie.CheckedChanged += new EventHandler(this.checkBoxMovie_CheckedChanged);
            // 
            // mnuStrip
            // 
            this.mnuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem1,
            this.iconToolStripMenuItem,
            this.synopsisToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem1});
            resources.ApplyResources(this.mnuStrip, "mnuStrip");
            this.mnuStrip.Name = "mnuStrip";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.newScanToolStripMenuItem1,
            this.refreshToolStripMenuItem1,
            this.toolStripSeparator7,
            this.saveImagesToolStripMenuItem,
            this.toolStripSeparator6,
            this.autoGenerationWizardToolStripMenuItem,
            this.toolStripSeparator15,
            this.parametersToolStripMenuItem1,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
            // 
            // newScanToolStripMenuItem1
            // 
            this.newScanToolStripMenuItem1.Image = Resources.mnuNewScan16;
            this.newScanToolStripMenuItem1.Name = "newScanToolStripMenuItem1";
            resources.ApplyResources(this.newScanToolStripMenuItem1, "newScanToolStripMenuItem1");
            this.newScanToolStripMenuItem1.Click += new EventHandler(this.newScanToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Image = Resources.mnuRefresh16;
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            resources.ApplyResources(this.refreshToolStripMenuItem1, "refreshToolStripMenuItem1");
            this.refreshToolStripMenuItem1.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // saveImagesToolStripMenuItem
            // 
            this.saveImagesToolStripMenuItem.Image = Resources.dune_folder_Icon_16;
            this.saveImagesToolStripMenuItem.Name = "saveImagesToolStripMenuItem";
            resources.ApplyResources(this.saveImagesToolStripMenuItem, "saveImagesToolStripMenuItem");
            this.saveImagesToolStripMenuItem.Click += new EventHandler(this.saveImagesToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // autoGenerationWizardToolStripMenuItem
            // 
            this.autoGenerationWizardToolStripMenuItem.Image = Resources.mnuAuto16;
            this.autoGenerationWizardToolStripMenuItem.Name = "autoGenerationWizardToolStripMenuItem";
            resources.ApplyResources(this.autoGenerationWizardToolStripMenuItem, "autoGenerationWizardToolStripMenuItem");
            this.autoGenerationWizardToolStripMenuItem.Click += new EventHandler(this.autoGenerationWizardToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // parametersToolStripMenuItem1
            // 
            this.parametersToolStripMenuItem1.Image = Resources.mnuParameters16;
            this.parametersToolStripMenuItem1.Name = "parametersToolStripMenuItem1";
            resources.ApplyResources(this.parametersToolStripMenuItem1, "parametersToolStripMenuItem1");
            this.parametersToolStripMenuItem1.Click += new EventHandler(this.parametersToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Image = Resources.mnuExit16;
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            this.exitToolStripMenuItem1.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.iconTemplatesToolStripMenuItem,
            this.synopsisTemplatesToolStripMenuItem,
            this.providersToolStripMenuItem});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            resources.ApplyResources(this.editToolStripMenuItem1, "editToolStripMenuItem1");
            // 
            // iconTemplatesToolStripMenuItem
            // 
            this.iconTemplatesToolStripMenuItem.Name = "iconTemplatesToolStripMenuItem";
            resources.ApplyResources(this.iconTemplatesToolStripMenuItem, "iconTemplatesToolStripMenuItem");
            this.iconTemplatesToolStripMenuItem.Click += new EventHandler(this.iconTemplatesToolStripMenuItem_Click);
            // 
            // synopsisTemplatesToolStripMenuItem
            // 
            this.synopsisTemplatesToolStripMenuItem.Name = "synopsisTemplatesToolStripMenuItem";
            resources.ApplyResources(this.synopsisTemplatesToolStripMenuItem, "synopsisTemplatesToolStripMenuItem");
            this.synopsisTemplatesToolStripMenuItem.Click += new EventHandler(this.synopsisTemplatesToolStripMenuItem_Click);
            // 
            // providersToolStripMenuItem
            // 
            this.providersToolStripMenuItem.Name = "providersToolStripMenuItem";
            resources.ApplyResources(this.providersToolStripMenuItem, "providersToolStripMenuItem");
            this.providersToolStripMenuItem.Click += new EventHandler(this.providersToolStripMenuItem_Click);
            // 
            // iconToolStripMenuItem
            // 
            this.iconToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.copyImageWithTemplateToolStripMenuItem1,
            this.copyImageWithoutTemplateToolStripMenuItem1,
            this.toolStripSeparator5,
            this.pasteImageToolStripMenuItem1});
            this.iconToolStripMenuItem.Name = "iconToolStripMenuItem";
            resources.ApplyResources(this.iconToolStripMenuItem, "iconToolStripMenuItem");
            // 
            // copyImageWithTemplateToolStripMenuItem1
            // 
            this.copyImageWithTemplateToolStripMenuItem1.Name = "copyImageWithTemplateToolStripMenuItem1";
            resources.ApplyResources(this.copyImageWithTemplateToolStripMenuItem1, "copyImageWithTemplateToolStripMenuItem1");
            this.copyImageWithTemplateToolStripMenuItem1.Click += new EventHandler(this.copyImageWithTemplateToolStripMenuItem1_Click);
            // 
            // copyImageWithoutTemplateToolStripMenuItem1
            // 
            this.copyImageWithoutTemplateToolStripMenuItem1.Name = "copyImageWithoutTemplateToolStripMenuItem1";
            resources.ApplyResources(this.copyImageWithoutTemplateToolStripMenuItem1, "copyImageWithoutTemplateToolStripMenuItem1");
            this.copyImageWithoutTemplateToolStripMenuItem1.Click += new EventHandler(this.copyImageWithoutTemplateToolStripMenuItem1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // pasteImageToolStripMenuItem1
            // 
            this.pasteImageToolStripMenuItem1.Name = "pasteImageToolStripMenuItem1";
            resources.ApplyResources(this.pasteImageToolStripMenuItem1, "pasteImageToolStripMenuItem1");
            this.pasteImageToolStripMenuItem1.Click += new EventHandler(this.pasteImageToolStripMenuItem1_Click);
            // 
            // synopsisToolStripMenuItem
            // 
            this.synopsisToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.synopsisEditToolStripMenuItem,
            this.toolStripSeparator12,
            this.copyPosterImageToolStripMenuItem1,
            this.copyBackgroundImageToolStripMenuItem1,
            this.copySynopsisImageToolStripMenuItem1,
            this.toolStripSeparator11,
            this.pasteImageAsPosterToolStripMenuItem1,
            this.pasteImageAsBackgroundToolStripMenuItem1,
            this.toolStripSeparator14,
            this.removePosterImageToolStripMenuItem1,
            this.removeBackgroundImageToolStripMenuItem1});
            this.synopsisToolStripMenuItem.Name = "synopsisToolStripMenuItem";
            resources.ApplyResources(this.synopsisToolStripMenuItem, "synopsisToolStripMenuItem");
            // 
            // synopsisEditToolStripMenuItem
            // 
            this.synopsisEditToolStripMenuItem.Image = Resources.mnuEdit16;
            this.synopsisEditToolStripMenuItem.Name = "synopsisEditToolStripMenuItem";
            resources.ApplyResources(this.synopsisEditToolStripMenuItem, "synopsisEditToolStripMenuItem");
            this.synopsisEditToolStripMenuItem.Click += new EventHandler(this.synopsisEditToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // copyPosterImageToolStripMenuItem1
            // 
            this.copyPosterImageToolStripMenuItem1.Name = "copyPosterImageToolStripMenuItem1";
            resources.ApplyResources(this.copyPosterImageToolStripMenuItem1, "copyPosterImageToolStripMenuItem1");
            this.copyPosterImageToolStripMenuItem1.Click += new EventHandler(this.copyPosterImageToolStripMenuItem1_Click);
            // 
            // copyBackgroundImageToolStripMenuItem1
            // 
            this.copyBackgroundImageToolStripMenuItem1.Name = "copyBackgroundImageToolStripMenuItem1";
            resources.ApplyResources(this.copyBackgroundImageToolStripMenuItem1, "copyBackgroundImageToolStripMenuItem1");
            this.copyBackgroundImageToolStripMenuItem1.Click += new EventHandler(this.copyBackgroundImageToolStripMenuItem1_Click);
            // 
            // copySynopsisImageToolStripMenuItem1
            // 
            this.copySynopsisImageToolStripMenuItem1.Name = "copySynopsisImageToolStripMenuItem1";
            resources.ApplyResources(this.copySynopsisImageToolStripMenuItem1, "copySynopsisImageToolStripMenuItem1");
            this.copySynopsisImageToolStripMenuItem1.Click += new EventHandler(this.copySynopsisImageToolStripMenuItem1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // pasteImageAsPosterToolStripMenuItem1
            // 
            this.pasteImageAsPosterToolStripMenuItem1.Name = "pasteImageAsPosterToolStripMenuItem1";
            resources.ApplyResources(this.pasteImageAsPosterToolStripMenuItem1, "pasteImageAsPosterToolStripMenuItem1");
            this.pasteImageAsPosterToolStripMenuItem1.Click += new EventHandler(this.pasteImageAsPosterToolStripMenuItem1_Click);
            // 
            // pasteImageAsBackgroundToolStripMenuItem1
            // 
            this.pasteImageAsBackgroundToolStripMenuItem1.Name = "pasteImageAsBackgroundToolStripMenuItem1";
            resources.ApplyResources(this.pasteImageAsBackgroundToolStripMenuItem1, "pasteImageAsBackgroundToolStripMenuItem1");
            this.pasteImageAsBackgroundToolStripMenuItem1.Click += new EventHandler(this.pasteImageAsBackgroundToolStripMenuItem1_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // removePosterImageToolStripMenuItem1
            // 
            this.removePosterImageToolStripMenuItem1.Name = "removePosterImageToolStripMenuItem1";
            resources.ApplyResources(this.removePosterImageToolStripMenuItem1, "removePosterImageToolStripMenuItem1");
            this.removePosterImageToolStripMenuItem1.Click += new EventHandler(this.removePosterImageToolStripMenuItem1_Click);
            // 
            // removeBackgroundImageToolStripMenuItem1
            // 
            this.removeBackgroundImageToolStripMenuItem1.Name = "removeBackgroundImageToolStripMenuItem1";
            resources.ApplyResources(this.removeBackgroundImageToolStripMenuItem1, "removeBackgroundImageToolStripMenuItem1");
            this.removeBackgroundImageToolStripMenuItem1.Click += new EventHandler(this.removeBackgroundImageToolStripMenuItem1_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.dutchToolStripMenuItem,
            this.italianToolStripMenuItem,
            this.spanishToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Image = Resources.gb;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Tag = "en";
            this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Image = Resources.fr;
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Tag = "fr";
            this.frenchToolStripMenuItem.Click += new EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.Image = Resources.de;
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
            this.germanToolStripMenuItem.Tag = "de";
            this.germanToolStripMenuItem.Click += new EventHandler(this.germanToolStripMenuItem_Click);
            // 
            // dutchToolStripMenuItem
            // 
            this.dutchToolStripMenuItem.Image = Resources.nl;
            this.dutchToolStripMenuItem.Name = "dutchToolStripMenuItem";
            resources.ApplyResources(this.dutchToolStripMenuItem, "dutchToolStripMenuItem");
            this.dutchToolStripMenuItem.Tag = "nl";
            this.dutchToolStripMenuItem.Click += new EventHandler(this.dutchToolStripMenuItem_Click);
            // 
            // italianToolStripMenuItem
            // 
            this.italianToolStripMenuItem.Image = Resources.it;
            this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
            resources.ApplyResources(this.italianToolStripMenuItem, "italianToolStripMenuItem");
            this.italianToolStripMenuItem.Tag = "it";
            this.italianToolStripMenuItem.Click += new EventHandler(this.italianToolStripMenuItem_Click);
            // 
            // spanishToolStripMenuItem
            // 
            this.spanishToolStripMenuItem.Image = Resources.es;
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            resources.ApplyResources(this.spanishToolStripMenuItem, "spanishToolStripMenuItem");
            this.spanishToolStripMenuItem.Tag = "es";
            this.spanishToolStripMenuItem.Click += new EventHandler(this.spanishToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.documentationToolStripMenuItem,
            this.visitObmeRixToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Image = Resources.mnuAbout16;
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            resources.ApplyResources(this.aboutToolStripMenuItem1, "aboutToolStripMenuItem1");
            this.aboutToolStripMenuItem1.Click += new EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Image = Resources.mnuHelp16;
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            resources.ApplyResources(this.documentationToolStripMenuItem, "documentationToolStripMenuItem");
            this.documentationToolStripMenuItem.Click += new EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // visitObmeRixToolStripMenuItem
            // 
            this.visitObmeRixToolStripMenuItem.Image = Resources.ziaicon16;
            this.visitObmeRixToolStripMenuItem.Name = "visitObmeRixToolStripMenuItem";
            resources.ApplyResources(this.visitObmeRixToolStripMenuItem, "visitObmeRixToolStripMenuItem");
            this.visitObmeRixToolStripMenuItem.Click += new EventHandler(this.visitObmeRixToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newScanToolStripMenuItem
            // 
            this.newScanToolStripMenuItem.Name = "newScanToolStripMenuItem";
            resources.ApplyResources(this.newScanToolStripMenuItem, "newScanToolStripMenuItem");
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // staStrip
            // 
            this.staStrip.Items.AddRange(new ToolStripItem[] {
            this.tStripStatusLabel,
            this.tStripProgressBar,
            this.tStripModifiedLabel});
            resources.ApplyResources(this.staStrip, "staStrip");
            this.staStrip.Name = "staStrip";
            // 
            // tStripStatusLabel
            // 
            this.tStripStatusLabel.Name = "tStripStatusLabel";
            resources.ApplyResources(this.tStripStatusLabel, "tStripStatusLabel");
            // 
            // tStripProgressBar
            // 
            this.tStripProgressBar.Name = "tStripProgressBar";
            resources.ApplyResources(this.tStripProgressBar, "tStripProgressBar");
            this.tStripProgressBar.Step = 1;
            // 
            // tStripModifiedLabel
            // 
            this.tStripModifiedLabel.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tStripModifiedLabel, "tStripModifiedLabel");
            this.tStripModifiedLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tStripModifiedLabel.ForeColor = Color.Red;
            this.tStripModifiedLabel.Name = "tStripModifiedLabel";
            this.tStripModifiedLabel.Spring = true;
            // 
            // bkgWorkerSearchMovie
            // 
            this.bkgWorkerSearchMovie.WorkerReportsProgress = true;
            this.bkgWorkerSearchMovie.WorkerSupportsCancellation = true;
            this.bkgWorkerSearchMovie.DoWork += new DoWorkEventHandler(this.bkgWorkerSearchMovie_DoWork);
            this.bkgWorkerSearchMovie.ProgressChanged += new ProgressChangedEventHandler(this.bkgWorkerSearchMovie_ProgressChanged);
            this.bkgWorkerSearchMovie.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bkgWorkerSearchMovie_RunWorkerCompleted);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbtnNewScan,
            this.tsbtnRefreshScan,
            this.tsbtnSave,
            this.toolStripButtonVisitRALVATO,
            this.toolStripSeparator19,
            this.tscboTemplateSynopsis,
            this.tslblSynopsisLabel,
            this.tscboTemplateIcon,
            this.tslblIconTemplate,
            this.toolStripSeparator4,
            this.tsbtnEditSynopsis,
            this.toolStripSeparator10,
            this.toolStripButtonEditDuneFolder});
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnNewScan
            // 
            this.tsbtnNewScan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtnNewScan.Image = Resources.mnuNewScan32;
            resources.ApplyResources(this.tsbtnNewScan, "tsbtnNewScan");
            this.tsbtnNewScan.Name = "tsbtnNewScan";
            this.tsbtnNewScan.Click += new EventHandler(this.tsbtnNewScan_Click);
            // 
            // tsbtnRefreshScan
            // 
            this.tsbtnRefreshScan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtnRefreshScan.Image = Resources.mnuRefresh32;
            resources.ApplyResources(this.tsbtnRefreshScan, "tsbtnRefreshScan");
            this.tsbtnRefreshScan.Name = "tsbtnRefreshScan";
            this.tsbtnRefreshScan.Click += new EventHandler(this.tsbtnRefreshScan_Click);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = Resources.dune_folder_Icon_32;
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new EventHandler(this.tsbtnSave_Click);
            // 
            // toolStripButtonVisitRALVATO
            // 
            this.toolStripButtonVisitRALVATO.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonVisitRALVATO.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVisitRALVATO.Image = Resources.ziaicon;
            resources.ApplyResources(this.toolStripButtonVisitRALVATO, "toolStripButtonVisitRALVATO");
            this.toolStripButtonVisitRALVATO.Name = "toolStripButtonVisitRALVATO";
            this.toolStripButtonVisitRALVATO.Click += new EventHandler(this.toolStripButtonVisitRALVATO_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator19.Margin = new Padding(10, 0, 10, 0);
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // tscboTemplateSynopsis
            // 
            this.tscboTemplateSynopsis.Alignment = ToolStripItemAlignment.Right;
            this.tscboTemplateSynopsis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscboTemplateSynopsis.Name = "tscboTemplateSynopsis";
            resources.ApplyResources(this.tscboTemplateSynopsis, "tscboTemplateSynopsis");
            this.tscboTemplateSynopsis.SelectedIndexChanged += new EventHandler(this.tscboTemplateSynopsis_SelectedIndexChanged);
            // 
            // tslblSynopsisLabel
            // 
            this.tslblSynopsisLabel.Alignment = ToolStripItemAlignment.Right;
            this.tslblSynopsisLabel.Name = "tslblSynopsisLabel";
            resources.ApplyResources(this.tslblSynopsisLabel, "tslblSynopsisLabel");
            // 
            // tscboTemplateIcon
            // 
            this.tscboTemplateIcon.Alignment = ToolStripItemAlignment.Right;
            this.tscboTemplateIcon.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscboTemplateIcon.Name = "tscboTemplateIcon";
            resources.ApplyResources(this.tscboTemplateIcon, "tscboTemplateIcon");
            this.tscboTemplateIcon.SelectedIndexChanged += new EventHandler(this.tscboTemplateIcon_SelectedIndexChanged);
            // 
            // tslblIconTemplate
            // 
            this.tslblIconTemplate.Alignment = ToolStripItemAlignment.Right;
            this.tslblIconTemplate.Name = "tslblIconTemplate";
            resources.ApplyResources(this.tslblIconTemplate, "tslblIconTemplate");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnEditSynopsis
            // 
            this.tsbtnEditSynopsis.Alignment = ToolStripItemAlignment.Right;
            this.tsbtnEditSynopsis.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtnEditSynopsis.Image = Resources.mnuEdit32;
            resources.ApplyResources(this.tsbtnEditSynopsis, "tsbtnEditSynopsis");
            this.tsbtnEditSynopsis.Name = "tsbtnEditSynopsis";
            this.tsbtnEditSynopsis.Click += new EventHandler(this.tsbtnEditSynopsis_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripButtonEditDuneFolder
            // 
            this.toolStripButtonEditDuneFolder.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonEditDuneFolder.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonEditDuneFolder, "toolStripButtonEditDuneFolder");
            this.toolStripButtonEditDuneFolder.Name = "toolStripButtonEditDuneFolder";
            this.toolStripButtonEditDuneFolder.Click += new EventHandler(this.toolStripButtonEditDuneFolder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            resources.ApplyResources(this.toolStripComboBox2, "toolStripComboBox2");
            // 
            // bkgWorkerGetMovieInfo
            // 
            this.bkgWorkerGetMovieInfo.WorkerReportsProgress = true;
            this.bkgWorkerGetMovieInfo.WorkerSupportsCancellation = true;
            this.bkgWorkerGetMovieInfo.DoWork += new DoWorkEventHandler(this.bkgWorkerGetMovieInfo_DoWork);
            this.bkgWorkerGetMovieInfo.ProgressChanged += new ProgressChangedEventHandler(this.bkgWorkerGetMovieInfo_ProgressChanged);
            this.bkgWorkerGetMovieInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bkgWorkerGetMovieInfo_RunWorkerCompleted);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // FrmMain
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.staStrip);
            this.Controls.Add(this.mnuStrip);
            this.MainMenuStrip = this.mnuStrip;
            this.Name = "FrmMain";
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.DragDrop += new DragEventHandler(this.frmMain_DragDrop);
            this.DragOver += new DragEventHandler(this.frmMain_DragOver);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripTreeView.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.picSynopsis)).EndInit();
            this.contextMenuStripSynopsis.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.contextMenuStripIcon.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.mnuStrip.ResumeLayout(false);
            this.mnuStrip.PerformLayout();
            this.staStrip.ResumeLayout(false);
            this.staStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components;
        /// <summary>
        /// Also passed to the auto-generation wizard, along with the templates and the provider
        /// list.
        /// </summary>
        private ImageList imageListTreeview;
        private FolderBrowserDialog fldBrowserDialog;
        private MenuStrip mnuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newScanToolStripMenuItem;
        private StatusStrip staStrip;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripProgressBar tStripProgressBar;
        private ToolStripStatusLabel tStripStatusLabel;
        /// <summary>
        /// Set in InitializeComponent to report progress and accept cancellation. Each report moves
        /// the status bar by one step.
        /// </summary>
        private BackgroundWorker bkgWorkerSearchMovie;
        private ToolStrip toolStrip1;
        private SplitContainer splitContainer1;
        private TreeView treeViewMovie;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox toolStripComboBox2;
        private PictureBox picSynopsis;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox picIcon;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnAddIcon;
        private ToolStripMenuItem fileToolStripMenuItem1;
        private ToolStripMenuItem newScanToolStripMenuItem1;
        private ToolStripMenuItem refreshToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem editToolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripButton tsbtnNewScan;
        private ToolStripButton tsbtnRefreshScan;
        private ToolStripLabel tslblIconTemplate;
        /// <summary>
        /// Entries are icon template names, with None always first as LoadTemplates adds it.
        /// </summary>
        private ToolStripComboBox tscboTemplateIcon;
        private ToolStripLabel tslblSynopsisLabel;
        private ToolStripComboBox tscboTemplateSynopsis;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem parametersToolStripMenuItem1;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btnAddSynopsisImage;
        private Button btnAddSynopsisText;
        private Button btnAddSynopsisBackground;
        private Button btnAddSynopsisAll;
        private ToolTip toolTip1;
        private ToolStripButton tsbtnSave;
        private ToolStripMenuItem documentationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem saveImagesToolStripMenuItem;
        private ToolStripButton tsbtnEditSynopsis;
        /// <summary>
        /// Its Visible flag is the unsaved-changes marker. SaveImages reads it, and each handler
        /// that alters a part sets it.
        /// </summary>
        private ToolStripStatusLabel tStripModifiedLabel;
        private Button btnAddAll;
        private ContextMenuStrip contextMenuStripIcon;
        private ToolStripMenuItem copyImageWithTemplateToolStripMenuItem;
        private ToolStripMenuItem copyImageWithoutTemplateToolStripMenuItem;
        private ContextMenuStrip contextMenuStripSynopsis;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem pasteImageToolStripMenuItem;
        private ToolStripMenuItem copyPosterImageToolStripMenuItem;
        private ToolStripMenuItem copyBackgroundImageToolStripMenuItem;
        private ToolStripMenuItem copySynopsisImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem pasteImageAsPosterToolStripMenuItem;
        private ToolStripMenuItem pasteImageAsBackgroundToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// Single selection with full-row select. Each item's Tag is the matching search result.
        /// </summary>
        private ListView lstMovies;
        private ColumnHeader colName;
        private ColumnHeader colProvider;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblSearch;
        private ContextMenuStrip contextMenuStripTreeView;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem saveDuneMediaToolStripMenuItem;
        private ToolStripMenuItem editDuneFolderFileToolStripMenuItem;
        private ToolStripMenuItem iconTemplatesToolStripMenuItem;
        private ToolStripMenuItem synopsisTemplatesToolStripMenuItem;
        private ToolStripMenuItem providersToolStripMenuItem;
        private ToolStripMenuItem iconToolStripMenuItem;
        private ToolStripMenuItem copyImageWithTemplateToolStripMenuItem1;
        private ToolStripMenuItem copyImageWithoutTemplateToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem pasteImageToolStripMenuItem1;
        private ToolStripMenuItem synopsisToolStripMenuItem;
        private ToolStripMenuItem synopsisEditToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem copyPosterImageToolStripMenuItem1;
        private ToolStripMenuItem copyBackgroundImageToolStripMenuItem1;
        private ToolStripMenuItem copySynopsisImageToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem pasteImageAsPosterToolStripMenuItem1;
        private ToolStripMenuItem pasteImageAsBackgroundToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem removePosterImageToolStripMenuItem;
        private ToolStripMenuItem removeBackgroundImageToolStripMenuItem;
        private ToolStripMenuItem removePosterImageToolStripMenuItem1;
        private ToolStripMenuItem removeBackgroundImageToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem frenchToolStripMenuItem;
        private ToolStripMenuItem openInExplorerToolStripMenuItem;
        private ToolStripMenuItem autoGenerationWizardToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem germanToolStripMenuItem;
        private ToolStripMenuItem dutchToolStripMenuItem;
        private ToolStripMenuItem italianToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem templateMassiveUpdateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        /// <summary>
        /// Fills the _tmp* cache for the selected search result. Readers wait for it through IsBusy
        /// loops.
        /// </summary>
        private BackgroundWorker bkgWorkerGetMovieInfo;
        private ToolStripMenuItem spanishToolStripMenuItem;
        private ToolStripMenuItem visitObmeRixToolStripMenuItem;
        private ToolStripButton toolStripButtonVisitRALVATO;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton toolStripButtonEditDuneFolder;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem loadImageAsPosterToolStripMenuItem;
        private ToolStripMenuItem loadImageAsBackgroundToolStripMenuItem;
        private ToolStripMenuItem loadImageToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel7;
        private TextBox tbxFindMovie;
        private Button btnFindMovie;
        private CheckBox checkBoxTv;
        private CheckBox checkBoxMovie;
    }
}
