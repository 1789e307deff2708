using System.Drawing;
using System.Windows.Forms;
using Properties = RoadCoreWiz.Properties;

namespace About
{
    // Edits the report settings that the certificate reads: logo and signature image paths, address and staff.
    public class DetailsForm : Form
    {
        internal TextBox companyLogoBox = new TextBox();
        internal TextBox ukasLogoBox = new TextBox();
        internal TextBox companyAddressBox = new TextBox { Multiline = true, Height = 60 };
        internal TextBox staffSignatureBox = new TextBox();
        internal TextBox staffNameBox = new TextBox();
        internal TextBox staffPositionBox = new TextBox();
        internal Button saveButton = new Button { Text = "Save" };

        public DetailsForm()
        {
            Text = "Details";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 290);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "Company logo", companyLogoBox, Properties.Settings.Default.CompanyLogo);
            AddRow(table, "UKAS logo", ukasLogoBox, Properties.Settings.Default.UKASLogo);
            AddRow(table, "Company address", companyAddressBox, Properties.Settings.Default.CompanyAddress);
            AddRow(table, "Staff signature", staffSignatureBox, Properties.Settings.Default.staffSignature);
            AddRow(table, "Staff name", staffNameBox, Properties.Settings.Default.staffName);
            AddRow(table, "Staff position", staffPositionBox, Properties.Settings.Default.staffPosition);
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(saveButton);
            saveButton.Click += SaveClicked;
            Controls.Add(table);
            Controls.Add(buttons);
            CancelButton = cancelButton;
        }

        private static void AddRow(TableLayoutPanel table, string caption, TextBox box, string value)
        {
            box.Text = value;
            box.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(box);
        }

        private void SaveClicked(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.CompanyLogo = companyLogoBox.Text;
            Properties.Settings.Default.UKASLogo = ukasLogoBox.Text;
            Properties.Settings.Default.CompanyAddress = companyAddressBox.Text;
            Properties.Settings.Default.staffSignature = staffSignatureBox.Text;
            Properties.Settings.Default.staffName = staffNameBox.Text;
            Properties.Settings.Default.staffPosition = staffPositionBox.Text;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
