// Stand-in for the DevComponents Editors (ComboItem, IntegerInput, DateTimeInput and the calendar
// painting types), built on Windows Forms NumericUpDown and DateTimePicker.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>
    /// IntegerInput and DateTimeInput rest on NumericUpDown and DateTimePicker, so the empty state,
    /// the extra buttons and the calendar's marked dates and day painting are kept only as settings
    /// and change nothing, unlike the library, which acts on them.
    /// </summary>
    public enum eDateTimePickerFormat { Short, ShortTime }

    /// <summary>An item of a ComboBoxEx; it shows its Text.</summary>
    public class ComboItem
    {
        public ComboItem()
        {
        }

        public ComboItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The settings of an editor's extra button (not shown).</summary>
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>A whole-number spin box; Value is kept within MinValue..MaxValue and in step with Text.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            BackgroundStyle = new ElementStyle();
            ButtonFreeText = new InputButtonSettings();
        }

        public bool AllowEmptyState { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public InputButtonSettings ButtonFreeText { get; private set; }
        public bool LockUpdateChecked { get; set; }
        public bool ShowUpDown { get; set; }

        public bool IsInputReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public new int Value
        {
            get
            {
                if (UserEdit)
                {
                    ValidateEditText();
                }
                return (int)base.Value;
            }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                int number;
                if (int.TryParse(value, out number))
                {
                    Value = number;
                }
            }
        }
    }

    namespace DateTimeAdv
    {
        public enum eDayPaintParts { None }

        public delegate void DayPaintEventHandler(object sender, DayPaintEventArgs e);

        /// <summary>A day cell of the drop-down calendar.</summary>
        public class DayLabel
        {
            public Rectangle Bounds { get; internal set; }
            public DateTime Date { get; internal set; }
            public bool Selectable { get; set; }
            public bool TrackMouse { get; set; }
        }

        public class DayPaintEventArgs : EventArgs
        {
            public Graphics Graphics { get; internal set; }
            public eDayPaintParts RenderParts { get; set; }

            /// <summary>
            /// Draws nothing here, unlike the library, where it paints the day cell's background;
            /// PaintText likewise draws no text.
            /// </summary>
            public void PaintBackground()
            {
            }

            public void PaintText()
            {
            }
        }

        /// <summary>
        /// The drop-down calendar's settings. The Windows Forms calendar draws its own days, so PaintLabel
        /// is not raised; days before MinDate cannot be picked there.
        /// </summary>
        public class MonthCalendarItem
        {
            public MonthCalendarItem()
            {
                BackgroundStyle = new ElementStyle();
                CommandsBackgroundStyle = new ElementStyle();
                NavigationBackgroundStyle = new ElementStyle();
            }

            public event DayPaintEventHandler PaintLabel;

            public DateTime[] AnnuallyMarkedDates { get; set; }
            public DateTime[] MarkedDates { get; set; }
            public DateTime[] MonthlyMarkedDates { get; set; }
            public DayOfWeek[] WeeklyMarkedDays { get; set; }
            public ElementStyle BackgroundStyle { get; private set; }
            public ElementStyle CommandsBackgroundStyle { get; private set; }
            public ElementStyle NavigationBackgroundStyle { get; private set; }
            public Size CalendarDimensions { get; set; }
            public DateTime DisplayMonth { get; set; }
            public bool Visible { get; set; }
        }

        /// <summary>A date or time picker; values outside MinDate..MaxDate are brought into range instead of refused.</summary>
        public class DateTimeInput : DateTimePicker, ISupportInitialize
        {
            private eDateTimePickerFormat m_Format;

            public DateTimeInput()
            {
                base.Format = DateTimePickerFormat.Short;
                BackgroundStyle = new ElementStyle();
                ButtonDropDown = new InputButtonSettings();
                MonthCalendar = new MonthCalendarItem();
            }

            public bool AllowEmptyState { get; set; }
            public ElementStyle BackgroundStyle { get; private set; }
            public InputButtonSettings ButtonDropDown { get; private set; }
            public bool IsPopupCalendarOpen { get; set; }
            public MonthCalendarItem MonthCalendar { get; private set; }
            public eDotNetBarStyle Style { get; set; }

            public new eDateTimePickerFormat Format
            {
                get { return m_Format; }
                set
                {
                    m_Format = value;
                    base.Format = value == eDateTimePickerFormat.ShortTime ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                    CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    ShowUpDown = value == eDateTimePickerFormat.ShortTime;
                }
            }

            public new DateTime Value
            {
                get { return base.Value; }
                set { base.Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value; }
            }

            public void BeginInit()
            {
            }

            public void EndInit()
            {
            }
        }
    }
}
