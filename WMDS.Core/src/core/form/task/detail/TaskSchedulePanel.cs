/*
 * Edits a task's schedule in a WinForms user control: radio buttons pick no schedule (Now), once,
 * weekly or periodic, and only the date, time, weekday and interval inputs that fit the chosen
 * kind are enabled. SetTaskSchedule copies a TaskSchedule into the controls and keeps that same
 * object, and GetTaskSchedule writes the controls back into it and returns it, so a caller's
 * object changes in place. SetTaskEditType enables or disables whole panels, while
 * SetTaskScheduleType toggles single inputs per kind. Event handlers relabel controls on language
 * change, keep at least one weekday ticked, cross out early calendar days and push times on
 * today's date at least five minutes ahead.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;

using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.form.task.type;

using DorriLor.commons.help;


namespace WMDS.core.form.task.detail
{
    public partial class TaskSchedulePanel : UserControl
    {
        /// <summary>
        /// Edit mode last passed to SetTaskEditType; in this control it is only read back by
        /// GetTaskEditType.
        /// </summary>
        private TaskEditType m_TaskEditType;

        /// <summary>
        /// Schedule being shown. It is set by SetTaskSchedule (a new TaskSchedule when given null)
        /// or created by UpdateUI2TaskSchedule, and its fields are overwritten in place whenever
        /// the controls are written back.
        /// </summary>
        private TaskSchedule m_TaskSchedule;

        // 必須继承这个属性
        public DevComponents.DotNetBar.SuperTabItem TabItem { get; set; }

        public TaskSchedulePanel()
        {
            InitializeComponent();
        }

        private void TaskSchedulePanel_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode) { return; }

            // 语言修改
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            // The handler is subscribed for later changes and also called once directly with the
            // language as sender, because it casts sender to WMDSLanguage; the null event args are
            // never read.
            language.SettingUpdated += language_SettingUpdated;
            this.language_SettingUpdated(language, null);//设置初期语言文字


            // Reapplies whatever SetTaskSchedule stored before the control loaded; if nothing was
            // stored, a new TaskSchedule with default values is created and shown.
            SetTaskSchedule(m_TaskSchedule);

            // 任务调度 - 日期, - 突发 - 日添加上很多日期选择限制
            DateTime yesterday = System.DateTime.Now.AddDays(-1);
            // MinDate is yesterday at the current clock time, and the paint handlers compare each
            // cell's date against it. At 14:00 on the 10th, the 9th's cell (00:00) is earlier than
            // the 9th at 14:00 and gets crossed out, while the 10th stays selectable.
            cmbDate.MinDate = yesterday;
            cmbStarting.MinDate = yesterday;

        }

        /// <summary>
        /// 语言修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // 当前语言
            WMDSLanguage language = (WMDSLanguage)sender;

            // Only the schedule type group, the Now and Once buttons and the Date/Time group are
            // relabelled; the Weekly, Periodically, weekday and interval controls keep their
            // designer text.
            FormStringHelper.SetUIText(panScheduleType, language.TaskSchedule_ScheduleType);
            FormStringHelper.SetUIText(chkNoSchedule, language.TaskScheduleType_Now);//"Now"
            FormStringHelper.SetUIText(chkOnce_, language.TaskScheduleType_Once);

            FormStringHelper.SetUIText(panDateTime, language.TaskSchedule_DateTime);//"date/Time"
            FormStringHelper.SetUIText(labDate, language.TaskSchedule_Date);
            FormStringHelper.SetUIText(labTime, language.TaskSchedule_Time);
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the current control state into m_TaskSchedule and then reloads the controls
            // from it, which runs SetTaskScheduleType and the weekday rule again.
            UpdateUI2TaskSchedule();

            SetTaskSchedule(m_TaskSchedule);
        }

        private void ScheduleTypeCheckedChanged(object sender, EventArgs e)
        {
            // Shared CheckedChanged handler of the four type radio buttons. It runs for the button
            // being cleared as well as the one being set, and maps whichever is checked to a type,
            // falling back to NoSchedule when none is.
            if (chkOnce_.Checked)
            {
                SetTaskScheduleType(TaskScheduleType.Once_);
            }
            else if (chkWeekly.Checked)
            {
                SetTaskScheduleType(TaskScheduleType.Weekly);
            }
            else if (chkPeriodically.Checked)
            {
                SetTaskScheduleType(TaskScheduleType.Periodically);
            }
            else 
            {
                SetTaskScheduleType(TaskScheduleType.NoSchedule);
            }

        }

        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }

        /// <summary>
        /// Only Add and Update make the panels editable. SetTaskScheduleType also sets
        /// panDaysOfTheWeek and panPeriodically Enabled, so calling it after this replaces those
        /// two values.
        /// </summary>
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            if (taskEditType == TaskEditType.Add || taskEditType == TaskEditType.Update)
            {
                panScheduleType.Enabled = true;
                panDaysOfTheWeek.Enabled = true;
                panDateTime.Enabled = true;
                panPeriodically.Enabled = true;
            }
            else
            {
                panScheduleType.Enabled = false;
                panDaysOfTheWeek.Enabled = false;
                panDateTime.Enabled = false;
                panPeriodically.Enabled = false;
            }


        }


        public void SetTaskSchedule(TaskSchedule taskSchedule)
        {

            // Defaults used when taskSchedule is null: no weekday, date now, time and At 30
            // minutes ahead, an interval of 2 hours and start now.
            bool mondayEnabled = false;
            bool tuesdayEnabled = false;
            bool wednesdayEnabled = false;
            bool thursdayEnabled = false;
            bool fridayEnabled = false;
            bool saturdayEnabled = false;
            bool sundayEnabled = false;
            
            DateTime dtDate = DateTime.Now;
            DateTime dtTime = dtDate.AddMinutes(30);

            int hour = 2;
            DateTime startTime = dtDate;
            DateTime dtATtime = dtDate.AddMinutes(30);

            if (taskSchedule != null)
            {
                taskSchedule.GetTaskScheduleType();
                mondayEnabled = taskSchedule.MondayEnabled;
                tuesdayEnabled = taskSchedule.TuesdayEnabled;
                wednesdayEnabled = taskSchedule.WednesdayEnabled;
                thursdayEnabled = taskSchedule.ThursdayEnabled;
                fridayEnabled = taskSchedule.FridayEnabled;
                saturdayEnabled = taskSchedule.SaturdayEnabled;
                sundayEnabled = taskSchedule.SundayEnabled;

                // Each stored date or time that DateHelper.IsNullOrEmpty reports as empty is
                // replaced by the current time, without the 30 minute offset of the null case.
                // Hour is copied without such a check.
                dtDate = taskSchedule.Date;
                if (DateHelper.IsNullOrEmpty(dtDate))
                {
                    dtDate = System.DateTime.Now;
                }

                dtTime = taskSchedule.Time;
                if (DateHelper.IsNullOrEmpty(dtTime))
                {
                    dtTime = System.DateTime.Now;
                }

                hour = taskSchedule.Hour;

                startTime = taskSchedule.Starting;
                if (DateHelper.IsNullOrEmpty(startTime))
                {
                    startTime = System.DateTime.Now;
                }

                dtATtime = taskSchedule.At;
                if (DateHelper.IsNullOrEmpty(dtATtime))
                {
                    dtATtime = System.DateTime.Now;
                }

            }
            else
            {
                // The new object is kept with the defaults above shown in the controls; its fields
                // are not filled until UpdateUI2TaskSchedule runs.
                taskSchedule = new TaskSchedule();
            }
            // The caller's object itself is kept, not a copy, so later GetTaskSchedule calls write
            // into it.
            m_TaskSchedule = taskSchedule;

            // The type is applied before the weekday boxes are assigned. SetTaskScheduleType runs
            // KeepMondayChecked on the boxes as they stand at that moment, and each assignment
            // below then raises WeeklyCheckedChanged.
            SetTaskScheduleType(taskSchedule.GetTaskScheduleType());

            chkMonday.Checked = mondayEnabled;
            chkTuesday.Checked = tuesdayEnabled;
            chkWednesday.Checked = wednesdayEnabled;
            chkThursday.Checked = thursdayEnabled;
            chkFriday.Checked = fridayEnabled;
            chkSaturday.Checked = saturdayEnabled;
            chkSunday.Checked = sundayEnabled;

            cmbDate.Value = dtDate;

            cmbTime.Value = dtTime;
            
            txtHour.Value = hour;

            cmbStarting.Value = startTime;
            
            cmbAt.Value = dtATtime;

        }

        public TaskSchedule GetTaskSchedule()
        {
            // 更新到 TaskSchedule
            UpdateUI2TaskSchedule();

            // Returns the same instance each time, updated from the controls just before.
            return m_TaskSchedule;
        }


        public TaskScheduleType GetTaskScheduleType()
        {
            // Tests Weekly, then Periodically, then Once; if more than one button were checked,
            // the earlier test wins.
            if (chkWeekly.Checked)
            {
                return TaskScheduleType.Weekly;
            }
            else if (chkPeriodically.Checked)
            {
                return TaskScheduleType.Periodically;
            }
            else if (chkOnce_.Checked)
            {
                return TaskScheduleType.Once_;
            }
            else
            {
                return TaskScheduleType.NoSchedule;
            }
        }

        private void SetTaskScheduleType(TaskScheduleType taskScheduleType)
        {
            bool noScheduleEnabled = false;
            bool onceEnabled = false;
            bool weeklyEnabled = false;
            bool periodicallyEnabled = false;


            bool daysOfWeekEnabled = false;
            bool cmbDateEnabled = false;
            bool cmbTimeEnabled = false;
            bool panPeriodicallyEnabled = false;
            // Each type turns on only its own inputs; any other value, NoSchedule included,
            // selects the Now button with every input disabled. For example, Once enables cmbDate
            // and cmbTime, while Weekly enables the day panel and cmbTime but not cmbDate.
            switch (taskScheduleType)
            {
                case TaskScheduleType.Weekly:
                    weeklyEnabled = true;

                    daysOfWeekEnabled = true;
                    cmbTimeEnabled = true;
                    break;
                case TaskScheduleType.Periodically:
                    periodicallyEnabled = true;

                    panPeriodicallyEnabled = true;
                    break;
                case TaskScheduleType.Once_:
                    onceEnabled = true;

                    cmbDateEnabled = true;
                    cmbTimeEnabled = true;
                    break;

                default:
                    noScheduleEnabled = true;
                    break;
            }

            // Each assignment can raise CheckedChanged, which calls ScheduleTypeCheckedChanged and
            // so this method again for whichever button is then checked.
            chkNoSchedule.Checked = noScheduleEnabled;
            chkOnce_.Checked = onceEnabled;
            chkWeekly.Checked = weeklyEnabled;
            chkPeriodically.Checked = periodicallyEnabled;

            panDaysOfTheWeek.Enabled = daysOfWeekEnabled;
            // panDateTime itself is left as it is; only the two pickers inside it are switched.
            cmbDate.Enabled = cmbDateEnabled;
            cmbTime.Enabled = cmbTimeEnabled;
            panPeriodically.Enabled = panPeriodicallyEnabled;

            // Applied whatever the type, so Monday can become checked even when the weekday panel
            // is disabled.
            KeepMondayChecked();
        }


        private void UpdateUI2TaskSchedule()
        {
            // Covers GetTaskSchedule or chkEnabled_CheckedChanged running before any
            // SetTaskSchedule.
            if (m_TaskSchedule == null)
            {
                m_TaskSchedule = new TaskSchedule();
            }

            m_TaskSchedule.SetTaskScheduleType(GetTaskScheduleType());

            m_TaskSchedule.MondayEnabled = chkMonday.Checked;
            m_TaskSchedule.TuesdayEnabled = chkTuesday.Checked;
            m_TaskSchedule.WednesdayEnabled = chkWednesday.Checked;
            m_TaskSchedule.ThursdayEnabled = chkThursday.Checked;
            m_TaskSchedule.FridayEnabled = chkFriday.Checked;
            m_TaskSchedule.SaturdayEnabled = chkSaturday.Checked;
            m_TaskSchedule.SundayEnabled = chkSunday.Checked;

            // 检查星期几中，允许[至少]选一个
            if (m_TaskSchedule.GetTaskScheduleType() == TaskScheduleType.Weekly
                && !m_TaskSchedule.MondayEnabled
                && !m_TaskSchedule.TuesdayEnabled
                && !m_TaskSchedule.WednesdayEnabled
                && !m_TaskSchedule.ThursdayEnabled
                && !m_TaskSchedule.FridayEnabled
                && !m_TaskSchedule.SaturdayEnabled
                && !m_TaskSchedule.SundayEnabled) 
            {
                // A weekly schedule with no weekday gets Monday in the object only; the checkboxes
                // are not touched here.
                m_TaskSchedule.MondayEnabled = true;
            }

            // Every field is copied whatever the type, so values from disabled inputs are saved
            // too.
            m_TaskSchedule.Date = cmbDate.Value;

            m_TaskSchedule.Time = cmbTime.Value;
            
            m_TaskSchedule.Hour = txtHour.Value;

            m_TaskSchedule.Starting = cmbStarting.Value;
            
            m_TaskSchedule.At = cmbAt.Value;
        }

        /// <summary>
        /// 保证一定有1个星期几处于被选中状态
        /// </summary>
        private void KeepMondayChecked()
        {
            // Monday becomes checked only when all seven boxes are clear. Setting it raises
            // WeeklyCheckedChanged again, which finds Monday checked and stops.
            if (!chkMonday.Checked
                && !chkTuesday.Checked
                && !chkWednesday.Checked
                && !chkThursday.Checked
                && !chkFriday.Checked
                && !chkSaturday.Checked
                && !chkSunday.Checked)
            {
                chkMonday.Checked = true;
            }

        }

        /// <summary>
        /// 每周星期CheckBox改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeeklyCheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the last remaining day re-checks Monday, so the user cannot clear all
            // seven.
            KeepMondayChecked();
        }

        /// <summary>
        ///如果日期小于当日日期的话，那么在绘制日期单元格时，加入红叉。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDate_MonthCalendar_PaintLabel(object sender, DayPaintEventArgs e)
        {
            // Passes the control's own MinDate, so each calendar crosses out days relative to its
            // own limit.
            MonthCalendar_Date_PaintLabel(sender, e, cmbDate.MinDate);
        }

        private void cmbStarting_MonthCalendar_PaintLabel(object sender, DayPaintEventArgs e)
        {
            MonthCalendar_Date_PaintLabel(sender, e, cmbStarting.MinDate);
        }

        /// <summary>
        ///如果日期小于当日日期的话，那么在绘制日期单元格时，加入红叉。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonthCalendar_Date_PaintLabel(object sender, DayPaintEventArgs e, DateTime minDate)
        {
            // sender is the day cell being drawn; a cell whose date is empty is left to the
            // default painting.
            DayLabel item = sender as DayLabel;

            if (DateHelper.IsNullOrEmpty(item.Date))
            {
                return;
            }

            if (item.Date < minDate)
            {
                // Days before minDate can be neither picked nor hover-highlighted.
                item.Selectable = false;
                item.TrackMouse = false;


                // Background and text are drawn first, then two red diagonals inset by 2 pixels
                // form the cross. Setting RenderParts to None afterwards stops the calendar from
                // painting the cell again over the cross.
                e.PaintBackground();
                e.PaintText();

                Rectangle rect = item.Bounds;
                rect.Inflate(-2, -2);

                // The smoothing mode is saved and restored because the Graphics is shared with the
                // rest of the calendar painting.
                SmoothingMode mode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                e.Graphics.DrawLine(Pens.Red, rect.X, rect.Y, rect.Right, rect.Bottom);
                e.Graphics.DrawLine(Pens.Red, rect.Right, rect.Y, rect.X, rect.Bottom);
                e.Graphics.SmoothingMode = mode;

                e.RenderParts = eDayPaintParts.None;
            }
        }

        private void cmbTime_ValueChanged(object sender, EventArgs e)
        {
            // Pairs the time picker with its date picker so the check uses the selected date.
            ValueChanged(cmbDate, cmbTime);
        }

        private void cmbAt_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged(cmbStarting, cmbAt);
        }

        /// <summary>
        /// Runs only when the paired date is today: if the time of day is earlier than now plus 5
        /// minutes it is raised to that, whatever day the time value itself carries. For example,
        /// at 14:00 a time of 13:50 becomes 14:05. Any other date, past or future, leaves the time
        /// unchanged.
        /// </summary>
        private void ValueChanged(DateTimeInput dtDate, DateTimeInput dtTime)
        {
            DateTime date = dtDate.Value;

            DateTime now = System.DateTime.Now;
            // Year, month and day are compared one at a time; any mismatch means the paired date
            // is not today and the time is left alone.
            if (date.Year != now.Year)
            {
                return;
            }

            if (date.Month != now.Month) 
            {
                return;
            }

            if (date.Day != now.Day)
            {
                return;
            }

            now = now.AddMinutes(5);
            // Adds the time of day to the paired date's midnight. Writing dtTime.Value raises
            // ValueChanged again, which then finds the time no longer early and leaves it.
            if (date.Date + dtTime.Value.TimeOfDay < now)
            {
                dtTime.Value = now;
                return;
            }
        }
    }




}
