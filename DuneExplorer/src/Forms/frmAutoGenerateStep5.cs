/*
 * Last page of a wizard built on BaseExteriorStep. It only shows one label from resources, sets
 * IsFinished and gives "FINISHED" as the next step, so no further step follows it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TSWizards;
using Dune_Explorer.Class;
using Microsoft.Win32;
using Dune_Explorer.Properties;
using System.Web;
using AAImageLib;

namespace Dune_Explorer.Forms
{
    public class frmAutoGenerateStep5 : BaseExteriorStep
    {
        public frmAutoGenerateStep5()
        {
            InitializeComponent();
        }

        #region VARIABLES
        private IContainer components;
        private Label label1;
        #endregion

        #region METHODS

        #region OTHER
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and layout come from the form's resource file. After the label is added, it and
        /// Description are moved to the front of the child order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmAutoGenerateStep5));
            this.label1 = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.Description, "Description");
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.IsFinished = true;
            this.Name = "frmAutoGenerateStep5";
            this.NextStep = "FINISHED";
            this.StepDescription = "";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
