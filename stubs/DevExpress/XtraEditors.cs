// Stand-in for the DevExpress editors and tab library (not served here). Written from the project's callers: each
// editor derives from the matching Windows Forms control and adds only the members the project uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
    }

    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class DropDownButton : Button
    {
    }

    public class HyperlinkLabelControl : LinkLabel
    {
    }

    public class CheckEdit : CheckBox
    {
    }

    public class ToggleSwitch : CheckBox
    {
        public event EventHandler Toggled;

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Toggled?.Invoke(this, e);
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            BorderStyle = BorderStyle.FixedSingle;
        }

        // The editor's text is that of its value, the image: empty while no image is shown.
        public override string Text
        {
            get { return Image == null ? "" : Image.ToString(); }
            set { }
        }
    }

    public class ComboBoxProperties
    {
        internal ComboBoxProperties(ComboBox owner)
        {
            Items = owner.Items;
        }

        public ComboBox.ObjectCollection Items { get; private set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new ComboBoxProperties(this);
        }

        public ComboBoxProperties Properties { get; private set; }

        /// <summary>
        /// Here EditValue is a plain property that only the Text setter writes: setting it changes
        /// neither the text nor the selection, and picking an item does not update it, unlike
        /// DevExpress, where both stay in step.
        /// </summary>
        public object EditValue { get; set; }

        // The chosen item, else the text that was set or typed, else null.
        public new object SelectedItem
        {
            get { return SelectedIndex >= 0 ? Items[SelectedIndex] : (Text == "" ? null : Text); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; EditValue = value; }
        }
    }

    public class DateEdit : DateTimePicker
    {
        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }
    }

    public class RadioGroup : GroupBox
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public RadioGroup()
        {
            Controls.Add(panel);
        }

        public void AddItems(params string[] captions)
        {
            foreach (string caption in captions)
            {
                panel.Controls.Add(new RadioButton { Text = caption, AutoSize = true });
            }
        }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    if (((RadioButton)panel.Controls[i]).Checked)
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    ((RadioButton)panel.Controls[i]).Checked = i == value;
                }
            }
        }
    }

    public class GroupControl : GroupBox
    {
    }

    public class PanelControl : Panel
    {
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    public class SplitContainerControl : SplitContainer
    {
    }

    public class XtraOpenFileDialog : Component
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
        public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }
        public bool RestoreDirectory { get { return dialog.RestoreDirectory; } set { dialog.RestoreDirectory = value; } }
        public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }
    }

    /// <summary>
    /// Empty here, with no Filter, FileName or ShowDialog, unlike the DevExpress save dialog.
    /// </summary>
    public class XtraSaveFileDialog : Component
    {
    }

    public class XtraFolderBrowserDialog : Component
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        /// <summary>
        /// Stored but never applied to the wrapped dialog, unlike DevExpress, where it chooses the
        /// look of the folder dialog.
        /// </summary>
        public FolderBrowserDialogStyle DialogStyle { get; set; }
        public string SelectedPath { get { return dialog.SelectedPath; } set { dialog.SelectedPath = value; } }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
    }

    public class XtraTabPage : TabPage
    {
        // Showing a page brings it to the front of its tab control.
        public new void Show()
        {
            TabControl tabs = Parent as TabControl;
            if (tabs != null)
            {
                tabs.SelectedTab = this;
            }
        }
    }
}
