/*
 * Two small tool-window forms with no taskbar entry, each showing a centred caption above a
 * marquee progress bar; the loading form differs only in the caption it passes to the protected
 * constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace About
{
    // The small wait form that SplashScreenManager shows while the certificate is built.
    public class WaitSplashScreen : Form
    {
        public WaitSplashScreen() : this("Please wait...")
        {
        }

        /// <summary>
        /// Protected, so only derived forms choose another caption; the public constructor supplies
        /// the waiting text.
        /// </summary>
        protected WaitSplashScreen(string caption)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 70);
            Text = "Motorway Core Wizard";
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom });
            Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    public class ProgressSplashScreen : WaitSplashScreen
    {
        public ProgressSplashScreen() : base("Loading...")
        {
        }
    }
}
