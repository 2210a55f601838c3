// Stand-in for the DevComponents DotNetBar.Controls controls (CheckBoxX, TextBoxX, ComboBoxEx,
// GroupPanel, WarningBox, ReflectionLabel), built on Windows Forms controls.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    internal static class Markup
    {
        /// <summary>Text markup such as "&lt;b&gt;Warning&lt;/b&gt;" shown as plain text.</summary>
        internal static string Strip(string text)
        {
            return text == null ? null : Regex.Replace(text, "<[^>]*>", "");
        }
    }

    /// <summary>A check box; with CheckBoxStyle RadioButton it is one of a group of exclusive boxes in its container.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle m_CheckBoxStyle;
        private CheckState m_ReportedState;

        public CheckBoxX()
        {
            BackgroundStyle = new ElementStyle();
        }

        public event EventHandler CheckValueChanged;

        public ElementStyle BackgroundStyle { get; private set; }
        public object CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return m_CheckBoxStyle; }
            set
            {
                m_CheckBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // A radio box is only ever checked by a click, never unchecked.
            if (m_CheckBoxStyle == eCheckBoxStyle.RadioButton && !Checked)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (m_CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    CheckBoxX other = control as CheckBoxX;
                    if (other != null && other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
            ReportCheckValue();
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ReportCheckValue();
        }

        /// <summary>Raises CheckValueChanged once for each change of CheckState, whichever property changed it.</summary>
        private void ReportCheckValue()
        {
            if (CheckState == m_ReportedState)
            {
                return;
            }
            m_ReportedState = CheckState;
            if (CheckValueChanged != null)
            {
                CheckValueChanged(this, EventArgs.Empty);
            }
        }
    }

    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
        }

        public ElementStyle Border { get; private set; }
        public bool WatermarkEnabled { get; set; }
    }

    /// <summary>A combo box; the owner-draw mode the designers set is kept only as a value, so items draw as usual.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public new DrawMode DrawMode { get; set; }
    }

    /// <summary>A captioned group of controls.</summary>
    public class GroupPanel : GroupBox
    {
        public GroupPanel()
        {
            Style = new ElementStyle();
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; private set; }
        public ElementStyle StyleMouseDown { get; private set; }
        public ElementStyle StyleMouseOver { get; private set; }
    }

    /// <summary>A bar with an image and a message (markup shown as plain text).</summary>
    public class WarningBox : Panel
    {
        private readonly PictureBox m_Picture = new PictureBox();
        private readonly Label m_Label = new Label();

        public WarningBox()
        {
            m_Picture.Dock = DockStyle.Left;
            m_Picture.SizeMode = PictureBoxSizeMode.CenterImage;
            m_Label.Dock = DockStyle.Fill;
            m_Label.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(m_Label);
            Controls.Add(m_Picture);
        }

        public bool CloseButtonVisible { get; set; }
        public bool OptionsButtonVisible { get; set; }

        public Image Image
        {
            get { return m_Picture.Image; }
            set { m_Picture.Image = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                m_Label.Text = Markup.Strip(value);
            }
        }
    }

    /// <summary>A title label (markup shown as plain text, no reflection drawn).</summary>
    public class ReflectionLabel : Label
    {
        public ReflectionLabel()
        {
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; private set; }
        public bool ReflectionEnabled { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.Strip(value); }
        }
    }
}
