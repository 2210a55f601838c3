/*
 * Static helpers that write localized text into WinForms and DotNetBar controls, items, tree nodes
 * and grid column headers. Every overload follows the same rule: a null target is ignored, and a
 * null or empty text becomes an empty string before it is assigned. The ButtonItem and
 * SuperTabItem overloads go through SetTextAndTipCore and also copy the text to the tooltip. Form,
 * Label and LabelX go through SetTextCore as plain Controls, and the rest assign inline. Two
 * overloads are extension methods, so form.SetUIText(text) and buttonItem.SetUIText(text) also
 * compile.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace WMDS.core.form.help
{
    public static class FormStringHelper
    {
        /// <summary>
        /// Sets only the tooltip of a ButtonX and leaves its text unchanged; a null text clears the
        /// tooltip.
        /// </summary>
        public static void SetUITooltip(ButtonX item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Tooltip = text;
        }

        public static void SetUIText(this ButtonItem item, String text)
        {
            SetTextAndTipCore(item, text);
        }

        public static void SetUIText(SuperTabItem item, String text)
        {
            SetTextAndTipCore(item, text);
        }

        public static void SetUIText(this System.Windows.Forms.Form form, String text)
        {
            SetTextCore(form, text);
        }

        /// <summary>
        /// Sets the text only; the tooltip keeps whatever it held before.
        /// </summary>
        public static void SetUIText(ButtonX item, String text)
        {
            SetUIText(item, text, false);
        }

        /// <summary>
        /// With tooltip true, the same normalized text goes to the tooltip as well, so a null text
        /// clears both.
        /// </summary>
        public static void SetUIText(ButtonX item, String text, Boolean tooltip)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;

            if (tooltip)
            {
                item.Tooltip = text;
            }
        }

        public static void SetUIText(Label item, String text)
        {
            SetTextCore(item, text);
        }

        public static void SetUIText(LabelX item, String text)
        {
            SetTextCore(item, text);
        }

        public static void SetUIText(Node item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
        }

        /// <summary>
        /// Writes the column's header caption, not any cell value.
        /// </summary>
        public static void SetUIText(DataGridViewColumn item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.HeaderText = text;
        }

        public static void SetUIText(LabelItem item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
        }

        public static void SetUIText(GroupPanel item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
        }

        public static void SetUIText(GroupBox item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
        }

        public static void SetUIText(CheckBoxX item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
        }

        /// <summary>
        /// Shared path for Form, Label and LabelX, which all arrive here typed as Control.
        /// </summary>
        private static void SetTextCore(Control item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
        }

        /// <summary>
        /// Shared by ButtonItem and SuperTabItem as BaseItem; after this call the item's text and
        /// tooltip are equal.
        /// </summary>
        private static void SetTextAndTipCore(BaseItem item, String text)
        {
            if (item == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            item.Text = text;
            item.Tooltip = text;
        }
    }
}
