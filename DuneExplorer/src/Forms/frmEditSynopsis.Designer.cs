using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace Dune_Explorer.Forms
{
    partial class frmEditSynopsis
    {
        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private Label label6;
        private Label label5;
        private TextBox tbxGenres;
        private TextBox tbxDuration;
        private Label label4;
        private TextBox tbxPlot;
        private Label label3;
        private Label label2;
        private TextBox tbxYear;
        private TextBox tbxCast;
        private Label label1;
        private TextBox tbxTitle;
        private Label label7;
        private TextBox tbxDirectors;
        private TextBox tbxSpecs;
        private Label label8;
        private TextBox tbxCustomField;
        private Label label9;
        private GroupBox groupBox1;
        private Label label14;
        private Label label13;
        private TextBox tbxVideoSize;
        private Label label11;
        private Label label10;
        private TextBox tbxVideoFormat;
        private Button btnAddAudio;
        private ListView lstSubtitles;
        private ColumnHeader colSubLanguage;
        private ListView lstAudios;
        private ColumnHeader colAudioLanguage;
        private ColumnHeader colAudioFormat;
        private Button btnRemoveSubtitle;
        private Button btnAddSubtitle;
        private Button btnRemoveAudio;
        private TextBox tbxOriginalTitle;
        private Label label12;
        private ContextMenuStrip contextMenuStripTextBox;
        private ToolStripMenuItem Undo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem Cut;
        private ToolStripMenuItem Copy;
        private ToolStripMenuItem Paste;
        private ToolStripMenuItem Delete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem SelectAll;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem TextFont;
        private ToolStripMenuItem TextColor;
        private ContextMenuStrip contextMenuStripListView;
        private ToolStripMenuItem TextFont1;
        private ToolStripMenuItem TextColor1;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(frmEditSynopsis));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.label6 = new Label();
            this.label5 = new Label();
            this.tbxGenres = new TextBox();
            this.tbxDuration = new TextBox();
            this.label4 = new Label();
            this.tbxPlot = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.tbxYear = new TextBox();
            this.tbxCast = new TextBox();
            this.label1 = new Label();
            this.tbxTitle = new TextBox();
            this.contextMenuStripTextBox = new ContextMenuStrip(this.components);
            this.Undo = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.Cut = new ToolStripMenuItem();
            this.Copy = new ToolStripMenuItem();
            this.Paste = new ToolStripMenuItem();
            this.Delete = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.SelectAll = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.TextFont = new ToolStripMenuItem();
            this.TextColor = new ToolStripMenuItem();
            this.label7 = new Label();
            this.tbxDirectors = new TextBox();
            this.tbxSpecs = new TextBox();
            this.label8 = new Label();
            this.tbxCustomField = new TextBox();
            this.label9 = new Label();
            this.groupBox1 = new GroupBox();
            this.btnRemoveSubtitle = new Button();
            this.btnAddSubtitle = new Button();
            this.btnRemoveAudio = new Button();
            this.btnAddAudio = new Button();
            this.lstSubtitles = new ListView();
            this.colSubLanguage = new ColumnHeader();
            this.lstAudios = new ListView();
            this.colAudioLanguage = new ColumnHeader();
            this.colAudioFormat = new ColumnHeader();
            this.label14 = new Label();
            this.label13 = new Label();
            this.tbxVideoSize = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.tbxVideoFormat = new TextBox();
            this.tbxOriginalTitle = new TextBox();
            this.label12 = new Label();
            this.contextMenuStripListView = new ContextMenuStrip(this.components);
            this.TextFont1 = new ToolStripMenuItem();
            this.TextColor1 = new ToolStripMenuItem();
            this.contextMenuStripTextBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStripListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbxGenres
            // 
            resources.ApplyResources(this.tbxGenres, "tbxGenres");
            this.tbxGenres.Name = "tbxGenres";
            // 
            // tbxDuration
            // 
            this.tbxDuration.CausesValidation = false;
            resources.ApplyResources(this.tbxDuration, "tbxDuration");
            this.tbxDuration.Name = "tbxDuration";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbxPlot
            // 
            this.tbxPlot.AcceptsReturn = true;
            resources.ApplyResources(this.tbxPlot, "tbxPlot");
            this.tbxPlot.Name = "tbxPlot";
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
            // tbxYear
            // 
            this.tbxYear.CausesValidation = false;
            resources.ApplyResources(this.tbxYear, "tbxYear");
            this.tbxYear.Name = "tbxYear";
            // 
            // tbxCast
            // 
            resources.ApplyResources(this.tbxCast, "tbxCast");
            this.tbxCast.Name = "tbxCast";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbxTitle
            // 
            resources.ApplyResources(this.tbxTitle, "tbxTitle");
            this.tbxTitle.Name = "tbxTitle";
            // 
            // contextMenuStripTextBox
            // 
            this.contextMenuStripTextBox.Items.AddRange(new ToolStripItem[] {
            this.Undo,
            this.toolStripSeparator1,
            this.Cut,
            this.Copy,
            this.Paste,
            this.Delete,
            this.toolStripSeparator2,
            this.SelectAll,
            this.toolStripSeparator3,
            this.TextFont,
            this.TextColor});
            this.contextMenuStripTextBox.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStripTextBox, "contextMenuStripTextBox");
            this.contextMenuStripTextBox.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTextBox_Opening);
            // 
            // Undo
            // 
            this.Undo.Name = "Undo";
            resources.ApplyResources(this.Undo, "Undo");
            this.Undo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // Cut
            // 
            this.Cut.Name = "Cut";
            resources.ApplyResources(this.Cut, "Cut");
            this.Cut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // Copy
            // 
            this.Copy.Name = "Copy";
            resources.ApplyResources(this.Copy, "Copy");
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // Paste
            // 
            this.Paste.Name = "Paste";
            resources.ApplyResources(this.Paste, "Paste");
            this.Paste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // Delete
            // 
            this.Delete.Name = "Delete";
            resources.ApplyResources(this.Delete, "Delete");
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // SelectAll
            // 
            this.SelectAll.Name = "SelectAll";
            resources.ApplyResources(this.SelectAll, "SelectAll");
            this.SelectAll.Click += new System.EventHandler(this.SelectAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // TextFont
            // 
            this.TextFont.Name = "TextFont";
            resources.ApplyResources(this.TextFont, "TextFont");
            this.TextFont.Click += new System.EventHandler(this.TextFont_Click);
            // 
            // TextColor
            // 
            this.TextColor.Name = "TextColor";
            resources.ApplyResources(this.TextColor, "TextColor");
            this.TextColor.Click += new System.EventHandler(this.TextColor_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbxDirectors
            // 
            resources.ApplyResources(this.tbxDirectors, "tbxDirectors");
            this.tbxDirectors.Name = "tbxDirectors";
            // 
            // tbxSpecs
            // 
            resources.ApplyResources(this.tbxSpecs, "tbxSpecs");
            this.tbxSpecs.Name = "tbxSpecs";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbxCustomField
            // 
            resources.ApplyResources(this.tbxCustomField, "tbxCustomField");
            this.tbxCustomField.Name = "tbxCustomField";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxSpecs);
            this.groupBox1.Controls.Add(this.btnRemoveSubtitle);
            this.groupBox1.Controls.Add(this.btnAddSubtitle);
            this.groupBox1.Controls.Add(this.btnRemoveAudio);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnAddAudio);
            this.groupBox1.Controls.Add(this.lstSubtitles);
            this.groupBox1.Controls.Add(this.lstAudios);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.tbxVideoSize);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.tbxVideoFormat);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnRemoveSubtitle
            // 
            resources.ApplyResources(this.btnRemoveSubtitle, "btnRemoveSubtitle");
            this.btnRemoveSubtitle.Name = "btnRemoveSubtitle";
            this.btnRemoveSubtitle.UseVisualStyleBackColor = true;
            this.btnRemoveSubtitle.Click += new System.EventHandler(this.btnRemoveSubtitle_Click);
            // 
            // btnAddSubtitle
            // 
            resources.ApplyResources(this.btnAddSubtitle, "btnAddSubtitle");
            this.btnAddSubtitle.Name = "btnAddSubtitle";
            this.btnAddSubtitle.UseVisualStyleBackColor = true;
            this.btnAddSubtitle.Click += new System.EventHandler(this.btnAddSubtitle_Click);
            // 
            // btnRemoveAudio
            // 
            resources.ApplyResources(this.btnRemoveAudio, "btnRemoveAudio");
            this.btnRemoveAudio.Name = "btnRemoveAudio";
            this.btnRemoveAudio.UseVisualStyleBackColor = true;
            this.btnRemoveAudio.Click += new System.EventHandler(this.btnRemoveAudio_Click);
            // 
            // btnAddAudio
            // 
            resources.ApplyResources(this.btnAddAudio, "btnAddAudio");
            this.btnAddAudio.Name = "btnAddAudio";
            this.btnAddAudio.UseVisualStyleBackColor = true;
            this.btnAddAudio.Click += new System.EventHandler(this.btnAddAudio_Click);
            // 
            // lstSubtitles
            // 
            this.lstSubtitles.Columns.AddRange(new ColumnHeader[] {
            this.colSubLanguage});
            resources.ApplyResources(this.lstSubtitles, "lstSubtitles");
            this.lstSubtitles.Name = "lstSubtitles";
            this.lstSubtitles.UseCompatibleStateImageBehavior = false;
            this.lstSubtitles.View = View.Details;
            this.lstSubtitles.DoubleClick += new System.EventHandler(this.lstSubtitles_DoubleClick);
            // 
            // colSubLanguage
            // 
            resources.ApplyResources(this.colSubLanguage, "colSubLanguage");
            // 
            // lstAudios
            // 
            this.lstAudios.Columns.AddRange(new ColumnHeader[] {
            this.colAudioLanguage,
            this.colAudioFormat});
            resources.ApplyResources(this.lstAudios, "lstAudios");
            this.lstAudios.Name = "lstAudios";
            this.lstAudios.UseCompatibleStateImageBehavior = false;
            this.lstAudios.View = View.Details;
            this.lstAudios.DoubleClick += new System.EventHandler(this.lstAudios_DoubleClick);
            // 
            // colAudioLanguage
            // 
            resources.ApplyResources(this.colAudioLanguage, "colAudioLanguage");
            // 
            // colAudioFormat
            // 
            resources.ApplyResources(this.colAudioFormat, "colAudioFormat");
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tbxVideoSize
            // 
            resources.ApplyResources(this.tbxVideoSize, "tbxVideoSize");
            this.tbxVideoSize.Name = "tbxVideoSize";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tbxVideoFormat
            // 
            resources.ApplyResources(this.tbxVideoFormat, "tbxVideoFormat");
            this.tbxVideoFormat.Name = "tbxVideoFormat";
            // 
            // tbxOriginalTitle
            // 
            resources.ApplyResources(this.tbxOriginalTitle, "tbxOriginalTitle");
            this.tbxOriginalTitle.Name = "tbxOriginalTitle";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // contextMenuStripListView
            // 
            this.contextMenuStripListView.Items.AddRange(new ToolStripItem[] {
            this.TextFont1,
            this.TextColor1});
            this.contextMenuStripListView.Name = "contextMenuStripListView";
            resources.ApplyResources(this.contextMenuStripListView, "contextMenuStripListView");
            // 
            // TextFont1
            // 
            this.TextFont1.Name = "TextFont1";
            resources.ApplyResources(this.TextFont1, "TextFont1");
            this.TextFont1.Click += new System.EventHandler(this.TextFont_Click);
            // 
            // TextColor1
            // 
            this.TextColor1.Name = "TextColor1";
            resources.ApplyResources(this.TextColor1, "TextColor1");
            this.TextColor1.Click += new System.EventHandler(this.TextColor_Click);
            // 
            // frmEditSynopsis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbxOriginalTitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbxDirectors);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxCustomField);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxGenres);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxPlot);
            this.Controls.Add(this.tbxDuration);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxYear);
            this.Controls.Add(this.tbxCast);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxTitle);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditSynopsis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.contextMenuStripTextBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStripListView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
