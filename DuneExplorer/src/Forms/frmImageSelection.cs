/*
 * Shows the images of one selection type from a movie-info source as 300x300 thumbnails and lets
 * the user pick one by double-clicking it. The constructor starts a BackgroundWorker that fetches
 * each image off the UI thread and passes it through ProgressChanged, which builds the PictureBox
 * on the UI thread and advances the status bar. A double-click stores the image and hides the form
 * with OK, while closing without a pick or finishing with no thumbnails sets Cancel. Callers read
 * ImgSelection after an OK result and release the form through DisposeProperly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dune_Explorer.Class;

namespace Dune_Explorer.Forms
{
    public partial class frmImageSelection : Form
    {
        private readonly ImageSelectionType _selectionType;
        private readonly IMovieInfo _movieInfo;

        private Image _imgSelection;
        private bool _blnImageSelected;

        /// <summary>
        /// Each read draws the picked image pixel for pixel into a new Bitmap, so the caller owns a
        /// separate bitmap to dispose, independent of the thumbnail; it needs a prior pick, since a
        /// null _imgSelection makes the Width access throw.
        /// </summary>
        public Image ImgSelection
        {
            get
            {
                var bm = new Bitmap(_imgSelection.Width, _imgSelection.Height);
                using (var grp = Graphics.FromImage(bm))
                {
                    grp.DrawImage(_imgSelection, new Rectangle(0, 0, _imgSelection.Width, _imgSelection.Height), 0, 0, _imgSelection.Width, _imgSelection.Height, GraphicsUnit.Pixel);
                }

                return bm;
            }
        }

        public frmImageSelection(ImageSelectionType selType, IMovieInfo movieInfo, string strFormLabel)
        {
            InitializeComponent();

            _selectionType = selType;
            _movieInfo = movieInfo;
            Text = strFormLabel;

            LoadImages();
        }
        
        /// <summary>
        /// BackgroundWorker delivers its completion through the UI message queue, so IsBusy only
        /// clears once DoEvents lets that message run; waiting without pumping would never see it
        /// drop.
        /// </summary>
        public void DisposeProperly()
        {
            if (bkgWorkerLoadImages.IsBusy)
            {
                bkgWorkerLoadImages.CancelAsync();
                while (bkgWorkerLoadImages.IsBusy)
                    Application.DoEvents();
            }

            Dispose();
        }

        private void LoadImages()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(LoadImages), null);
            

            // Steps come only from images that were reported, so images that fail to load leave
            // the bar short of Maximum.
            tStripProgressBarLoading.Maximum = _movieInfo.GetImageCount(_selectionType);
            tStripProgressBarLoading.Minimum = 0;
            tStripProgressBarLoading.Step = 1;

            tStripProgressBarLoading.Visible = true;
            tStripStatusLabelLoading.Visible = true;

            bkgWorkerLoadImages.RunWorkerAsync();
        }

        private void bkgWorkerLoadImages_DoWork(object sender, DoWorkEventArgs e)
        {
            for (var i = 0; i < _movieInfo.GetImageCount(_selectionType); i++)
            {
                // Cancelling skips the remaining fetches but lets the loop run out: with 10 images
                // and a cancel at index 4, indexes 4 to 9 fetch nothing.
                if (bkgWorkerLoadImages.CancellationPending) continue;

                Image imgTemp = null;

                // A failing GetImage is swallowed, so that index simply gets no thumbnail.
                try
                {
                    imgTemp = _movieInfo.GetImage(_selectionType, i);
                }
                catch (Exception)
                { }
                
                // Each picture goes with its own report: the handler runs later on the UI thread.
                if (imgTemp != null)
                    bkgWorkerLoadImages.ReportProgress(i, imgTemp);
            }
        }

        private void bkgWorkerLoadImages_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the image index rather than a percentage, giving names
            // such as "PicImage3" for index 3.
            if (e.UserState != null)
            {
                var pic = new PictureBox {Image = (Image)e.UserState,
                                            Height = 300,
                                            Width = 300,
                                            Name = "PicImage" + e.ProgressPercentage.ToString(),
                                            SizeMode = PictureBoxSizeMode.Zoom,
                                            BorderStyle = BorderStyle.FixedSingle};
                pic.DoubleClick += Picture_DoubleClick;

                flpImages.Controls.Add(pic);
            }

            tStripProgressBarLoading.PerformStep();
        }

        private void bkgWorkerLoadImages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tStripProgressBarLoading.Visible = false;
            tStripStatusLabelLoading.Visible = false;

            // With at least one thumbnail the form stays open for a pick; otherwise it ends itself
            // as Cancel.
            if (flpImages.Controls.Count != 0) return;

            _imgSelection = null;
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        #region FormEvents
        
        /// <summary>
        /// Resetting on each showing keeps an earlier pick from counting as a new one.
        /// </summary>
        private void frmImageSelection_Shown(object sender, EventArgs e)
        {
            _blnImageSelected = false;
        }

        private void Picture_DoubleClick(object sender, EventArgs e)
        {
            _blnImageSelected = true;
            // The thumbnail's own Image is kept here; ImgSelection makes the copy handed out.
            _imgSelection = ((PictureBox)sender).Image;

            DialogResult = DialogResult.OK;
            Hide();
        }

        private void frmImageSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a pick, closing keeps the OK result already set.
            if (_blnImageSelected) return;

            // Closing without a pick goes ahead: a modal form is only hidden, so it stays alive
            // for the caller to read Cancel and later release it through DisposeProperly.
            _imgSelection = null;

            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
