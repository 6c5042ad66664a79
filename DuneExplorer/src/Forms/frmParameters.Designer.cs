namespace Dune_Explorer.Forms
{
	partial class frmParameters
	{
		/// <summary>
		/// Variable nécessaire au concepteur
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstUserProviders = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colLanguage = new System.Windows.Forms.ColumnHeader();
			this.colCovers = new System.Windows.Forms.ColumnHeader();
			this.colSynopsis = new System.Windows.Forms.ColumnHeader();
			this.colBackground = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.grpboxUserIconFormat = new System.Windows.Forms.GroupBox();
			this.rbtn300 = new System.Windows.Forms.RadioButton();
			this.rbtn200 = new System.Windows.Forms.RadioButton();
			this.grpboxUserImageFormat = new System.Windows.Forms.GroupBox();
			this.rbtnImageJPG = new System.Windows.Forms.RadioButton();
			this.rbtnImagePNG = new System.Windows.Forms.RadioButton();
			this.rbtnImageBMP = new System.Windows.Forms.RadioButton();
			this.rbtnImageAAI = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackBarImageQuality = new System.Windows.Forms.TrackBar();
			this.chkShowCaptions = new System.Windows.Forms.CheckBox();
			this.chkHideDuneInterface = new System.Windows.Forms.CheckBox();
			this.chkSaveSynoInfo = new System.Windows.Forms.CheckBox();
			this.chkAutoLaunch = new System.Windows.Forms.CheckBox();
			this.chkIgnoreParenthesis = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbtnIconJPG = new System.Windows.Forms.RadioButton();
			this.rbtnIconPNG = new System.Windows.Forms.RadioButton();
			this.rbtnIconBMP = new System.Windows.Forms.RadioButton();
			this.rbtnIconAAI = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbxSearchLanguage = new System.Windows.Forms.ComboBox();
			this.tbxNewIgnoreTextPart = new System.Windows.Forms.TextBox();
			this.btnRemoveIgnoreTextPart = new System.Windows.Forms.Button();
			this.btnAddIgnoreTextPart = new System.Windows.Forms.Button();
			this.lstIgnoreTextParts = new System.Windows.Forms.ListBox();
			this.chkIgnoreTextParts = new System.Windows.Forms.CheckBox();
			this.chkIgnoreDots = new System.Windows.Forms.CheckBox();
			this.chkSearchLanguage = new System.Windows.Forms.CheckBox();
			this.grpboxUserIconFormat.SuspendLayout();
			this.grpboxUserImageFormat.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarImageQuality)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lstUserProviders
			// 
			this.lstUserProviders.CheckBoxes = true;
			this.lstUserProviders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colLanguage,
            this.colCovers,
            this.colSynopsis,
            this.colBackground});
			resources.ApplyResources(this.lstUserProviders, "lstUserProviders");
			this.lstUserProviders.Name = "lstUserProviders";
			this.lstUserProviders.UseCompatibleStateImageBehavior = false;
			this.lstUserProviders.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			// 
			// colLanguage
			// 
			resources.ApplyResources(this.colLanguage, "colLanguage");
			// 
			// colCovers
			// 
			resources.ApplyResources(this.colCovers, "colCovers");
			// 
			// colSynopsis
			// 
			resources.ApplyResources(this.colSynopsis, "colSynopsis");
			// 
			// colBackground
			// 
			resources.ApplyResources(this.colBackground, "colBackground");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// grpboxUserIconFormat
			// 
			this.grpboxUserIconFormat.Controls.Add(this.rbtn300);
			this.grpboxUserIconFormat.Controls.Add(this.rbtn200);
			resources.ApplyResources(this.grpboxUserIconFormat, "grpboxUserIconFormat");
			this.grpboxUserIconFormat.Name = "grpboxUserIconFormat";
			this.grpboxUserIconFormat.TabStop = false;
			// 
			// rbtn300
			// 
			resources.ApplyResources(this.rbtn300, "rbtn300");
			this.rbtn300.Name = "rbtn300";
			this.rbtn300.TabStop = true;
			this.rbtn300.UseVisualStyleBackColor = true;
			// 
			// rbtn200
			// 
			resources.ApplyResources(this.rbtn200, "rbtn200");
			this.rbtn200.Name = "rbtn200";
			this.rbtn200.TabStop = true;
			this.rbtn200.UseVisualStyleBackColor = true;
			// 
			// grpboxUserImageFormat
			// 
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImageJPG);
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImagePNG);
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImageBMP);
			this.grpboxUserImageFormat.Controls.Add(this.rbtnImageAAI);
			resources.ApplyResources(this.grpboxUserImageFormat, "grpboxUserImageFormat");
			this.grpboxUserImageFormat.Name = "grpboxUserImageFormat";
			this.grpboxUserImageFormat.TabStop = false;
			// 
			// rbtnImageJPG
			// 
			resources.ApplyResources(this.rbtnImageJPG, "rbtnImageJPG");
			this.rbtnImageJPG.Name = "rbtnImageJPG";
			this.rbtnImageJPG.TabStop = true;
			this.rbtnImageJPG.UseVisualStyleBackColor = true;
			// 
			// rbtnImagePNG
			// 
			resources.ApplyResources(this.rbtnImagePNG, "rbtnImagePNG");
			this.rbtnImagePNG.Name = "rbtnImagePNG";
			this.rbtnImagePNG.TabStop = true;
			this.rbtnImagePNG.UseVisualStyleBackColor = true;
			// 
			// rbtnImageBMP
			// 
			resources.ApplyResources(this.rbtnImageBMP, "rbtnImageBMP");
			this.rbtnImageBMP.Name = "rbtnImageBMP";
			this.rbtnImageBMP.TabStop = true;
			this.rbtnImageBMP.UseVisualStyleBackColor = true;
			// 
			// rbtnImageAAI
			// 
			resources.ApplyResources(this.rbtnImageAAI, "rbtnImageAAI");
			this.rbtnImageAAI.Name = "rbtnImageAAI";
			this.rbtnImageAAI.TabStop = true;
			this.rbtnImageAAI.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.trackBarImageQuality);
			this.groupBox1.Controls.Add(this.chkShowCaptions);
			this.groupBox1.Controls.Add(this.chkHideDuneInterface);
			this.groupBox1.Controls.Add(this.chkSaveSynoInfo);
			this.groupBox1.Controls.Add(this.chkAutoLaunch);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// trackBarImageQuality
			// 
			this.trackBarImageQuality.LargeChange = 10;
			resources.ApplyResources(this.trackBarImageQuality, "trackBarImageQuality");
			this.trackBarImageQuality.Maximum = 100;
			this.trackBarImageQuality.Name = "trackBarImageQuality";
			this.trackBarImageQuality.TickFrequency = 10;
			// 
			// chkShowCaptions
			// 
			resources.ApplyResources(this.chkShowCaptions, "chkShowCaptions");
			this.chkShowCaptions.Name = "chkShowCaptions";
			this.chkShowCaptions.UseVisualStyleBackColor = true;
			// 
			// chkHideDuneInterface
			// 
			resources.ApplyResources(this.chkHideDuneInterface, "chkHideDuneInterface");
			this.chkHideDuneInterface.Name = "chkHideDuneInterface";
			this.chkHideDuneInterface.UseVisualStyleBackColor = true;
			// 
			// chkSaveSynoInfo
			// 
			resources.ApplyResources(this.chkSaveSynoInfo, "chkSaveSynoInfo");
			this.chkSaveSynoInfo.Name = "chkSaveSynoInfo";
			this.chkSaveSynoInfo.UseVisualStyleBackColor = true;
			// 
			// chkAutoLaunch
			// 
			resources.ApplyResources(this.chkAutoLaunch, "chkAutoLaunch");
			this.chkAutoLaunch.Name = "chkAutoLaunch";
			this.chkAutoLaunch.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreParenthesis
			// 
			resources.ApplyResources(this.chkIgnoreParenthesis, "chkIgnoreParenthesis");
			this.chkIgnoreParenthesis.Name = "chkIgnoreParenthesis";
			this.chkIgnoreParenthesis.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rbtnIconJPG);
			this.groupBox2.Controls.Add(this.rbtnIconPNG);
			this.groupBox2.Controls.Add(this.rbtnIconBMP);
			this.groupBox2.Controls.Add(this.rbtnIconAAI);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// rbtnIconJPG
			// 
			resources.ApplyResources(this.rbtnIconJPG, "rbtnIconJPG");
			this.rbtnIconJPG.Name = "rbtnIconJPG";
			this.rbtnIconJPG.TabStop = true;
			this.rbtnIconJPG.UseVisualStyleBackColor = true;
			// 
			// rbtnIconPNG
			// 
			resources.ApplyResources(this.rbtnIconPNG, "rbtnIconPNG");
			this.rbtnIconPNG.Name = "rbtnIconPNG";
			this.rbtnIconPNG.TabStop = true;
			this.rbtnIconPNG.UseVisualStyleBackColor = true;
			// 
			// rbtnIconBMP
			// 
			resources.ApplyResources(this.rbtnIconBMP, "rbtnIconBMP");
			this.rbtnIconBMP.Name = "rbtnIconBMP";
			this.rbtnIconBMP.TabStop = true;
			this.rbtnIconBMP.UseVisualStyleBackColor = true;
			// 
			// rbtnIconAAI
			// 
			resources.ApplyResources(this.rbtnIconAAI, "rbtnIconAAI");
			this.rbtnIconAAI.Name = "rbtnIconAAI";
			this.rbtnIconAAI.TabStop = true;
			this.rbtnIconAAI.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.chkSearchLanguage);
			this.groupBox3.Controls.Add(this.cbxSearchLanguage);
			this.groupBox3.Controls.Add(this.tbxNewIgnoreTextPart);
			this.groupBox3.Controls.Add(this.btnRemoveIgnoreTextPart);
			this.groupBox3.Controls.Add(this.btnAddIgnoreTextPart);
			this.groupBox3.Controls.Add(this.lstIgnoreTextParts);
			this.groupBox3.Controls.Add(this.chkIgnoreTextParts);
			this.groupBox3.Controls.Add(this.chkIgnoreDots);
			this.groupBox3.Controls.Add(this.chkIgnoreParenthesis);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// cbxSearchLanguage
			// 
			this.cbxSearchLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSearchLanguage.FormattingEnabled = true;
			resources.ApplyResources(this.cbxSearchLanguage, "cbxSearchLanguage");
			this.cbxSearchLanguage.Name = "cbxSearchLanguage";
			// 
			// tbxNewIgnoreTextPart
			// 
			resources.ApplyResources(this.tbxNewIgnoreTextPart, "tbxNewIgnoreTextPart");
			this.tbxNewIgnoreTextPart.Name = "tbxNewIgnoreTextPart";
			this.tbxNewIgnoreTextPart.TextChanged += new System.EventHandler(this.tbxNewIgnoreTextPart_TextChanged);
			// 
			// btnRemoveIgnoreTextPart
			// 
			resources.ApplyResources(this.btnRemoveIgnoreTextPart, "btnRemoveIgnoreTextPart");
			this.btnRemoveIgnoreTextPart.Name = "btnRemoveIgnoreTextPart";
			this.btnRemoveIgnoreTextPart.UseVisualStyleBackColor = true;
			this.btnRemoveIgnoreTextPart.Click += new System.EventHandler(this.btnRemoveIgnoreTextPart_Click);
			// 
			// btnAddIgnoreTextPart
			// 
			resources.ApplyResources(this.btnAddIgnoreTextPart, "btnAddIgnoreTextPart");
			this.btnAddIgnoreTextPart.Name = "btnAddIgnoreTextPart";
			this.btnAddIgnoreTextPart.UseVisualStyleBackColor = true;
			this.btnAddIgnoreTextPart.Click += new System.EventHandler(this.btnAddIgnoreTextPart_Click);
			// 
			// lstIgnoreTextParts
			// 
			this.lstIgnoreTextParts.FormattingEnabled = true;
			resources.ApplyResources(this.lstIgnoreTextParts, "lstIgnoreTextParts");
			this.lstIgnoreTextParts.Name = "lstIgnoreTextParts";
			this.lstIgnoreTextParts.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstIgnoreTextParts.SelectedIndexChanged += new System.EventHandler(this.lstIgnoreTextParts_SelectedIndexChanged);
			// 
			// chkIgnoreTextParts
			// 
			resources.ApplyResources(this.chkIgnoreTextParts, "chkIgnoreTextParts");
			this.chkIgnoreTextParts.Name = "chkIgnoreTextParts";
			this.chkIgnoreTextParts.UseVisualStyleBackColor = true;
			this.chkIgnoreTextParts.CheckedChanged += new System.EventHandler(this.chkIgnoreTextParts_CheckedChanged);
			// 
			// chkIgnoreDots
			// 
			resources.ApplyResources(this.chkIgnoreDots, "chkIgnoreDots");
			this.chkIgnoreDots.Name = "chkIgnoreDots";
			this.chkIgnoreDots.UseVisualStyleBackColor = true;
			// 
			// chkSearchLanguage
			// 
			resources.ApplyResources(this.chkSearchLanguage, "chkSearchLanguage");
			this.chkSearchLanguage.Name = "chkSearchLanguage";
			this.chkSearchLanguage.UseVisualStyleBackColor = true;
			this.chkSearchLanguage.CheckedChanged += new System.EventHandler(this.chkSearchLanguage_CheckedChanged);
			// 
			// frmParameters
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpboxUserImageFormat);
			this.Controls.Add(this.grpboxUserIconFormat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lstUserProviders);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmParameters";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.grpboxUserIconFormat.ResumeLayout(false);
			this.grpboxUserIconFormat.PerformLayout();
			this.grpboxUserImageFormat.ResumeLayout(false);
			this.grpboxUserImageFormat.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarImageQuality)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListView lstUserProviders;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colLanguage;
		private System.Windows.Forms.ColumnHeader colCovers;
		private System.Windows.Forms.ColumnHeader colSynopsis;
		private System.Windows.Forms.ColumnHeader colBackground;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpboxUserIconFormat;
		private System.Windows.Forms.RadioButton rbtn300;
		private System.Windows.Forms.RadioButton rbtn200;
		private System.Windows.Forms.GroupBox grpboxUserImageFormat;
		private System.Windows.Forms.RadioButton rbtnImageJPG;
		private System.Windows.Forms.RadioButton rbtnImagePNG;
		private System.Windows.Forms.RadioButton rbtnImageBMP;
		private System.Windows.Forms.RadioButton rbtnImageAAI;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkAutoLaunch;
		private System.Windows.Forms.CheckBox chkSaveSynoInfo;
		private System.Windows.Forms.CheckBox chkIgnoreParenthesis;
		private System.Windows.Forms.CheckBox chkHideDuneInterface;
		private System.Windows.Forms.CheckBox chkShowCaptions;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbtnIconJPG;
		private System.Windows.Forms.RadioButton rbtnIconPNG;
		private System.Windows.Forms.RadioButton rbtnIconBMP;
		private System.Windows.Forms.RadioButton rbtnIconAAI;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackBarImageQuality;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ListBox lstIgnoreTextParts;
		private System.Windows.Forms.CheckBox chkIgnoreTextParts;
		private System.Windows.Forms.CheckBox chkIgnoreDots;
		private System.Windows.Forms.Button btnRemoveIgnoreTextPart;
		private System.Windows.Forms.Button btnAddIgnoreTextPart;
		private System.Windows.Forms.TextBox tbxNewIgnoreTextPart;
		private System.Windows.Forms.ComboBox cbxSearchLanguage;
		private System.Windows.Forms.CheckBox chkSearchLanguage;
	}
}
