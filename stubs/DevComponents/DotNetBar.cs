// Stand-in for the DevComponents DotNetBar controls (Bar, ItemPanel, SuperTabControl, LabelX, ButtonX,
// PanelEx, ExpandableSplitter, AdvPropertyGrid, TaskDialog), built on Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tool or status bar: its items are shown in a ToolStrip.</summary>
    public class Bar : Control, ISupportInitialize
    {
        /// <summary>
        /// Bar, ItemPanel and SuperTabControl show their items through a Windows Forms ToolStrip,
        /// which BaseItem.Fill rebuilds when the item list changes, so they look like plain tool
        /// strips rather than the library's own drawn bars. The style and colour settings kept here
        /// as bare properties change nothing on screen.
        /// </summary>
        private readonly ToolStrip m_Strip = new ToolStrip();

        public Bar()
        {
            m_Strip.Dock = DockStyle.Fill;
            m_Strip.AutoSize = false;
            m_Strip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(m_Strip);
            Items = new SubItemsCollection(delegate { BaseItem.Fill(m_Strip.Items, Items, false); });
        }

        public SubItemsCollection Items { get; private set; }
        public bool AntiAlias { get; set; }
        public eBarType BarType { get; set; }
        public bool CanAutoHide { get; set; }
        public int PaddingTop { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_Strip.Font = Font;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A scrolling panel of items, stacked vertically or flowing horizontally.</summary>
    public class ItemPanel : Panel
    {
        private readonly ToolStrip m_Strip = new ToolStrip();
        private eOrientation m_LayoutOrientation;

        public ItemPanel()
        {
            m_Strip.Dock = DockStyle.Top;
            m_Strip.GripStyle = ToolStripGripStyle.Hidden;
            m_Strip.CanOverflow = false;
            m_Strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            m_Strip.BackColor = SystemColors.Window;
            Controls.Add(m_Strip);
            BackgroundStyle = new ElementStyle();
            Items = new SubItemsCollection(delegate { BaseItem.Fill(m_Strip.Items, Items, false); });
        }

        public SubItemsCollection Items { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public string LicenseKey { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return m_LayoutOrientation; }
            set
            {
                m_LayoutOrientation = value;
                m_Strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
            }
        }

        public void RecalcLayout()
        {
            m_Strip.PerformLayout();
        }
    }

    /// <summary>Tabs in a strip above a content area that shows only the selected tab's AttachedControl.</summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip m_Strip = new ToolStrip();
        private SuperTabItem m_SelectedTab;
        private int m_SelectedTabIndex = -1;
        private bool m_TabsVisible = true;

        public SuperTabControl()
        {
            m_Strip.Dock = DockStyle.Top;
            m_Strip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(m_Strip);
            ControlBox = new SuperTabControlBox();
            Tabs = new SubItemsCollection(RebuildTabs);
        }

        public SubItemsCollection Tabs { get; private set; }
        public SuperTabControlBox ControlBox { get; private set; }
        public bool ReorderTabsEnabled { get; set; }
        /// <summary>
        /// Both fonts are only stored, so the tabs keep the strip's font, unlike the library, which
        /// draws tab text with them.
        /// </summary>
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }

        public bool TabsVisible
        {
            get { return m_TabsVisible; }
            set
            {
                m_TabsVisible = value;
                m_Strip.Visible = value;
            }
        }

        public SuperTabItem SelectedTab
        {
            get { return m_SelectedTab; }
            set
            {
                m_SelectedTab = value;
                m_SelectedTabIndex = Tabs.IndexOf(value);
                ShowSelectedTab();
            }
        }

        public int SelectedTabIndex
        {
            get { return m_SelectedTabIndex; }
            set
            {
                m_SelectedTabIndex = value;
                if (value >= 0 && value < Tabs.Count)
                {
                    SelectedTab = Tabs[value] as SuperTabItem;
                }
            }
        }

        private void RebuildTabs()
        {
            BaseItem.Fill(m_Strip.Items, Tabs, false);
            foreach (BaseItem item in Tabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab != null)
                {
                    tab.View.Click += delegate { SelectedTab = tab; };
                }
            }
            if (m_SelectedTab == null || !Tabs.Contains(m_SelectedTab))
            {
                int index = m_SelectedTabIndex >= 0 && m_SelectedTabIndex < Tabs.Count ? m_SelectedTabIndex : 0;
                m_SelectedTab = Tabs.Count > 0 ? Tabs[index] as SuperTabItem : null;
            }
            ShowSelectedTab();
        }

        private void ShowSelectedTab()
        {
            foreach (BaseItem item in Tabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab == null)
                {
                    continue;
                }
                if (tab.View != null)
                {
                    ((ToolStripButton)tab.View).Checked = tab == m_SelectedTab;
                }
                if (tab.AttachedControl != null)
                {
                    if (tab == m_SelectedTab)
                    {
                        tab.AttachedControl.Dock = DockStyle.Fill;
                        tab.AttachedControl.BringToFront();
                    }
                    tab.AttachedControl.Visible = tab == m_SelectedTab;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The strip is docked first, so the content fills the rest.
            m_Strip.SendToBack();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class LabelX : Label
    {
        private StringAlignment m_TextAlignment;
        private StringAlignment m_TextLineAlignment = StringAlignment.Center;

        public LabelX()
        {
            BackgroundStyle = new ElementStyle();
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get; private set; }

        public StringAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set { m_TextAlignment = value; SetAlignment(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return m_TextLineAlignment; }
            set { m_TextLineAlignment = value; SetAlignment(); }
        }

        private void SetAlignment()
        {
            // ContentAlignment values go 1, 2, 4 along a row and rows step by 16.
            int column = 1 << (int)m_TextAlignment;
            int row = (int)m_TextLineAlignment;
            TextAlign = (ContentAlignment)(column << (4 * row));
        }
    }

    public class ButtonX : Button
    {
        private eImagePosition m_ImagePosition;

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Tooltip { get; set; }

        public eImagePosition ImagePosition
        {
            get { return m_ImagePosition; }
            set
            {
                m_ImagePosition = value;
                TextImageRelation = value == eImagePosition.Right ? TextImageRelation.TextBeforeImage
                    : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle();
        }

        public ItemStyle Style { get; private set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class ExpandableSplitter : Splitter
    {
        public bool ExpandActionClick { get; set; }
        public eSplitterStyle Style { get; set; }
        /// <summary>
        /// The colour and scheme-part properties are only stored, and the splitter draws as a plain
        /// Windows Forms Splitter, unlike the library, which paints its background, grip and expand
        /// button with them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    /// <summary>A property grid showing SelectedObject.</summary>
    public class AdvPropertyGrid : PropertyGrid, ISupportInitialize
    {
        public AdvPropertyGrid()
        {
            // Mono's grid fails to sort by category when a property's display name is also the
            // name of a category (the language texts have such), so the rows are alphabetical.
            PropertySort = PropertySort.Alphabetical;
        }

        public Color GridLinesColor { get; set; }
        public ePropertyGridHelpType HelpType { get; set; }

        /// <summary>Ends a cell edit in progress: the grid takes the focus, so the edit box gives up its value.</summary>
        public void CommitEdit()
        {
            if (ContainsFocus)
            {
                Focus();
            }
        }

        /// <summary>
        /// Both arguments are ignored, so the columns keep the widths the grid gives them, unlike
        /// the library, which sets the given column's width.
        /// </summary>
        public void SetPropertyColumnWidth(int column, int width)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A property row of an AdvPropertyGrid, as an editor's context.</summary>
    public class PropertyNode
    {
    }

    public class TaskDialogInfo
    {
        public TaskDialogInfo(string title, eTaskDialogIcon icon, string header, string text, eTaskDialogButton buttons)
        {
            Title = title;
            Icon = icon;
            Header = header;
            Text = text;
            Buttons = buttons;
        }

        internal string Title { get; private set; }
        internal eTaskDialogIcon Icon { get; private set; }
        internal string Header { get; private set; }
        internal string Text { get; private set; }
        internal eTaskDialogButton Buttons { get; private set; }
    }

    public static class TaskDialog
    {
        /// <summary>Shows the question in a message box and returns the button pressed.</summary>
        public static eTaskDialogResult Show(IWin32Window owner, TaskDialogInfo info)
        {
            // Only two button sets and one icon are mapped: any set that holds No becomes Yes and
            // No, every other set becomes OK, and every icon but Question is dropped. The header
            // is put above the text in the message body. The library's task dialog shows the
            // header, icon and buttons as given.
            MessageBoxButtons buttons = (info.Buttons & eTaskDialogButton.No) != 0 ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon icon = info.Icon == eTaskDialogIcon.Question ? MessageBoxIcon.Question : MessageBoxIcon.None;
            string text = string.IsNullOrEmpty(info.Header) ? info.Text : info.Header + Environment.NewLine + Environment.NewLine + info.Text;
            DialogResult result = MessageBox.Show(owner, text, info.Title, buttons, icon);
            return result == DialogResult.Yes || result == DialogResult.OK ? eTaskDialogResult.Yes
                : result == DialogResult.No ? eTaskDialogResult.No : eTaskDialogResult.None;
        }
    }
}
