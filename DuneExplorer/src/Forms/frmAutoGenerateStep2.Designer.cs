namespace Dune_Explorer.Forms
{
  partial class frmAutoGenerateStep2
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Genere par le Concepteur de composants

    /// <summary> 
    /// Methode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette methode avec l'editeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoGenerateStep2));
      this.tbxFolder = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cboPosterProvider = new System.Windows.Forms.ComboBox();
      this.cboPlotProvider = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.cboBackgroundProvider = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.SuspendLayout();
      // 
      // Description
      // 
      resources.ApplyResources(this.Description, "Description");
      // 
      // tbxFolder
      // 
      resources.ApplyResources(this.tbxFolder, "tbxFolder");
      this.tbxFolder.Name = "tbxFolder";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // cboPosterProvider
      // 
      resources.ApplyResources(this.cboPosterProvider, "cboPosterProvider");
      this.cboPosterProvider.FormattingEnabled = true;
      this.cboPosterProvider.Name = "cboPosterProvider";
      // 
      // cboPlotProvider
      // 
      resources.ApplyResources(this.cboPlotProvider, "cboPlotProvider");
      this.cboPlotProvider.FormattingEnabled = true;
      this.cboPlotProvider.Name = "cboPlotProvider";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // cboBackgroundProvider
      // 
      resources.ApplyResources(this.cboBackgroundProvider, "cboBackgroundProvider");
      this.cboBackgroundProvider.FormattingEnabled = true;
      this.cboBackgroundProvider.Name = "cboBackgroundProvider";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // btnBrowse
      // 
      resources.ApplyResources(this.btnBrowse, "btnBrowse");
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // folderBrowserDialog1
      // 
      resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
      // 
      // frmAutoGenerateStep2
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnBrowse);
      this.Controls.Add(this.cboBackgroundProvider);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.cboPlotProvider);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.cboPosterProvider);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tbxFolder);
      this.Name = "frmAutoGenerateStep2";
      this.NextStep = "frmAutoGenerateStep3";
      this.PreviousStep = "frmAutoGenerateStep1";
      this.StepDescription = "";
      this.ShowStep += new TSWizards.ShowStepEventHandler(this.frmAutoGenerateStep2_ShowStep);
      this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmAutoGenerateStep2_ValidateStep);
      this.Controls.SetChildIndex(this.tbxFolder, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.cboPosterProvider, 0);
      this.Controls.SetChildIndex(this.Description, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.cboPlotProvider, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.cboBackgroundProvider, 0);
      this.Controls.SetChildIndex(this.btnBrowse, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox tbxFolder;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cboPosterProvider;
    private System.Windows.Forms.ComboBox cboPlotProvider;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cboBackgroundProvider;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btnBrowse;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;


  }
}
