// Stands in for the WizardBase wizard control (third-party): the wizard itself. It shows one step
// of WizardSteps at a time above a bar of Help, Back, Next (Finish on the last step) and Cancel
// buttons, and moves between the steps as the Back and Next handlers allow.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    /// <summary>
    /// A step wizard: CurrentStepIndex selects the step shown; Next raises NextButtonClick and then
    /// moves to args.NextStepIndex (-1: the next step) unless args.Cancel is set, and on the last step
    /// raises FinishButtonClick; Back raises BackButtonClick and moves one step back unless
    /// args.Cancel is set.
    /// </summary>
    public class WizardControl : Control
    {
        private const int ButtonBarHeight = 40;

        private readonly WizardStepCollection wizardSteps;
        private readonly Panel stepPanel = new Panel();
        private readonly Panel buttonBar = new Panel();
        private readonly Button helpButton = new Button();
        private readonly Button backButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button cancelButton = new Button();
        private int currentStepIndex;
        private bool backButtonEnabled = true;
        private bool backButtonVisible = true;
        private bool nextButtonEnabled = true;
        private bool nextButtonVisible = true;
        private bool cancelButtonEnabled = true;
        private bool cancelButtonVisible = true;
        private bool helpButtonEnabled = true;
        private bool helpButtonVisible = true;

        public event WizardNextButtonClickEventHandler NextButtonClick;
        public event WizardClickEventHandler BackButtonClick;
        public event EventHandler FinishButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        public WizardControl()
        {
            this.wizardSteps = new WizardStepCollection(this);

            this.helpButton.Text = "Help";
            this.backButton.Text = "< Back";
            this.cancelButton.Text = "Cancel";
            foreach (Button button in new Button[] { this.helpButton, this.backButton, this.nextButton, this.cancelButton })
            {
                button.Size = new Size(75, 23);
                button.UseVisualStyleBackColor = true;
                this.buttonBar.Controls.Add(button);
            }
            this.helpButton.Click += delegate { if (this.HelpButtonClick != null) this.HelpButtonClick(this, EventArgs.Empty); };
            this.cancelButton.Click += delegate { if (this.CancelButtonClick != null) this.CancelButtonClick(this, EventArgs.Empty); };
            this.backButton.Click += delegate { this.GoBack(); };
            this.nextButton.Click += delegate { this.GoNext(); };

            this.buttonBar.Dock = DockStyle.Bottom;
            this.buttonBar.Height = ButtonBarHeight;
            this.buttonBar.Resize += delegate { this.LayoutButtons(); };
            this.buttonBar.Paint += delegate(object sender, PaintEventArgs e) { e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, this.buttonBar.Width, 0); };
            this.stepPanel.Dock = DockStyle.Fill;

            // The fill panel goes first so that the bottom bar is docked before it.
            this.Controls.Add(this.stepPanel);
            this.Controls.Add(this.buttonBar);
            this.UpdateButtons();
        }

        /// <summary>
        /// The steps in their order.
        /// </summary>
        public WizardStepCollection WizardSteps
        {
            get { return this.wizardSteps; }
        }

        /// <summary>
        /// Index of the step shown; setting it shows that step.
        /// </summary>
        public int CurrentStepIndex
        {
            get { return this.currentStepIndex; }
            set
            {
                this.currentStepIndex = value;
                this.ShowCurrentStep();
            }
        }

        public bool BackButtonEnabled
        {
            get { return this.backButtonEnabled; }
            set { this.backButtonEnabled = value; this.UpdateButtons(); }
        }

        public bool BackButtonVisible
        {
            get { return this.backButtonVisible; }
            set { this.backButtonVisible = value; this.UpdateButtons(); }
        }

        public bool NextButtonEnabled
        {
            get { return this.nextButtonEnabled; }
            set { this.nextButtonEnabled = value; this.UpdateButtons(); }
        }

        public bool NextButtonVisible
        {
            get { return this.nextButtonVisible; }
            set { this.nextButtonVisible = value; this.UpdateButtons(); }
        }

        public bool CancelButtonEnabled
        {
            get { return this.cancelButtonEnabled; }
            set { this.cancelButtonEnabled = value; this.UpdateButtons(); }
        }

        public bool CancelButtonVisible
        {
            get { return this.cancelButtonVisible; }
            set { this.cancelButtonVisible = value; this.UpdateButtons(); }
        }

        public bool HelpButtonEnabled
        {
            get { return this.helpButtonEnabled; }
            set { this.helpButtonEnabled = value; this.UpdateButtons(); }
        }

        public bool HelpButtonVisible
        {
            get { return this.helpButtonVisible; }
            set { this.helpButtonVisible = value; this.UpdateButtons(); }
        }

        /// <summary>
        /// Places a step added to WizardSteps in the step area, shown only while it is current.
        /// </summary>
        internal void AddStep(WizardStep step)
        {
            step.Dock = DockStyle.Fill;
            step.Visible = false;
            this.stepPanel.Controls.Add(step);
            this.ShowCurrentStep();
        }

        private void ShowCurrentStep()
        {
            for (int i = 0; i < this.wizardSteps.Count; i++)
            {
                this.wizardSteps[i].Visible = i == this.currentStepIndex;
            }
            this.UpdateButtons();
        }

        private bool IsLastStep
        {
            get { return this.currentStepIndex == this.wizardSteps.Count - 1; }
        }

        private void UpdateButtons()
        {
            this.backButton.Visible = this.backButtonVisible;
            this.backButton.Enabled = this.backButtonEnabled && this.currentStepIndex > 0;
            this.nextButton.Visible = this.nextButtonVisible;
            this.nextButton.Enabled = this.nextButtonEnabled;
            this.nextButton.Text = this.IsLastStep ? "Finish" : "Next >";
            this.cancelButton.Visible = this.cancelButtonVisible;
            this.cancelButton.Enabled = this.cancelButtonEnabled;
            this.helpButton.Visible = this.helpButtonVisible;
            this.helpButton.Enabled = this.helpButtonEnabled;
        }

        private void LayoutButtons()
        {
            int top = (this.buttonBar.Height - this.cancelButton.Height) / 2;
            this.helpButton.Location = new Point(12, top);
            this.cancelButton.Location = new Point(this.buttonBar.Width - 12 - this.cancelButton.Width, top);
            this.nextButton.Location = new Point(this.cancelButton.Left - 12 - this.nextButton.Width, top);
            this.backButton.Location = new Point(this.nextButton.Left - this.backButton.Width, top);
        }

        private void GoNext()
        {
            if (this.IsLastStep)
            {
                if (this.FinishButtonClick != null)
                {
                    this.FinishButtonClick(this, EventArgs.Empty);
                }
                return;
            }

            // The default move is from the step on which Next was clicked.
            int fromIndex = this.currentStepIndex;
            WizardNextButtonClickEventArgs args = new WizardNextButtonClickEventArgs();
            if (this.NextButtonClick != null)
            {
                this.NextButtonClick(this, args);
            }
            if (!args.Cancel)
            {
                this.CurrentStepIndex = args.NextStepIndex == -1 ? fromIndex + 1 : args.NextStepIndex;
            }
        }

        private void GoBack()
        {
            int fromIndex = this.currentStepIndex;
            WizardClickEventArgs args = new WizardClickEventArgs();
            if (this.BackButtonClick != null)
            {
                this.BackButtonClick(this, args);
            }
            if (!args.Cancel && fromIndex > 0)
            {
                this.CurrentStepIndex = fromIndex - 1;
            }
        }
    }

    /// <summary>
    /// The steps of a WizardControl; adding a step places it in the wizard.
    /// </summary>
    public class WizardStepCollection
    {
        private readonly WizardControl owner;
        private readonly List<WizardStep> steps = new List<WizardStep>();

        internal WizardStepCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return this.steps.Count; }
        }

        public WizardStep this[int index]
        {
            get { return this.steps[index]; }
        }

        public void Add(WizardStep step)
        {
            this.steps.Add(step);
            this.owner.AddStep(step);
        }
    }
}
