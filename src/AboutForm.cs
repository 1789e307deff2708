using System.Drawing;
using System.Windows.Forms;

namespace About
{
    // Shows the product name and version of this assembly.
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 110);
            Button closeButton = new Button { Text = "Close", Location = new Point(210, 75) };
            closeButton.Click += delegate { Close(); };
            Controls.Add(closeButton);
            Controls.Add(new Label { Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion, Location = new Point(12, 12), Size = new Size(276, 50) });
            CancelButton = closeButton;
        }
    }
}
