// Stand-in for the DevComponents DotNetBar items (BaseItem, ButtonItem, LabelItem, TextBoxItem,
// CheckBoxItem, SuperTabItem): plain objects shown through Windows Forms ToolStrip items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a Bar, ItemPanel, SuperTabControl or drop-down; its host draws it as a ToolStripItem.</summary>
    public class BaseItem : Component
    {
        /// <summary>
        /// Items are shown as Windows Forms ToolStrip items made by their host. Only the properties
        /// that UpdateView copies onto those reach the screen; the rest are kept and change
        /// nothing, unlike the library, which draws with them.
        /// </summary>
        private string m_Text;
        private string m_Tooltip;
        private bool m_Visible = true;
        private bool m_Enabled = true;
        private bool m_BeginGroup;
        private eItemAlignment m_ItemAlignment;
        private SubItemsCollection m_SubItems;

        internal ToolStripItem View;
        internal SubItemsCollection Parent;

        public event EventHandler Click;

        public string Name { get; set; }
        public string Text { get { return m_Text; } set { m_Text = value; Refresh(); } }
        public string Tooltip { get { return m_Tooltip; } set { m_Tooltip = value; Refresh(); } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; Refresh(); } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; Refresh(); } }
        public bool BeginGroup { get { return m_BeginGroup; } set { m_BeginGroup = value; Rebuild(); } }
        public eItemAlignment ItemAlignment { get { return m_ItemAlignment; } set { m_ItemAlignment = value; Refresh(); } }

        public SubItemsCollection SubItems
        {
            get
            {
                if (m_SubItems == null)
                {
                    m_SubItems = new SubItemsCollection(Rebuild);
                }
                return m_SubItems;
            }
        }

        internal bool HasSubItems { get { return m_SubItems != null && m_SubItems.Count > 0; } }

        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripLabel();
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Text = m_Text;
            view.ToolTipText = m_Tooltip;
            view.Available = m_Visible;
            view.Enabled = m_Enabled;
            view.Alignment = m_ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        /// <summary>Copies the properties onto the shown item.</summary>
        internal void Refresh()
        {
            if (View != null)
            {
                UpdateView(View);
            }
        }

        /// <summary>Asks the host to make the shown items again (structure changed).</summary>
        internal void Rebuild()
        {
            if (Parent != null)
            {
                Parent.OnChanged();
            }
        }

        /// <summary>Fills a ToolStrip item list with views of the given items.</summary>
        internal static void Fill(ToolStripItemCollection target, SubItemsCollection items, bool inMenu)
        {
            target.Clear();
            foreach (BaseItem item in items)
            {
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                ToolStripItem view = item.CreateView(inMenu);
                item.View = view;
                item.UpdateView(view);
                BaseItem clicked = item;
                ToolStripSplitButton split = view as ToolStripSplitButton;
                if (split != null)
                {
                    split.ButtonClick += delegate { clicked.RaiseClick(); };
                }
                else
                {
                    view.Click += delegate { clicked.RaiseClick(); };
                }
                target.Add(view);
            }
        }
    }

    /// <summary>The item list of a host or of an item's drop-down.</summary>
    public class SubItemsCollection : IEnumerable
    {
        private readonly List<BaseItem> m_Items = new List<BaseItem>();
        private readonly Action m_Changed;

        internal SubItemsCollection(Action changed)
        {
            m_Changed = changed;
        }

        public int Count { get { return m_Items.Count; } }

        public BaseItem this[int index] { get { return m_Items[index]; } }

        public void Add(BaseItem item)
        {
            item.Parent = this;
            m_Items.Add(item);
            OnChanged();
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                item.Parent = this;
                m_Items.Add(item);
            }
            OnChanged();
        }

        public void Clear()
        {
            foreach (BaseItem item in m_Items)
            {
                item.Parent = null;
                item.View = null;
            }
            m_Items.Clear();
            OnChanged();
        }

        internal bool Contains(BaseItem item)
        {
            return m_Items.Contains(item);
        }

        internal int IndexOf(BaseItem item)
        {
            return m_Items.IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        internal void OnChanged()
        {
            m_Changed();
        }
    }

    public class ButtonItem : BaseItem
    {
        private bool m_Checked;
        private bool m_AutoExpandOnClick;
        private Image m_Image;
        private eImagePosition m_ImagePosition;

        public bool Checked { get { return m_Checked; } set { m_Checked = value; Refresh(); } }
        public Image Image { get { return m_Image; } set { m_Image = value; Refresh(); } }
        public eImagePosition ImagePosition { get { return m_ImagePosition; } set { m_ImagePosition = value; Refresh(); } }
        public bool AutoExpandOnClick { get { return m_AutoExpandOnClick; } set { m_AutoExpandOnClick = value; Rebuild(); } }
        /// <summary>
        /// DisabledImage, ButtonStyle, ColorTable, FontBold and PopupWidth are only stored. A
        /// disabled button shows its Image as Windows Forms greys it, the display is always image
        /// and text, the text is never bold and the drop-down sizes itself. The library uses each
        /// of these settings.
        /// </summary>
        public Image DisabledImage { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public bool FontBold { get; set; }
        public int PopupWidth { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripDropDownItem dropDown;
            if (inMenu)
            {
                dropDown = new ToolStripMenuItem();
            }
            else if (!HasSubItems)
            {
                return new ToolStripButton { ImageScaling = ToolStripItemImageScaling.None };
            }
            else if (AutoExpandOnClick)
            {
                dropDown = new ToolStripDropDownButton();
            }
            else
            {
                dropDown = new ToolStripSplitButton();
            }
            dropDown.ImageScaling = ToolStripItemImageScaling.None;
            if (HasSubItems)
            {
                Fill(dropDown.DropDownItems, SubItems, true);
            }
            return dropDown;
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Image = m_Image;
            view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            switch (m_ImagePosition)
            {
                case eImagePosition.Right:
                    view.TextImageRelation = TextImageRelation.TextBeforeImage;
                    break;
                case eImagePosition.Bottom:
                    view.TextImageRelation = TextImageRelation.TextAboveImage;
                    break;
                default:
                    view.TextImageRelation = TextImageRelation.ImageBeforeText;
                    break;
            }
            if (view is ToolStripButton)
            {
                ((ToolStripButton)view).Checked = m_Checked;
            }
            else if (view is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)view).Checked = m_Checked;
            }
        }
    }

    public class LabelItem : BaseItem
    {
        private Image m_Image;
        private Color m_ForeColor;
        private Color m_BackColor;

        public Image Image { get { return m_Image; } set { m_Image = value; Refresh(); } }
        public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; Refresh(); } }
        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; Refresh(); } }
        /// <summary>
        /// The border, padding and line colour settings are only stored, so the label gets no
        /// border or extra padding, unlike the library.
        /// </summary>
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public Color SingleLineColor { get; set; }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Image = m_Image;
            view.ForeColor = m_ForeColor.IsEmpty ? SystemColors.ControlText : m_ForeColor;
            view.BackColor = m_BackColor;
        }
    }

    public class TextBoxItem : BaseItem
    {
        private int m_MaxLength = 32767;
        private int m_TextBoxWidth = 64;
        private HorizontalAlignment m_TextAlign;

        public int MaxLength { get { return m_MaxLength; } set { m_MaxLength = value; Refresh(); } }
        public int TextBoxWidth { get { return m_TextBoxWidth; } set { m_TextBoxWidth = value; Refresh(); } }
        public HorizontalAlignment TextAlign { get { return m_TextAlign; } set { m_TextAlign = value; Refresh(); } }
        /// <summary>
        /// The watermark colour is only stored and no watermark is drawn, unlike the library, which
        /// draws its watermark text in this colour.
        /// </summary>
        public Color WatermarkColor { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripTextBox();
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripTextBox box = (ToolStripTextBox)view;
            box.MaxLength = m_MaxLength;
            box.TextBoxTextAlign = m_TextAlign;
            box.Width = m_TextBoxWidth;
        }
    }

    /// <summary>Sent as sender by DataGridViewCheckBoxXColumn.Click, carrying the new check state.</summary>
    public class CheckBoxItem : BaseItem
    {
        /// <summary>
        /// Placed in a bar, this item shows as a plain label with no check box, since it keeps
        /// BaseItem's label view, unlike the library's check box item.
        /// </summary>
        public bool Checked { get; set; }
    }

    /// <summary>A tab of a SuperTabControl; the control shows only the selected tab's AttachedControl.</summary>
    public class SuperTabItem : BaseItem
    {
        private Control m_AttachedControl;

        public Control AttachedControl { get { return m_AttachedControl; } set { m_AttachedControl = value; Rebuild(); } }
        public bool GlobalItem { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripButton();
        }
    }

    /// <summary>The close and menu boxes of a SuperTabControl's tab strip (not shown).</summary>
    public class SuperTabControlBox : BaseItem
    {
        public SuperTabControlBox()
        {
            CloseBox = new BaseItem();
            MenuBox = new BaseItem();
        }

        public BaseItem CloseBox { get; private set; }
        public BaseItem MenuBox { get; private set; }
    }
}
