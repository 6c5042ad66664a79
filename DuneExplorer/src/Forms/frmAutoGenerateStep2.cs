/*
 * Second wizard step that collects the folder to process and the providers for posters, plots and
 * backgrounds. Each time ShowStep fires, it copies the root folder from step one and, on the first
 * showing only, fills the three combos from step one's provider list according to what each
 * provider supports. It then reselects the choices saved in user settings. Validation blocks
 * moving on until a folder and all three providers are chosen; otherwise it saves the choices so
 * the next showing restores them.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using TSWizards;

namespace Dune_Explorer.Forms
{
  /// <summary>
  /// The user defines the settings needed to process the folders.
  /// The folder and the providers for posters, plots and backgrounds.
  /// </summary>
  public partial class frmAutoGenerateStep2:BaseStep
  {
    readonly ResourceManager _resources;

    #region ReadOnly Properties

    public string Folder
    {
      get { return tbxFolder.Text; }
    }

    /// <summary>
    /// Requires a selected poster provider, because SelectedItem is dereferenced without a check;
    /// ValidateStep guarantees one once it has passed.
    /// </summary>
    public string PosterProvider
    {
      get { return cboPosterProvider.SelectedItem.ToString(); }
    }

    public string PlotProvider
    {
      get { return cboPlotProvider.SelectedItem.ToString(); }
    }

    public string BackgroundProvider
    {
      get { return cboBackgroundProvider.SelectedItem.ToString(); }
    }
    #endregion

    #region Constructor
    public frmAutoGenerateStep2()
    {
      InitializeComponent();
      // Supplies the localized error title and text shown by ValidateStep.
      _resources = new ResourceManager("Dune_Explorer.Forms.Messages",
                                      Assembly.GetExecutingAssembly());
    }
    #endregion

    #region Events
    private void frmAutoGenerateStep2_ValidateStep(object sender, CancelEventArgs e)
    {
      // All info must be set.
      if (String.IsNullOrEmpty(tbxFolder.Text) ||
          cboBackgroundProvider.SelectedItem == null ||
          cboPosterProvider.SelectedItem == null ||
          cboPlotProvider.SelectedItem==null)
      {
        System.Windows.Forms.MessageBox.Show(
          _resources.GetString("msgErrorAutoSelectFolderProvider"), 
          _resources.GetString("msgError"),
          System.Windows.Forms.MessageBoxButtons.OK, 
          System.Windows.Forms.MessageBoxIcon.Exclamation);
        // Cancelling keeps the wizard on this step, and nothing is saved to settings.
        e.Cancel = true;
      }
      else
      {
        Properties.Settings.Default.UserWizardPlotProvider = cboPlotProvider.SelectedItem.ToString();
        Properties.Settings.Default.UserWizardPosterProvider = cboPosterProvider.SelectedItem.ToString();
        Properties.Settings.Default.UserWizardBackgroundProvider = cboBackgroundProvider.SelectedItem.ToString();
        // Persisting here is what lets ShowStep reselect the same providers on a later run.
        Properties.Settings.Default.Save();
      }
    }
    private void frmAutoGenerateStep2_ShowStep(object sender, ShowStepEventArgs e)
    {
      // Take the root folder from the previous step.
      frmAutoGenerateStep1 previousStep = Wizard.GetStep("frmAutoGenerateStep1") as frmAutoGenerateStep1;
      // This overwrites whatever is in the box on every showing, including a folder picked with
      // Browse.
      tbxFolder.Text = previousStep.RootFolder;

      // Filling only when all three combos are empty keeps repeated showings from adding duplicate
      // names.
      if (cboBackgroundProvider.Items.Count == 0 &&
          cboPlotProvider.Items.Count == 0 &&
          cboPosterProvider.Items.Count == 0)
      {
        foreach (string strProvider in previousStep.Providers)
        {
          // Fill the combos with the movie providers that are able to deliver
          // backgrounds, covers and plots.
          Class.IMovieProvider provider = Class.MovieProviderFactory.Create(strProvider);
          if (provider != null)
          {
            if (provider.SupportsBackground)
              cboBackgroundProvider.Items.Add(provider.Name);
            // A provider qualifies for the plot combo if it supplies either the plot or the cast
            // and director.
            if (provider.SupportsCastAndDirector || provider.SupportsPlot)
              cboPlotProvider.Items.Add(provider.Name);
            if (provider.SupportsCover)
              cboPosterProvider.Items.Add(provider.Name);
          }
        }
      }

      // Restore the values used the last time.
      cboPosterProvider.SelectedItem = Properties.Settings.Default.UserWizardPosterProvider;
      cboPlotProvider.SelectedItem = Properties.Settings.Default.UserWizardPlotProvider;
      cboBackgroundProvider.SelectedItem = Properties.Settings.Default.UserWizardBackgroundProvider;
    }
    #endregion

    #region Functions
    private void btnBrowse_Click(object sender, EventArgs e)
    {
      // Cancelling the dialog leaves the current folder unchanged.
      if ( folderBrowserDialog1.ShowDialog()==System.Windows.Forms.DialogResult.OK)
      {
        tbxFolder.Text = folderBrowserDialog1.SelectedPath;
      }
    }
    #endregion
  }
}
