// Stand-in for the DevExpress utility and splash-screen library (not served here). Written from the project's callers:
// tool tips and image lists wrap the Windows Forms ones, and the splash-screen manager shows a form of the given type.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }
    }

    public class ImageCollection : Component
    {
        public List<Image> Images { get; } = new List<Image>();

        public void AddImage(Image image)
        {
            Images.Add(image);
        }
    }
}

namespace DevExpress.Utils.CommonDialogs
{
    public enum FolderBrowserDialogStyle { Default, Compact, Wide }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        private readonly Form parent;
        private readonly Type formType;
        private Form waitForm;

        /// <summary>
        /// Both fade flags are ignored here; DevExpress fades the wait form in or out when they are
        /// true.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            parent = parentForm;
            formType = splashFormType;
        }

        /// <summary>
        /// Never read here, so closing is immediate; in DevExpress it delays closing.
        /// </summary>
        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible
        {
            get { return waitForm != null; }
        }

        public void ShowWaitForm()
        {
            waitForm = (Form)Activator.CreateInstance(formType);
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.TopMost = true;
            waitForm.Show(parent);
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            if (waitForm != null)
            {
                waitForm.Close();
                waitForm = null;
            }
        }
    }
}
