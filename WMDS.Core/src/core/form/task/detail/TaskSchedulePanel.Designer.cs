namespace WMDS.core.form.task.detail
{
    partial class TaskSchedulePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panContext = new System.Windows.Forms.Panel();
            this.panPeriodically = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labAt = new DevComponents.DotNetBar.LabelX();
            this.cmbAt = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labStarting = new DevComponents.DotNetBar.LabelX();
            this.cmbStarting = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labHours = new DevComponents.DotNetBar.LabelX();
            this.txtHour = new DevComponents.Editors.IntegerInput();
            this.labEvery = new DevComponents.DotNetBar.LabelX();
            this.panScheduleType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkOnce_ = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNoSchedule = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPeriodically = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWeekly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panDateTime = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labTime = new DevComponents.DotNetBar.LabelX();
            this.cmbTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labDate = new DevComponents.DotNetBar.LabelX();
            this.cmbDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.panDaysOfTheWeek = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkSunday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSaturday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkFriday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkThursday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkWednesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTuesday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonday = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panContext.SuspendLayout();
            this.panPeriodically.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStarting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHour)).BeginInit();
            this.panScheduleType.SuspendLayout();
            this.panDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate)).BeginInit();
            this.panDaysOfTheWeek.SuspendLayout();
            this.SuspendLayout();
            // 
            // panContext
            // 
            this.panContext.BackColor = System.Drawing.Color.White;
            this.panContext.Controls.Add(this.panPeriodically);
            this.panContext.Controls.Add(this.panScheduleType);
            this.panContext.Controls.Add(this.panDateTime);
            this.panContext.Controls.Add(this.panDaysOfTheWeek);
            this.panContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContext.Location = new System.Drawing.Point(0, 0);
            this.panContext.Name = "panContext";
            this.panContext.Size = new System.Drawing.Size(631, 419);
            this.panContext.TabIndex = 4;
            // 
            // panPeriodically
            // 
            // 
            // 
            // 
            this.panPeriodically.Style.BackColor = System.Drawing.Color.White;
            this.panPeriodically.Style.BackColor2 = System.Drawing.Color.White;
            this.panPeriodically.Style.BackColorGradientAngle = 90;
            this.panPeriodically.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panPeriodically.Style.BorderBottomWidth = 1;
            this.panPeriodically.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPeriodically.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panPeriodically.Style.BorderLeftWidth = 1;
            this.panPeriodically.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panPeriodically.Style.BorderRightWidth = 1;
            this.panPeriodically.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panPeriodically.Style.BorderTopWidth = 1;
            this.panPeriodically.Style.CornerDiameter = 4;
            this.panPeriodically.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panPeriodically.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPeriodically.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.panPeriodically.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPeriodically.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panPeriodically.Controls.Add(this.labAt);
            this.panPeriodically.Controls.Add(this.cmbAt);
            this.panPeriodically.Controls.Add(this.labStarting);
            this.panPeriodically.Controls.Add(this.cmbStarting);
            this.panPeriodically.Controls.Add(this.labHours);
            this.panPeriodically.Controls.Add(this.txtHour);
            this.panPeriodically.Controls.Add(this.labEvery);
            this.highlighter1.SetHighlightOnFocus(this.panPeriodically, true);
            this.panPeriodically.Location = new System.Drawing.Point(9, 310);
            this.panPeriodically.Name = "panPeriodically";
            this.panPeriodically.Size = new System.Drawing.Size(538, 100);
            // 
            // 
            // 
            this.panPeriodically.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.panPeriodically.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panPeriodically.TabIndex = 11;
            this.panPeriodically.Text = "Periodically";
            this.panPeriodically.Visible = false;
            // 
            // labAt
            // 
            // 
            // 
            // 
            this.labAt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAt.Location = new System.Drawing.Point(361, 4);
            this.labAt.Name = "labAt";
            this.labAt.Size = new System.Drawing.Size(147, 23);
            this.labAt.TabIndex = 20;
            this.labAt.Text = "At";
            // 
            // cmbAt
            // 
            // 
            // 
            // 
            this.cmbAt.AllowEmptyState = false;
            // 
            // 
            // 
            this.cmbAt.BackgroundStyle.Class = "DateTimeInputBackground";
            this.cmbAt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cmbAt.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.cmbAt.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.cmbAt.IsPopupCalendarOpen = false;
            this.cmbAt.Location = new System.Drawing.Point(361, 30);
            // 
            // 
            // 
            this.cmbAt.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbAt.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbAt.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            // 
            // 
            // 
            this.cmbAt.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbAt.MonthCalendar.DisplayMonth = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.cmbAt.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.cmbAt.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbAt.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbAt.MonthCalendar.Visible = false;
            this.cmbAt.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.cmbAt.Name = "cmbAt";
            this.cmbAt.Size = new System.Drawing.Size(147, 23);
            this.cmbAt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbAt.TabIndex = 2;
            this.cmbAt.Value = new System.DateTime(2021, 1, 12, 20, 7, 5, 705);
            this.cmbAt.ValueChanged += new System.EventHandler(this.cmbAt_ValueChanged);
            // 
            // labStarting
            // 
            // 
            // 
            // 
            this.labStarting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labStarting.Location = new System.Drawing.Point(189, 4);
            this.labStarting.Name = "labStarting";
            this.labStarting.Size = new System.Drawing.Size(147, 23);
            this.labStarting.TabIndex = 19;
            this.labStarting.Text = "Starting";
            // 
            // cmbStarting
            // 
            // 
            // 
            // 
            this.cmbStarting.AllowEmptyState = false;
            // 
            // 
            // 
            this.cmbStarting.BackgroundStyle.Class = "DateTimeInputBackground";
            this.cmbStarting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cmbStarting.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.cmbStarting.ButtonDropDown.Visible = true;
            this.cmbStarting.IsPopupCalendarOpen = false;
            this.cmbStarting.Location = new System.Drawing.Point(189, 30);
            // 
            // 
            // 
            this.cmbStarting.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbStarting.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbStarting.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            // 
            // 
            // 
            this.cmbStarting.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbStarting.MonthCalendar.DisplayMonth = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.cmbStarting.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.cmbStarting.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbStarting.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbStarting.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.cmbStarting.MonthCalendar.PaintLabel += new DevComponents.Editors.DateTimeAdv.DayPaintEventHandler(this.cmbStarting_MonthCalendar_PaintLabel);
            this.cmbStarting.Name = "cmbStarting";
            this.cmbStarting.Size = new System.Drawing.Size(147, 23);
            this.cmbStarting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbStarting.TabIndex = 1;
            this.cmbStarting.Value = new System.DateTime(2021, 1, 12, 20, 7, 5, 739);
            // 
            // labHours
            // 
            // 
            // 
            // 
            this.labHours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labHours.Location = new System.Drawing.Point(91, 30);
            this.labHours.Name = "labHours";
            this.labHours.Size = new System.Drawing.Size(48, 23);
            this.labHours.TabIndex = 18;
            this.labHours.Text = "Hours";
            // 
            // txtHour
            // 
            // 
            // 
            // 
            this.txtHour.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtHour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtHour.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtHour.Location = new System.Drawing.Point(17, 30);
            this.txtHour.MaxValue = 24;
            this.txtHour.MinValue = 1;
            this.txtHour.Name = "txtHour";
            this.txtHour.ShowUpDown = true;
            this.txtHour.Size = new System.Drawing.Size(68, 23);
            this.txtHour.TabIndex = 0;
            this.txtHour.Value = 2;
            // 
            // labEvery
            // 
            // 
            // 
            // 
            this.labEvery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEvery.Location = new System.Drawing.Point(17, 4);
            this.labEvery.Name = "labEvery";
            this.labEvery.Size = new System.Drawing.Size(66, 23);
            this.labEvery.TabIndex = 4;
            this.labEvery.Text = "Every";
            // 
            // panScheduleType
            // 
            // 
            // 
            // 
            this.panScheduleType.Style.BackColor = System.Drawing.Color.White;
            this.panScheduleType.Style.BackColor2 = System.Drawing.Color.White;
            this.panScheduleType.Style.BackColorGradientAngle = 90;
            this.panScheduleType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panScheduleType.Style.BorderBottomWidth = 1;
            this.panScheduleType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panScheduleType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panScheduleType.Style.BorderLeftWidth = 1;
            this.panScheduleType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panScheduleType.Style.BorderRightWidth = 1;
            this.panScheduleType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panScheduleType.Style.BorderTopWidth = 1;
            this.panScheduleType.Style.CornerDiameter = 4;
            this.panScheduleType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panScheduleType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panScheduleType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.panScheduleType.CanvasColor = System.Drawing.SystemColors.Control;
            this.panScheduleType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panScheduleType.Controls.Add(this.chkOnce_);
            this.panScheduleType.Controls.Add(this.chkNoSchedule);
            this.panScheduleType.Controls.Add(this.chkPeriodically);
            this.panScheduleType.Controls.Add(this.chkWeekly);
            this.highlighter1.SetHighlightOnFocus(this.panScheduleType, true);
            this.panScheduleType.Location = new System.Drawing.Point(9, 16);
            this.panScheduleType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panScheduleType.Name = "panScheduleType";
            this.panScheduleType.Size = new System.Drawing.Size(464, 59);
            // 
            // 
            // 
            this.panScheduleType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.panScheduleType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panScheduleType.TabIndex = 10;
            this.panScheduleType.Text = "Schedule Type";
            // 
            // chkOnce_
            // 
            this.chkOnce_.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkOnce_.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.chkOnce_.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkOnce_.Location = new System.Drawing.Point(128, 7);
            this.chkOnce_.Name = "chkOnce_";
            this.chkOnce_.Size = new System.Drawing.Size(104, 23);
            this.chkOnce_.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOnce_.TabIndex = 0;
            this.chkOnce_.Text = "Once";
            this.chkOnce_.CheckedChanged += new System.EventHandler(this.ScheduleTypeCheckedChanged);
            // 
            // chkNoSchedule
            // 
            this.chkNoSchedule.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkNoSchedule.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.chkNoSchedule.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkNoSchedule.Location = new System.Drawing.Point(3, 7);
            this.chkNoSchedule.Name = "chkNoSchedule";
            this.chkNoSchedule.Size = new System.Drawing.Size(119, 23);
            this.chkNoSchedule.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNoSchedule.TabIndex = 13;
            this.chkNoSchedule.Text = "Now";
            this.chkNoSchedule.CheckedChanged += new System.EventHandler(this.ScheduleTypeCheckedChanged);
            // 
            // chkPeriodically
            // 
            this.chkPeriodically.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkPeriodically.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.chkPeriodically.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkPeriodically.Location = new System.Drawing.Point(363, 7);
            this.chkPeriodically.Name = "chkPeriodically";
            this.chkPeriodically.Size = new System.Drawing.Size(125, 23);
            this.chkPeriodically.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPeriodically.TabIndex = 2;
            this.chkPeriodically.Text = "Periodically";
            this.chkPeriodically.Visible = false;
            this.chkPeriodically.CheckedChanged += new System.EventHandler(this.ScheduleTypeCheckedChanged);
            // 
            // chkWeekly
            // 
            this.chkWeekly.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkWeekly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.chkWeekly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkWeekly.Location = new System.Drawing.Point(245, 7);
            this.chkWeekly.Name = "chkWeekly";
            this.chkWeekly.Size = new System.Drawing.Size(125, 23);
            this.chkWeekly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWeekly.TabIndex = 1;
            this.chkWeekly.Text = "Weekly";
            this.chkWeekly.Visible = false;
            this.chkWeekly.CheckedChanged += new System.EventHandler(this.ScheduleTypeCheckedChanged);
            // 
            // panDateTime
            // 
            // 
            // 
            // 
            this.panDateTime.Style.BackColor = System.Drawing.Color.White;
            this.panDateTime.Style.BackColor2 = System.Drawing.Color.White;
            this.panDateTime.Style.BackColorGradientAngle = 90;
            this.panDateTime.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDateTime.Style.BorderBottomWidth = 1;
            this.panDateTime.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDateTime.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDateTime.Style.BorderLeftWidth = 1;
            this.panDateTime.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDateTime.Style.BorderRightWidth = 1;
            this.panDateTime.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDateTime.Style.BorderTopWidth = 1;
            this.panDateTime.Style.CornerDiameter = 4;
            this.panDateTime.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panDateTime.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDateTime.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.panDateTime.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDateTime.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panDateTime.Controls.Add(this.labTime);
            this.panDateTime.Controls.Add(this.cmbTime);
            this.panDateTime.Controls.Add(this.labDate);
            this.panDateTime.Controls.Add(this.cmbDate);
            this.highlighter1.SetHighlightOnFocus(this.panDateTime, true);
            this.panDateTime.Location = new System.Drawing.Point(9, 88);
            this.panDateTime.Name = "panDateTime";
            this.panDateTime.Size = new System.Drawing.Size(464, 92);
            // 
            // 
            // 
            this.panDateTime.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.panDateTime.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panDateTime.TabIndex = 9;
            this.panDateTime.Text = "Date/Time";
            // 
            // labTime
            // 
            // 
            // 
            // 
            this.labTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTime.Location = new System.Drawing.Point(233, 5);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(147, 23);
            this.labTime.TabIndex = 3;
            this.labTime.Text = "Time";
            // 
            // cmbTime
            // 
            // 
            // 
            // 
            this.cmbTime.AllowEmptyState = false;
            // 
            // 
            // 
            this.cmbTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.cmbTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cmbTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.cmbTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.cmbTime.IsPopupCalendarOpen = false;
            this.cmbTime.Location = new System.Drawing.Point(233, 30);
            // 
            // 
            // 
            this.cmbTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            // 
            // 
            // 
            this.cmbTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbTime.MonthCalendar.DisplayMonth = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.cmbTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.cmbTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbTime.MonthCalendar.Visible = false;
            this.cmbTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(147, 23);
            this.cmbTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTime.TabIndex = 1;
            this.cmbTime.Value = new System.DateTime(2021, 1, 12, 20, 7, 5, 813);
            this.cmbTime.ValueChanged += new System.EventHandler(this.cmbTime_ValueChanged);
            // 
            // labDate
            // 
            // 
            // 
            // 
            this.labDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDate.Location = new System.Drawing.Point(17, 5);
            this.labDate.Name = "labDate";
            this.labDate.Size = new System.Drawing.Size(147, 23);
            this.labDate.TabIndex = 1;
            this.labDate.Text = "Date";
            // 
            // cmbDate
            // 
            // 
            // 
            // 
            this.cmbDate.AllowEmptyState = false;
            // 
            // 
            // 
            this.cmbDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.cmbDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cmbDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.cmbDate.ButtonDropDown.Visible = true;
            this.cmbDate.IsPopupCalendarOpen = false;
            this.cmbDate.Location = new System.Drawing.Point(17, 30);
            // 
            // 
            // 
            this.cmbDate.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            // 
            // 
            // 
            this.cmbDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbDate.MonthCalendar.DisplayMonth = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.cmbDate.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.cmbDate.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.cmbDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cmbDate.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.cmbDate.MonthCalendar.PaintLabel += new DevComponents.Editors.DateTimeAdv.DayPaintEventHandler(this.cmbDate_MonthCalendar_PaintLabel);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(147, 23);
            this.cmbDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDate.TabIndex = 0;
            this.cmbDate.Value = new System.DateTime(0L);
            // 
            // panDaysOfTheWeek
            // 
            // 
            // 
            // 
            this.panDaysOfTheWeek.Style.BackColor = System.Drawing.Color.White;
            this.panDaysOfTheWeek.Style.BackColor2 = System.Drawing.Color.White;
            this.panDaysOfTheWeek.Style.BackColorGradientAngle = 90;
            this.panDaysOfTheWeek.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDaysOfTheWeek.Style.BorderBottomWidth = 1;
            this.panDaysOfTheWeek.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDaysOfTheWeek.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDaysOfTheWeek.Style.BorderLeftWidth = 1;
            this.panDaysOfTheWeek.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDaysOfTheWeek.Style.BorderRightWidth = 1;
            this.panDaysOfTheWeek.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panDaysOfTheWeek.Style.BorderTopWidth = 1;
            this.panDaysOfTheWeek.Style.CornerDiameter = 4;
            this.panDaysOfTheWeek.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panDaysOfTheWeek.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDaysOfTheWeek.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.panDaysOfTheWeek.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDaysOfTheWeek.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panDaysOfTheWeek.Controls.Add(this.chkSunday);
            this.panDaysOfTheWeek.Controls.Add(this.chkSaturday);
            this.panDaysOfTheWeek.Controls.Add(this.chkFriday);
            this.panDaysOfTheWeek.Controls.Add(this.chkThursday);
            this.panDaysOfTheWeek.Controls.Add(this.chkWednesday);
            this.panDaysOfTheWeek.Controls.Add(this.chkTuesday);
            this.panDaysOfTheWeek.Controls.Add(this.chkMonday);
            this.highlighter1.SetHighlightOnFocus(this.panDaysOfTheWeek, true);
            this.panDaysOfTheWeek.Location = new System.Drawing.Point(9, 209);
            this.panDaysOfTheWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panDaysOfTheWeek.Name = "panDaysOfTheWeek";
            this.panDaysOfTheWeek.Size = new System.Drawing.Size(588, 96);
            // 
            // 
            // 
            this.panDaysOfTheWeek.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.panDaysOfTheWeek.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panDaysOfTheWeek.TabIndex = 1;
            this.panDaysOfTheWeek.Text = "Days of the week";
            this.panDaysOfTheWeek.Visible = false;
            // 
            // chkSunday
            // 
            this.chkSunday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkSunday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSunday.Location = new System.Drawing.Point(291, 38);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(125, 23);
            this.chkSunday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSunday.TabIndex = 5;
            this.chkSunday.Text = "Sunday";
            this.chkSunday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // chkSaturday
            // 
            this.chkSaturday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkSaturday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSaturday.Location = new System.Drawing.Point(148, 38);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(125, 23);
            this.chkSaturday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSaturday.TabIndex = 3;
            this.chkSaturday.Text = "Saturday";
            this.chkSaturday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // chkFriday
            // 
            this.chkFriday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkFriday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFriday.Location = new System.Drawing.Point(5, 38);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(125, 23);
            this.chkFriday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkFriday.TabIndex = 1;
            this.chkFriday.Text = "Friday";
            this.chkFriday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // chkThursday
            // 
            this.chkThursday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkThursday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkThursday.Location = new System.Drawing.Point(434, 11);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(125, 23);
            this.chkThursday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkThursday.TabIndex = 6;
            this.chkThursday.Text = "Thursday";
            this.chkThursday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // chkWednesday
            // 
            this.chkWednesday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkWednesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWednesday.Location = new System.Drawing.Point(291, 9);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Size = new System.Drawing.Size(125, 23);
            this.chkWednesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkWednesday.TabIndex = 4;
            this.chkWednesday.Text = "Wednesday";
            this.chkWednesday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // chkTuesday
            // 
            this.chkTuesday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkTuesday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTuesday.Location = new System.Drawing.Point(148, 9);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(125, 23);
            this.chkTuesday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTuesday.TabIndex = 2;
            this.chkTuesday.Text = "Tuesday";
            this.chkTuesday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // chkMonday
            // 
            this.chkMonday.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.chkMonday.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonday.Checked = true;
            this.chkMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonday.CheckValue = "Y";
            this.chkMonday.Location = new System.Drawing.Point(5, 9);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(125, 23);
            this.chkMonday.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonday.TabIndex = 0;
            this.chkMonday.Text = "Monday";
            this.chkMonday.CheckedChanged += new System.EventHandler(this.WeeklyCheckedChanged);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // TaskSchedulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panContext);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskSchedulePanel";
            this.Size = new System.Drawing.Size(631, 419);
            this.Load += new System.EventHandler(this.TaskSchedulePanel_Load);
            this.panContext.ResumeLayout(false);
            this.panPeriodically.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStarting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHour)).EndInit();
            this.panScheduleType.ResumeLayout(false);
            this.panDateTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate)).EndInit();
            this.panDaysOfTheWeek.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panContext;
        private DevComponents.DotNetBar.Controls.GroupPanel panDateTime;
        private DevComponents.DotNetBar.LabelX labTime;
        private DevComponents.DotNetBar.LabelX labDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput cmbDate;
        private DevComponents.DotNetBar.Controls.GroupPanel panDaysOfTheWeek;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSunday;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSaturday;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFriday;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkThursday;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWednesday;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTuesday;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonday;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.Controls.GroupPanel panScheduleType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPeriodically;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWeekly;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOnce_;
        private DevComponents.DotNetBar.Controls.GroupPanel panPeriodically;
        private DevComponents.DotNetBar.LabelX labAt;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput cmbAt;
        private DevComponents.DotNetBar.LabelX labStarting;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput cmbStarting;
        private DevComponents.DotNetBar.LabelX labHours;
        private DevComponents.Editors.IntegerInput txtHour;
        private DevComponents.DotNetBar.LabelX labEvery;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput cmbTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkNoSchedule;
    }
}
