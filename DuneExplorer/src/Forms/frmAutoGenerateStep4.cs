/*
 * Runs the final step of the synopsis auto-generation wizard. It reads the choices made in steps 1
 * to 3, then scans the chosen folder tree on a thread-pool thread. For each leaf movie folder that
 * has no icon or background yet, it searches the configured providers and writes a templated icon,
 * a composite background image and optionally the raw images and synopsis XML. Every control
 * update from the worker goes through methods that re-invoke themselves on the UI thread. When the
 * scan ends, it builds a tree view of the result, generates the Dune folder grids and moves the
 * wizard to step 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Dune_Explorer.Class;
using Dune_Explorer.Properties;
using Dune_Explorer.Tools;
using TSWizards;
using Synopsis = Dune_Explorer.Class.Synopsis;

namespace Dune_Explorer.Forms
{
    /// <summary>
    ///     Step4 of the wizard to auto generate synopsis
    /// </summary>
    public class frmAutoGenerateStep4 : BaseStep
    {
        #region Delegates

        /// <summary>
        /// Marshals SetProgressBar onto the UI thread when it is called from the worker.
        /// </summary>
        private delegate void IntDelegate(int num);

        private delegate void MovieFolderDelegate(
            MovieFolder mviFolder);

        /// <summary>
        /// Marshals UpdateDuneFolders onto the UI thread.
        /// </summary>
        private delegate void MovieTreeDelegate(
            MovieTree mviTree);

        /// <summary>
        /// Marshals UpdateCurrentAction onto the UI thread.
        /// </summary>
        private delegate void StringDelegate(string str);

        #endregion

        #region Fields (17) 

        /// <summary>
        /// Holds the localized message strings. They are looked up with the calling thread's UI
        /// culture, which DoWork sets on the worker.
        /// </summary>
        private readonly ResourceManager _resources;
        /// <summary>
        /// The fields from here through _templateSynopsis are copied from steps 1–3 when this step
        /// is shown. They must all be set before DoWork starts, because the worker reads them
        /// without locking.
        /// </summary>
        private bool _blnIgnoreParenthesis;
        private bool _blnIsIcon300;
        private bool _blnSaveSynoInfo;
        /// <summary>
        /// Provider names from step 1. Each lookup below builds providers from this list and keeps
        /// the first one whose Name matches the wanted provider, ignoring case.
        /// </summary>
        private List<string> _colProviders;
        /// <summary>
        /// Supplies the tree view's images. Index 0 is used for folder nodes and index 1 for
        /// movie-file nodes.
        /// </summary>
        private ImageList _imageListTreeview;
        private string _strBackgroundProvider;
        private string _strDefaultFolder;
        private string _strIconFormat;
        private string _strIconTemplate;
        private string _strImageFormat;
        private string _strPlotProvider;
        private string _strPosterProvider;
        private string _strSynopsisTemplate;
        private IconTemplate _templateIcon;
        private TemplateSynopsis _templateSynopsis;
        private IContainer components;

        #endregion

        #region Constructors (1) 

        /// <summary>
        ///     Constructor
        /// </summary>
        public frmAutoGenerateStep4()
        {
            InitializeComponent();
            _resources = new ResourceManager("Dune_Explorer.Forms.Messages", Assembly.GetExecutingAssembly());
        }

        #endregion

        #region Methods (12) 

        // Private Methods (11) 

        private void AddContentToTreeNode(IEnumerable<MovieFolder> mviFlds,
                                          TreeNode node)
        {
            foreach (MovieFolder mviFld in mviFlds)
            {
                // The two flags record whether the folder already has an icon and a background.
                // Together they choose the node colour below.
                bool blnIsIcon = false;
                bool blnIsBackground = false;

                if (!String.IsNullOrEmpty(mviFld.IconFilename))
                {
                    blnIsIcon = true;
                }
                if (!String.IsNullOrEmpty(mviFld.BackgroundFilename))
                {
                    blnIsBackground = true;
                }

                // The node text is only the last path segment. For example, a path ending in
                // "Movies\Alien" gives "Alien".
                TreeNode tn = node.Nodes.Add(new DirectoryInfo(mviFld.Path).Name);
                // The parent is expanded, while each folder node is collapsed after its files are
                // added. This leaves one level of folders visible with their file lists folded.
                node.Expand();

                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                tn.ImageIndex = 0;
                tn.SelectedImageIndex = 0;

                // Blue means both icon and background exist, and green means only an icon. Red
                // covers every other case, including a folder with only a background.
                if (blnIsIcon && blnIsBackground)
                {
                    tn.ForeColor = Color.Blue;
                }
                else if (blnIsIcon)
                {
                    tn.ForeColor = Color.Green;
                }
                else
                {
                    tn.ForeColor = Color.Red;
                }

                foreach (MovieFile f in mviFld.Movies)
                {
                    var tnFilename = new TreeNode(f.FileName)
                                         {
                                             ImageIndex = 1,
                                             SelectedImageIndex = 1
                                         };
                    tn.Nodes.Add(tnFilename);

                    tn.Collapse();
                }

                if (mviFld.SubFolders != null)
                {
                    // Recursion ends at folders whose SubFolders is null.
                    AddContentToTreeNode(mviFld.SubFolders, tn);
                }
            }
        }

        /// <summary>
        /// Runs on the pool thread started by the ShowStep handler. It never touches controls
        /// directly, only through the Invoke-guarded helpers, so their calls run in order on the UI
        /// thread.
        /// </summary>
        private void DoWork()
        {
            // A pool thread does not carry the user's chosen language, so it is set here. Resource
            // lookups on this thread then return messages in that language.
            Thread.CurrentThread.CurrentUICulture =
                new CultureInfo(Settings.Default.UserLanguage);
            UpdateCurrentAction(_resources.GetString("msgInfoAutoPreparing"));
            var mTree = new MovieTree(_strDefaultFolder);
            // The progress bar maximum is the folder count. RecursiveTreatment advances the bar
            // once per folder it visits, so with e.g. 40 folders the bar fills after 40 calls.
            int nbItems = mTree.CountFolders();
            SetProgressBar(nbItems);
            foreach (MovieFolder fld in mTree.RootFolders)
            {
                RecursiveTreatment(fld);
            }
            UpdateCurrentAction(_resources.GetString("msgInfoAutoUpdateDuneFolder"));
            // Runs only after every folder has been processed, so the tree view reflects the files
            // just written.
            UpdateDuneFolders(mTree);
        }

        /// <summary>
        /// Gathers every setting from the earlier steps, then starts the background work. Steps 1–3
        /// must be registered under these exact names, because a missing step leaves a null that is
        /// dereferenced here.
        /// </summary>
        private void frmAutoGenerateStep4_ShowStep(object sender, ShowStepEventArgs e)
        {
	        var step1 =
                Wizard.GetStep("frmAutoGenerateStep1") as
                frmAutoGenerateStep1;
            var step2 =
                Wizard.GetStep("frmAutoGenerateStep2") as
                frmAutoGenerateStep2;
            var step3 =
                Wizard.GetStep("frmAutoGenerateStep3") as
                frmAutoGenerateStep3;

            // Step 1 supplies the template engines, the provider list and the tree images. Step 2
            // supplies the provider names and the root folder. Step 3 supplies template names,
            // options and output formats.
            _templateIcon = step1.TemplateIcon;
            _templateSynopsis = step1.TemplateSynopsis;
            _colProviders = step1.Providers;
            _imageListTreeview = step1.ImageListTreeview;
            _strPosterProvider = step2.PosterProvider;
            _strPlotProvider = step2.PlotProvider;
            _strBackgroundProvider = step2.BackgroundProvider;
            _strDefaultFolder = step2.Folder;
            _strIconTemplate = step3.TemplateIcon;
            _strSynopsisTemplate = step3.TemplateSynopsis;
            _blnIsIcon300 = step3.IsIcon300;
            _blnIgnoreParenthesis = step3.IgnoreParenthesis;
            _blnSaveSynoInfo = step3.SaveSynopsisInfo;
            _strImageFormat = step3.Imageformat;
            _strIconFormat = step3.Iconformat;

            // DoWork is wrapped in a MethodInvoker so it can be started asynchronously and later
            // ended by GenerationFinished through the delegate passed as state.
            MethodInvoker work = DoWork;
            // BeginInvoke on the delegate runs DoWork on a pool thread and leaves the wizard
            // responsive. GenerationFinished is called back on that same pool thread, with the
            // delegate to end.
            work.BeginInvoke(GenerationFinished, work);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Completion callback of the background work. When it arrives on the pool thread it
        /// re-invokes itself on the UI thread, so the error display and the wizard navigation run
        /// there.
        /// </summary>
        private void GenerationFinished(IAsyncResult result)
        {
	        if (InvokeRequired)
            {
                // Invoke blocks the pool thread until the UI-thread call returns. The result
                // object is passed through unchanged, so EndInvoke can be called on it.
                Invoke(new AsyncCallback(GenerationFinished), result);
                return;
            }
            // An error of the generation is shown, and the wizard stays on this step.
            try
            {
                ((MethodInvoker)result.AsyncState).EndInvoke(result);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleError(ex);
                return;
            }
            // Reached only when DoWork completed without throwing. Setting NextStep before
            // MoveNext makes the wizard go to step 5.
            NextStep = "frmAutoGenerateStep5";
            Wizard.MoveNext();
        }

        /// <summary>
        ///     Method to store tree information in TreeView
        /// </summary>
        private TreeView GetTreeview(MovieTree mviTree)
        {
            // Builds a tree view that is never shown. It only carries the folder structure to
            // DuneFolder.GenererDuneFolders.
            var tv = new TreeView
                         {
                             HideSelection = false,
                             ImageList = _imageListTreeview,
                             PathSeparator = Path.DirectorySeparatorChar.ToString(),
                             // Nodes without a colour of their own are the movie files that
                             // GenererDuneFolders counts; Mono hands them the view's colour.
                             ForeColor = Color.Black
                         };
            // The root node drops one trailing separator. For example, "D:\Movies\" becomes
            // "D:\Movies", while "D:\Movies" is kept as is.
            string strRootName =
                new String(Path.DirectorySeparatorChar, 1);
            TreeNode node =
                tv.Nodes.Add(mviTree.RootPath.EndsWith(strRootName)
                                 ?
                                     mviTree.RootPath.Substring(0, mviTree.RootPath.Length - 1)
                                 : mviTree.RootPath);

            AddContentToTreeNode(mviTree.RootFolders, node);
            return tv;
        }

        /// <summary>
        /// Designer layout. The progress bar's Step of 1 makes each PerformStep count one folder,
        /// and the ShowStep handler is wired here to start the generation.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoGenerateStep4));
            this.progressBarScan = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCurrentAction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            // 
            // progressBarScan
            // 
            resources.ApplyResources(this.progressBarScan, "progressBarScan");
            this.progressBarScan.Name = "progressBarScan";
            this.progressBarScan.Step = 1;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblCurrentAction
            // 
            resources.ApplyResources(this.lblCurrentAction, "lblCurrentAction");
            this.lblCurrentAction.Name = "lblCurrentAction";
            // 
            // frmAutoGenerateStep4
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBarScan);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCurrentAction);
            this.Name = "frmAutoGenerateStep4";
            this.StepDescription = "";
            this.ShowStep += new TSWizards.ShowStepEventHandler(this.frmAutoGenerateStep4_ShowStep);
            this.Controls.SetChildIndex(this.lblCurrentAction, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.progressBarScan, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Processes one folder and then its subfolders depth-first. The progress bar advances for
        /// every folder, but only leaf folders with neither an icon nor a background get providers
        /// queried and files written.
        /// </summary>
        private void RecursiveTreatment(
            MovieFolder mviFolder)
        {
            UpdateCurrentAction(_resources.GetString("msgInfoAutoScanningFolder") + mviFolder.Path);
            UpdateProgressBar();

            // Folders that have subfolders, or that already have an icon or background, are
            // skipped here but still recursed into below.
            if (String.IsNullOrEmpty(mviFolder.IconFilename) &&
                String.IsNullOrEmpty(mviFolder.BackgroundFilename) &&
                mviFolder.SubFolders == null)
            {
                var di = new DirectoryInfo(mviFolder.Path);
                Image icon = null;
                Image background = null;
                Synopsis synopsis = null;
                IMovieInfo movieInfo;
                // Cleared when the poster or plot step fails, which stops the later plot and
                // background lookups for this folder.
                bool blnGenerateFile = true;
                string strToSearch;

                // With the ignore-parenthesis option, the text from the character before the first
                // "(" through the last ")" is removed. For example, "Alien (1979)" gives "Alien",
                // and "(1979) Alien" gives " Alien" because Math.Max keeps the start at 0.
                if (di.Name.Contains("(") && di.Name.Contains(")") &&
                    _blnIgnoreParenthesis)
                {
                    strToSearch = di.Name.Substring(0, Math.Max(0, di.Name.IndexOf("(") - 1)) + di.Name.Substring(di.Name.LastIndexOf(")") + 1);
                }
                else
                {
                    strToSearch = di.Name;
                }

                //  Clean up search string
                strToSearch = strToSearch.Replace("_", " ");
                strToSearch = strToSearch.Replace("'", " ");

                // The poster lookup uses the only loop here that tolerates a null provider from
                // the factory. If no name matches, selectedProvider stays null and the poster
                // search is skipped.
                IMovieProvider selectedProvider = null;
                foreach (string strProvider in _colProviders)
                {
                    IMovieProvider prov =
                        MovieProviderFactory.Create(strProvider);
                    if (prov != null &&
                        prov.Name.Equals(_strPosterProvider,
                                         StringComparison.
                                             OrdinalIgnoreCase))
                    {
                        selectedProvider = prov;
                        break;
                    }
                }

                // The same language is passed to every GetMovieInfo call for this folder.
                string strLanguage = mUtils.SearchLanguage;

                if (selectedProvider != null)
                {
                    // The search is lowercased and covers both movies and TV. Only the first
                    // result is used.
                    List<IMovieInfoSearchResult> colResults =
                        selectedProvider.Search(
                            strToSearch.ToLower(),
                            SearchType.Movie | SearchType.Tv);
                    if (colResults != null)
                    {
                        if (colResults.Count > 0)
                        {
                            try
                            {
                                // If anything from this call through saving the templated icon
                                // throws, an error box is shown and blnGenerateFile is cleared.
                                // The plot and background lookups are then skipped, but an icon
                                // already fetched is still used for the composite below.
                                movieInfo =
                                    colResults[0].GetMovieInfo(
                                        strLanguage);

                                // With no poster images, icon stays null and no icon file is
                                // written.
                                if (movieInfo.GetImageCount(ImageSelectionType.Poster) > 0)
                                {
                                    icon =
                                        movieInfo.GetImage(
                                            ImageSelectionType.Poster, 0);

                                    if (icon != null)
                                    {
                                        Image img =
                                            _templateIcon.ApplyTemplate(icon,
                                                                        _strIconTemplate,
                                                                        null);
                                        // The templated poster is written into the movie folder as
                                        // ".Icon." plus the chosen icon format. For example, a format
                                        // of "jpg" gives ".Icon.jpg". The quality setting is
                                        // passed along with it.
                                        ImageTools.SaveImage(img,
                                                             Path.Combine(
                                                                 di.FullName,
                                                                 ".Icon." +
                                                                 _strIconFormat),
                                                             Settings.Default.
                                                                 JpgImageQuality);
                                        // Only the templated copy is disposed here. The raw poster
                                        // stays alive for the composite and the optional PNG
                                        // copies, and is disposed at the end.
                                        img.Dispose();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(_resources.GetString("msgErrorSavingIcon") + "\n" +
                                                di.FullName + "\n\n" +
                                                ex.Message + "\n\n" +
                                                _resources.GetString("msgErrorPile") + "\n" +
                                                ex.StackTrace);
                                blnGenerateFile = false;
                            }

                        }
                    }
                }

                // Picks the plot provider by name from the same list. If no name matches,
                // selectedProvider keeps whatever the poster lookup left in it.
                foreach (string strProvider in _colProviders)
                {
                    IMovieProvider prov =
                        MovieProviderFactory.Create(strProvider);
                    if (prov.Name.Equals(_strPlotProvider,
                                         StringComparison.OrdinalIgnoreCase))
                    {
                        selectedProvider = prov;
                        break;
                    }
                }

                if (selectedProvider != null)
                {
                    // The search runs again with the same query, against the plot provider.
                    List<IMovieInfoSearchResult> colResults =
                        selectedProvider.Search(
                            strToSearch.ToLower(),
                            SearchType.Movie | SearchType.Tv);
                    if (colResults != null)
                    {
                        if (colResults.Count > 0)
                        {
                            if (blnGenerateFile)
                            {
                                try
                                {
                                    movieInfo =
                                        colResults[0].GetMovieInfo(
                                            strLanguage);
                                    // The synopsis object is created even when movieInfo is null.
                                    // In that case an empty synopsis still triggers the composite
                                    // image below.
                                    synopsis = new Synopsis();

                                    if (movieInfo != null)
                                    {
                                        synopsis.Title = movieInfo.Title;
                                        synopsis.Year = movieInfo.Year;
                                        synopsis.Plot = movieInfo.Plot;
                                        synopsis.Duration =
                                            movieInfo.Runtime;
                                        // Actors, directors and genres are lists joined into
                                        // single strings by CombineText.
                                        synopsis.Cast =
                                            movieInfo.Actors.CombineText();
                                        synopsis.Director =
                                            movieInfo.Directors.CombineText();
                                        synopsis.Genres =
                                            movieInfo.Genres.CombineText();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(_resources.GetString("msgErrorSavingSynopsis") + "\n" +
                                                    di.FullName + "\n\n" +
                                                    ex.Message + "\n\n" +
                                                    _resources.GetString("msgErrorPile") + "\n" +
                                                    ex.StackTrace);
                                    blnGenerateFile = false;
                                }
                            }
                        }
                    }
                }

                // Picks the background provider the same way as the plot lookup.
                foreach (string strProvider in _colProviders)
                {
                    IMovieProvider prov =
                        MovieProviderFactory.Create(strProvider);
                    if (prov.Name.Equals(_strBackgroundProvider,
                                         StringComparison.OrdinalIgnoreCase))
                    {
                        selectedProvider = prov;
                        break;
                    }
                }

                if (selectedProvider != null)
                {
                    List<IMovieInfoSearchResult> colResults =
                        selectedProvider.Search(
                            strToSearch.ToLower(),
                            SearchType.Movie | SearchType.Tv);
                    if (colResults != null)
                    {
                        if (colResults.Count > 0)
                        {
                            if (blnGenerateFile)
                            {
                                try
                                {
                                    // Only the first background image is taken. A failure here
                                    // shows an error but does not clear blnGenerateFile.
                                    movieInfo =
                                        colResults[0].GetMovieInfo(
                                            strLanguage);

                                    if (
                                        movieInfo.GetImageCount(
                                            ImageSelectionType.Background) > 0)
                                    {
                                        background =
                                            movieInfo.GetImage(
                                                ImageSelectionType.Background,
                                                0);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(
                                        _resources.GetString("msgErrorSavingBackground") +
                                        "\n" +
                                        di.FullName + "\n\n" +
                                        ex.Message + "\n\n" +
                                        _resources.GetString("msgErrorPile") +
                                        "\n" +
                                        ex.StackTrace);
                                }
                            }
                        }
                    }
                }

                // The composite is built when at least one of icon, background or synopsis was
                // obtained. The icon and background are cast to Bitmap for the template, and the
                // result is saved as ".Background." plus the chosen image format, e.g.
                // ".Background.jpg".
                if ((icon != null || background != null || synopsis != null))
                {
                    try
                    {
                        Image img =
                            _templateSynopsis.ApplyTemplate(
                                _strSynopsisTemplate, (Bitmap)icon,
                                (Bitmap)background, synopsis);
                        ImageTools.SaveImage(img,
                                             Path.Combine(di.FullName,
                                                          ".Background." +
                                                          _strImageFormat),
                                             Settings.Default.
                                                 JpgImageQuality);
                        img.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                            _resources.GetString("msgErrorSavingBackground") +
                            "\n" +
                            di.FullName + "\n\n" +
                            ex.Message + "\n\n" +
                            _resources.GetString("msgErrorPile") +
                            "\n" +
                            ex.StackTrace);
                        blnGenerateFile = false;
                    }

                    // The optional copies are written as PNG whatever the chosen formats are. The
                    // poster is saved under both the icon and the poster file names from the
                    // settings, and failures writing these images are ignored.
                    if (_blnSaveSynoInfo)
                    {
                        if (icon != null)
                        {
                            try
                            {
                                icon.Save(
                                    Path.Combine(di.FullName,
                                                 Settings.Default.IconFile),
                                    ImageFormat.Png);
                                icon.Save(
                                    Path.Combine(di.FullName,
                                                 Settings.Default.PosterFile),
                                    ImageFormat.Png);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        if (background != null)
                        {
                            try
                            {
                                background.Save(
                                    Path.Combine(di.FullName,
                                                 Settings.Default.
                                                     BackgroundFile),
                                    ImageFormat.Png);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        if (synopsis != null)
                        {
                            // The synopsis XML also records which templates were used, next to the
                            // movie data.
                            synopsis.SynopsisTemplate = _strSynopsisTemplate;
                            synopsis.IconTemplate = _strIconTemplate;

                            synopsis.SaveXml(
                                Path.Combine(di.FullName,
                                             Settings.Default.SynopsisFile));
                        }
                    }
                }
                // Disposed whether or not anything was saved.
                if (icon != null)
                    icon.Dispose();
                if (background != null)
                    background.Dispose();
            }

            // Recursion covers every folder, including ones skipped above, so each is counted once
            // against the progress bar maximum.
            if (mviFolder.SubFolders != null)
            {
                foreach (MovieFolder fld in mviFolder.SubFolders)
                {
                    RecursiveTreatment(fld);
                }
            }
        }

        /// <summary>
        /// Resets the bar to 0 with the given maximum, re-invoking itself on the UI thread when
        /// called from the worker.
        /// </summary>
        private void SetProgressBar(int items)
        {
	        if (InvokeRequired)
            {
                Invoke(new IntDelegate(SetProgressBar), new object[] { items });
                return;
            }

            progressBarScan.Maximum = items;
            progressBarScan.Value = 0;
        }

        /// <summary>
        /// Shows the current status text, re-invoking itself on the UI thread when called from the
        /// worker.
        /// </summary>
        private void UpdateCurrentAction(string item)
        {
	        if (InvokeRequired)
            {
                Invoke(new StringDelegate(UpdateCurrentAction), new object[] { item });
                return;
            }
            lblCurrentAction.Text = item;
        }

        private void UpdateDuneFolders(MovieTree mviTree)
        {
            // The tree view is built on the UI thread, like every other control of this step.
            if (InvokeRequired)
            {
                Invoke(new MovieTreeDelegate(UpdateDuneFolders), new object[] { mviTree });
                return;
            }
            // GenererDuneFolders starts from the tree's single root node, the scan root.
            TreeView tv = GetTreeview(mviTree);

            int cols, rows;

            // The grid's columns and rows come in pairs chosen by the icon-300 option from step 3,
            // and both are passed by reference to GenererDuneFolders.
            if (_blnIsIcon300)
            {
                // These pairs are the only grid sizes used: 5 columns by 2 rows with the icon-300
                // option, otherwise 6 by 3.
                cols = 5;
                rows = 2;
            }
            else
            {
                cols = 6;
                rows = 3;
            }

            DuneFolder.GenererDuneFolders(tv.Nodes[0], ref cols,
                                          ref rows);
        }

        /// <summary>
        /// Advances the bar by its Step of 1, re-invoking itself on the UI thread when called from
        /// the worker.
        /// </summary>
        private void UpdateProgressBar()
        {
	        if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateProgressBar));
                return;
            }
            progressBarScan.PerformStep();
        }

        #endregion
        /// <summary>
        /// Its maximum is the folder count set by SetProgressBar.
        /// </summary>
        private ProgressBar progressBarScan;
        private Label label1;
        /// <summary>
        /// Shows the status text written by UpdateCurrentAction.
        /// </summary>
        private Label lblCurrentAction;
    }
}
