// Stand-in for the TSWizards wizard library (no registry serves it): only what the wizard steps
// of Dune Explorer use. A wizard form holds named steps and shows one at a time.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TSWizards
{
    public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);

    public class ShowStepEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One page of a wizard. NextStep and PreviousStep name the steps around it; "FINISHED" as
    /// NextStep closes the wizard.
    /// </summary>
    public class BaseStep : UserControl
    {
        protected Label Description;

        public BaseStep()
        {
            Description = new Label { Name = "Description", Dock = DockStyle.Top, Height = 40 };
            Controls.Add(Description);
        }

        public string NextStep { get; set; }

        public string PreviousStep { get; set; }

        public bool IsFinished { get; set; }

        /// <summary>
        /// A text of its own; the Description label keeps what the step's resources give it.
        /// </summary>
        public string StepDescription { get; set; }

        public BaseWizard Wizard { get; internal set; }

        /// <summary>
        /// Raised each time the step is shown.
        /// </summary>
        public event ShowStepEventHandler ShowStep;

        /// <summary>
        /// Raised before the wizard leaves the step forward; Cancel keeps it.
        /// </summary>
        public event CancelEventHandler ValidateStep;

        internal void OnShowStep()
        {
            ShowStep?.Invoke(this, new ShowStepEventArgs());
        }

        internal bool OnValidateStep()
        {
            var e = new CancelEventArgs();
            ValidateStep?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    /// <summary>
    /// A step shown without the wizard's inner frame, such as a last page.
    /// </summary>
    public class BaseExteriorStep : BaseStep
    {
    }

    /// <summary>
    /// The wizard form: named steps, shown one at a time, with Back, Next, Finish and Cancel.
    /// </summary>
    public class BaseWizard : Form
    {
        private readonly Dictionary<string, BaseStep> _steps = new Dictionary<string, BaseStep>();
        private readonly Panel _pnlStep = new Panel { Dock = DockStyle.Fill };
        private readonly Button _btnBack = new Button { Text = "< Back", Name = "btnBack" };
        private readonly Button _btnNext = new Button { Text = "Next >", Name = "btnNext" };
        private readonly Button _btnFinish = new Button { Text = "Finish", Name = "btnFinish" };
        private readonly Button _btnCancel = new Button { Text = "Cancel", Name = "btnCancel", DialogResult = DialogResult.Cancel };

        public BaseWizard()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _btnCancel, _btnFinish, _btnNext, _btnBack });
            Controls.Add(_pnlStep);
            Controls.Add(buttons);
            CancelButton = _btnCancel;
            _btnBack.Click += (sender, e) => MoveBack();
            _btnNext.Click += (sender, e) => MoveNext();
            _btnFinish.Click += (sender, e) => MoveNext();
        }

        public BaseStep CurrentStep { get; private set; }

        public void AddStep(string name, BaseStep step)
        {
            step.Wizard = this;
            step.Dock = DockStyle.Fill;
            _steps.Add(name, step);
        }

        public BaseStep GetStep(string name)
        {
            BaseStep step;
            return name != null && _steps.TryGetValue(name, out step) ? step : null;
        }

        public void ShowStep(string name)
        {
            CurrentStep = GetStep(name);
            _pnlStep.Controls.Clear();
            _pnlStep.Controls.Add(CurrentStep);
            _btnBack.Enabled = GetStep(CurrentStep.PreviousStep) != null;
            _btnNext.Enabled = GetStep(CurrentStep.NextStep) != null;
            _btnFinish.Enabled = CurrentStep.IsFinished;
            CurrentStep.OnShowStep();
        }

        /// <summary>
        /// Leaves the current step forward once it validates; "FINISHED" closes the wizard.
        /// </summary>
        public void MoveNext()
        {
            if (!CurrentStep.OnValidateStep())
                return;
            if (CurrentStep.NextStep == "FINISHED")
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                ShowStep(CurrentStep.NextStep);
        }

        public void MoveBack()
        {
            ShowStep(CurrentStep.PreviousStep);
        }
    }
}
