// Stand-in for the DevComponents DotNetBar.Validator components (Highlighter, RequiredFieldValidator):
// the highlighter draws a coloured frame around the marked controls on their container.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    /// <summary>
    /// DotNetBar's eHighlightColor offers more colours; only None and Red exist in this stub.
    /// </summary>
    public enum eHighlightColor { None, Red }

    public class Highlighter : Component
    {
        private readonly Dictionary<Control, eHighlightColor> m_Colors = new Dictionary<Control, eHighlightColor>();
        private readonly HashSet<Control> m_OnFocus = new HashSet<Control>();
        private readonly HashSet<Control> m_Watched = new HashSet<Control>();
        private readonly HashSet<Control> m_Painted = new HashSet<Control>();

        public Control ContainerControl { get; set; }
        public string LicenseKey { get; set; }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            m_Colors[control] = color;
            Watch(control);
            Redraw(control);
        }

        /// <summary>Frames the control while it has the focus.</summary>
        public void SetHighlightOnFocus(Control control, bool highlight)
        {
            if (highlight)
            {
                m_OnFocus.Add(control);
            }
            else
            {
                m_OnFocus.Remove(control);
            }
            Watch(control);
        }

        private void Watch(Control control)
        {
            if (!m_Watched.Add(control))
            {
                return;
            }
            control.ParentChanged += delegate { Redraw(control); };
            control.Enter += delegate { Redraw(control); };
            control.Leave += delegate { Redraw(control); };
            control.LocationChanged += delegate { Redraw(control); };
            control.SizeChanged += delegate { Redraw(control); };
            control.VisibleChanged += delegate { Redraw(control); };
        }

        private void Redraw(Control control)
        {
            Control parent = control.Parent;
            if (parent == null)
            {
                return;
            }
            if (m_Painted.Add(parent))
            {
                parent.Paint += Parent_Paint;
            }
            parent.Invalidate();
        }

        /// <summary>
        /// DotNetBar draws its own highlight, while this stub draws a 2-pixel rectangle 2 pixels
        /// outside the control's bounds on the parent's Paint, and Red takes precedence over the
        /// focus frame.
        /// </summary>
        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            foreach (Control control in m_Watched)
            {
                if (control.Parent != sender || !control.Visible)
                {
                    continue;
                }
                eHighlightColor color;
                Color frame;
                if (m_Colors.TryGetValue(control, out color) && color == eHighlightColor.Red)
                {
                    frame = Color.Red;
                }
                else if (m_OnFocus.Contains(control) && control.ContainsFocus)
                {
                    frame = SystemColors.Highlight;
                }
                else
                {
                    continue;
                }
                Rectangle r = control.Bounds;
                r.Inflate(2, 2);
                using (Pen pen = new Pen(frame, 2))
                {
                    e.Graphics.DrawRectangle(pen, r);
                }
            }
        }
    }

    /// <summary>Holds the settings of a required-field check.</summary>
    public class RequiredFieldValidator
    {
        /// <summary>
        /// It only holds settings and checks no control, unlike DotNetBar's validator.
        /// </summary>
        public RequiredFieldValidator(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; set; }
        public eHighlightColor HighlightColor { get; set; }
        public bool IsEmptyStringValid { get; set; }
    }
}
