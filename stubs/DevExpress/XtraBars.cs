// Stand-in for the DevExpress bars, ribbon and docking library (not served here). Written from the project's callers:
// bar items are plain objects raising ItemClick, the ribbon shows each page as a tab whose groups hold one Windows Forms
// button per item, and the docking types are plain panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;

        // Raised when Caption or Enabled changes, so the ribbon button that shows the item follows it.
        internal event EventHandler Changed;

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The shortcut is only stored, so no key press ever raises ItemClick here, unlike
        /// DevExpress, where pressing the shortcut invokes the item.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public virtual void PerformClick()
        {
            if (enabled)
            {
                ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        /// <summary>
        /// The beginGroup argument is dropped, so no separator ever appears before the item, unlike
        /// DevExpress, where it sets BeginGroup.
        /// </summary>
        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool AllowTextClipping { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    /// <summary>
    /// Unlike the DevExpress ribbon, this is a plain tab control that builds its buttons only in
    /// EndInit, so pages, groups or items added later stay unseen until EndInit runs again.
    /// </summary>
    public class RibbonControl : TabControl, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 100;
        }

        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public BarItem SearchEditItem { get; } = new BarItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        // Lays the pages out: one tab a page, one captioned box a group, one button an item.
        public void EndInit()
        {
            TabPages.Clear();
            foreach (RibbonPage page in Pages)
            {
                TabPage tab = new TabPage(page.Text ?? page.Name);
                FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (RibbonPageGroup group in page.Groups)
                {
                    GroupBox box = new GroupBox { Text = group.Text ?? group.Name, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    FlowLayoutPanel buttons = new FlowLayoutPanel { Location = new Point(4, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    foreach (BarItem item in group.ItemLinks)
                    {
                        buttons.Controls.Add(CreateButton(item));
                    }
                    box.Controls.Add(buttons);
                    groups.Controls.Add(box);
                }
                tab.Controls.Add(groups);
                TabPages.Add(tab);
            }
        }

        private static Button CreateButton(BarItem item)
        {
            Button button = new Button { AutoSize = true, Text = item.Caption, Enabled = item.Enabled, Tag = item };
            item.Changed += delegate { button.Text = item.Caption; button.Enabled = item.Enabled; };
            BarSubItem subItem = item as BarSubItem;
            if (subItem == null)
            {
                button.Click += delegate { item.PerformClick(); };
            }
            else
            {
                button.Click += delegate
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    foreach (LinkPersistInfo link in subItem.LinksPersistInfo)
                    {
                        BarItem linked = link.Item;
                        menu.Items.Add(linked.Caption, null, delegate { linked.PerformClick(); }).Enabled = linked.Enabled;
                    }
                    menu.Show(button, 0, button.Height);
                };
            }
            return button;
        }
    }

    public class RibbonFormIconOptions
    {
        public Image Image { get; set; }
    }

    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonFormIconOptions IconOptions { get; } = new RibbonFormIconOptions();
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Empty here, so no panel is ever docked, floated or hidden, unlike the DevExpress dock
    /// manager.
    /// </summary>
    public class DockManager : Component
    {
    }

    public class DockPanel : Panel
    {
    }

    public class ControlContainer : Panel
    {
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManager : Component
    {
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : Component
    {
    }

    public class DocumentGroup : Component
    {
    }

    public class Document : Component
    {
    }
}
