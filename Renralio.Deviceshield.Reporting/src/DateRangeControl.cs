/*
 * Two short-format date pickers, labelled From and To, give the first and last day of a report
 * through StartDate and EndDate.
 */
using System;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// Chooses the first and the last day of a report: two date pickers, "From" and "To".
    /// </summary>
    public class DateRangeControl : UserControl
    {
        private Label startLabel;
        private Label endLabel;
        private DateTimePicker startDateTimePicker;
        private DateTimePicker endDateTimePicker;

        public DateRangeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first day of the range, as picked.
        /// </summary>
        public DateTime StartDate
        {
            // This is the picker's full value, time of day included; the Short format only hides
            // the time.
            get { return this.startDateTimePicker.Value; }
        }

        /// <summary>
        /// The last day of the range, as picked.
        /// </summary>
        public DateTime EndDate
        {
            get { return this.endDateTimePicker.Value; }
        }

        private void InitializeComponent()
        {
            this.startLabel = new Label();
            this.endLabel = new Label();
            this.startDateTimePicker = new DateTimePicker();
            this.endDateTimePicker = new DateTimePicker();
            this.SuspendLayout();
            // 
            // startLabel
            // 
            this.startLabel.Location = new System.Drawing.Point(3, 8);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(36, 20);
            this.startLabel.Text = "From:";
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.startDateTimePicker.Format = DateTimePickerFormat.Short;
            this.startDateTimePicker.Location = new System.Drawing.Point(42, 5);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(130, 20);
            this.startDateTimePicker.TabIndex = 0;
            // 
            // endLabel
            // 
            this.endLabel.Location = new System.Drawing.Point(3, 38);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(36, 20);
            this.endLabel.Text = "To:";
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.endDateTimePicker.Format = DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(42, 35);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(130, 20);
            this.endDateTimePicker.TabIndex = 1;
            // 
            // DateRangeControl
            // 
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.startDateTimePicker);
            this.Controls.Add(this.endLabel);
            this.Controls.Add(this.endDateTimePicker);
            this.Name = "DateRangeControl";
            this.Size = new System.Drawing.Size(176, 64);
            this.ResumeLayout(false);
        }
    }
}
