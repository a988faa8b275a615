// Stands in for PickerSample, the wrapper over the Active Directory object picker
// (IDsObjectPicker): a plain dialog in which the names of the objects are typed, one a line,
// and that returns them as ReturnValues.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PickerSample
{
    /// <summary>
    /// Asks for the names of users, computers or groups (as the filters say) and returns the names
    /// entered.
    /// </summary>
    public class ADPicker
    {
        private object[] returnValues = new object[0];

        public adPickerScopeFormat ScopeFormat { get; set; }

        public adPickerScopeType ScopeType { get; set; }

        public adPickerReturnFormat ReturnFormat { get; set; }

        public adPickerDownlevelFilter DownlevelFilter { get; set; }

        public adPickerUplevelFilter UplevelFilter { get; set; }

        /// <summary>The names entered (object[] of strings), empty until OK.</summary>
        public object ReturnValues
        {
            get { return this.returnValues; }
        }

        /// <summary>Shows the dialog; on OK the non-empty lines become the return values.</summary>
        public DialogResult ShowDialog()
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                TextBox namesTextBox = new TextBox();
                Button okButton = new Button();
                Button cancelButton = new Button();

                label.Text = "Enter the " + this.GetObjectTypes() + " to select (one per line):";
                label.SetBounds(12, 12, 320, 20);
                namesTextBox.Multiline = true;
                namesTextBox.ScrollBars = ScrollBars.Vertical;
                namesTextBox.SetBounds(12, 36, 320, 90);
                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.SetBounds(176, 136, 75, 23);
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.SetBounds(257, 136, 75, 23);

                form.Text = "Select " + this.GetObjectTypes();
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(344, 171);
                form.Controls.AddRange(new Control[] { label, namesTextBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    List<object> names = new List<object>();
                    foreach (string line in namesTextBox.Lines)
                    {
                        if (line.Trim().Length > 0)
                        {
                            names.Add(line.Trim());
                        }
                    }
                    this.returnValues = names.ToArray();
                }
                return result;
            }
        }

        /// <summary>The object types the filters ask for, e.g. "Users, Groups".</summary>
        private string GetObjectTypes()
        {
            List<string> types = new List<string>();
            if ((this.UplevelFilter & adPickerUplevelFilter.Users) != 0 || (this.DownlevelFilter & adPickerDownlevelFilter.NT4Users) != 0)
            {
                types.Add("Users");
            }
            if ((this.UplevelFilter & adPickerUplevelFilter.Computers) != 0 || (this.DownlevelFilter & adPickerDownlevelFilter.NT4Computers) != 0)
            {
                types.Add("Computers");
            }
            if ((this.UplevelFilter & (adPickerUplevelFilter.GlobalDistributionGroups | adPickerUplevelFilter.GlobalSecurityGroups)) != 0
                || (this.DownlevelFilter & adPickerDownlevelFilter.NT4Groups) != 0)
            {
                types.Add("Groups");
            }
            return types.Count == 0 ? "Objects" : string.Join(", ", types.ToArray());
        }
    }
}
