/*
 * Models a deployment schedule that is stored as XML and turns it into a run time, display text
 * and Windows Task Scheduler entries. The schedule kind is held as a private enum and goes to and
 * from XML as a string through TaskScheduleTypeKey. GetRunTime and ToString both branch on that
 * kind, and the Once case builds its moment from the Date and Time fields. AddTask registers a
 * task that fires once and launches SkipSetupWizard.exe. FindTask and DeleteTask look a task up by
 * name, and every one of these three methods opens its own TaskService and disposes it.
 */
using Microsoft.Win32.TaskScheduler;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using WMDS.core.data.obj.task.type;
using WMDS.core.setting;

namespace WMDS.core.data.obj.task
{
    /// <summary>
    /// When a deployment runs (now, once, weekly, periodically) and how it is registered with the
    /// Windows Task Scheduler.
    /// </summary>
    public class TaskSchedule
    {
        #region TaskScheduleUID
        public string TaskScheduleUID { get; set; }
        #endregion TaskScheduleUID

        #region TaskScheduleType
        /// <summary>
        /// The enum itself stays out of the XML and is persisted only through TaskScheduleTypeKey,
        /// as its enum name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private TaskScheduleType TaskScheduleType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("TaskScheduleType")]
        public string TaskScheduleTypeKey
        {
            get { return TaskScheduleType.ToString(); }
            // A load round-trips only if TaskScheduleTypeHelper.GetType maps back the same names
            // that ToString produces on save.
            set { TaskScheduleType = TaskScheduleTypeHelper.GetType(value); }
        }

        /// <summary>
        /// The property is private, so code outside the class reads and writes the kind through
        /// this pair of methods.
        /// </summary>
        public TaskScheduleType GetTaskScheduleType()
        {
            return this.TaskScheduleType;
        }

        public void SetTaskScheduleType(TaskScheduleType type)
        {
            this.TaskScheduleType = type;
        }
        #endregion TaskScheduleType

        //对应window 服务的计划中controlTaskSchedule控件中的值Now Once Weekly
        //Date		对应datefrom控件的值	可选	用户选择的日期包括日、月、年
        //Time		对应timePicker        可选	用户选择的时间包括时(24小时制)、分钟、秒
        public DateTime Date { get; set; }
        /// <summary>
        /// Only the hour, minute and second of Time are used, and GetOnceDateTime takes the
        /// calendar part from Date instead.
        /// </summary>
        public DateTime Time { get; set; }

        #region TaskScheduleDayValue
        //Weekly
        public bool MondayEnabled { get; set; }
        /// <summary>
        /// These flags are read by GetWeeklyString to build the day list.
        /// </summary>
        public bool TuesdayEnabled { get; set; }
        public bool WednesdayEnabled { get; set; }
        public bool ThursdayEnabled { get; set; }
        public bool FridayEnabled { get; set; }
        public bool SaturdayEnabled { get; set; }
        public bool SundayEnabled { get; set; }
        #endregion TaskScheduleDayValue

        #region Period
        //Periodically
        public int Hour { get; set; }
        public DateTime Starting { get; set; }
        public DateTime At { get; set; }
        #endregion

        /// <summary>
        /// Only NoSchedule and Once_ yield a run time; Weekly, Periodically and unknown types
        /// return DateTime.MinValue.
        /// </summary>
        public DateTime GetRunTime()
        {
            // For example, NoSchedule returns the current local time at the moment of the call,
            // while Once_ returns the fixed moment built from Date plus Time.
            TaskScheduleType type = this.GetTaskScheduleType();

            switch (type)
            {
                case TaskScheduleType.NoSchedule:
                    return this.GetNowDateTime();
                case TaskScheduleType.Once_:
                    return this.GetOnceDateTime();
                case TaskScheduleType.Weekly:
                    break;
                case TaskScheduleType.Periodically:
                    break;
                default:
                    break;
            }

            // DateTime.MinValue marks that no single run time applies, so callers must check for
            // it rather than schedule it.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Text shown for the schedule; an unknown type gives an empty string.
        /// </summary>
        public override string ToString()
        {
            TaskScheduleType type = this.GetTaskScheduleType();

            switch (type)
            {
                case TaskScheduleType.NoSchedule:
                    return this.GetNowString();
                case TaskScheduleType.Once_:
                    return this.GetOnceString();
                case TaskScheduleType.Weekly:
                    return this.GetWeeklyString();
                case TaskScheduleType.Periodically:
                    return this.GetPeriodicallyString();
                default:
                    break;
            }

            return "";
        }

        #region Private

        private String GetNowString()
        {
            // The label comes from the shared language instance, so its text follows the loaded
            // language.
            return StringHelper.ToString(WMDSLanguage.GetInstance().TaskScheduleType_Now);
        }

        private String GetOnceString()
        {
            // The appended DateTime is formatted with the current culture, giving the localized
            // Once label, then " , ", then that culture's date and time text.
            return StringHelper.ToString(WMDSLanguage.GetInstance().TaskScheduleType_Once) + " , " + GetOnceDateTime();
        }

        /// <summary>
        /// Day names are joined with commas in Monday-to-Sunday order; with no day enabled the
        /// result is just "Each on ".
        /// </summary>
        private String GetWeeklyString()
        {

            // For example, with Monday and Friday enabled this yields "Each on Monday,Friday",
            // with no spaces after the commas.
            StringBuilder builder = new StringBuilder();
            builder.Append("Each on ");

            // This flag puts a comma before every day name except the first one appended.
            bool bIsAny = false;
            if (this.MondayEnabled)
            {
                builder.Append("Monday");
                bIsAny = true;
            }
            if (this.TuesdayEnabled)
            {
                if (bIsAny)
                {
                    builder.Append(",");
                }
                builder.Append("Tuesday");
                bIsAny = true;
            }
            if (this.WednesdayEnabled)
            {
                if (bIsAny)
                {
                    builder.Append(",");
                }
                builder.Append("Wednesday");
                bIsAny = true;
            }
            if (this.ThursdayEnabled)
            {
                if (bIsAny)
                {
                    builder.Append(",");
                }
                builder.Append("Thursday");
                bIsAny = true;
            }
            if (this.FridayEnabled)
            {
                if (bIsAny)
                {
                    builder.Append(",");
                }
                builder.Append("Friday");
                bIsAny = true;
            }
            if (this.SaturdayEnabled)
            {
                if (bIsAny)
                {
                    builder.Append(",");
                }
                builder.Append("Saturday");
                bIsAny = true;
            }
            if (this.SundayEnabled)
            {
                if (bIsAny)
                {
                    builder.Append(",");
                }
                builder.Append("Sunday");
                bIsAny = true;
            }

            return builder.ToString();
        }

        private String GetPeriodicallyString()
        {
            return "...";
        }

        //required : schedule date from UI
        private DateTime GetNowDateTime()
        {
            // The value is taken at call time, so two calls return different moments.
            DateTime dt = DateTime.Now;

            return dt;
        }

        //required : schedule date from UI
        private DateTime GetOnceDateTime()
        {
            // For example, Date on some day with Time at 14:30:15 gives that day at 14:30:15.
            // Milliseconds from Time are dropped, and the result's Kind is Unspecified.
            int nYear = Date.Year;
            int nMonth = Date.Month;
            int nDay = Date.Day;
            int nHours = Time.Hour;
            int nMinutes = Time.Minute;
            int nSeconds = Time.Second;

            return new DateTime(nYear, nMonth, nDay, nHours, nMinutes, nSeconds);
        }

        private List<DateTime> GetWeeklyDateTime()
        {
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    break;
                case DayOfWeek.Monday:
                    break;
                case DayOfWeek.Tuesday:
                    break;
                case DayOfWeek.Wednesday:
                    break;
                case DayOfWeek.Thursday:
                    break;
                case DayOfWeek.Friday:
                    break;
                case DayOfWeek.Saturday:
                    break;
                default:
                    break;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Registers a one-shot scheduler task in the root folder that fires at dDateValue;
        /// registering an existing name replaces that entry, and a null name becomes "".
        /// </summary>
        public void AddTask(string name, DateTime dDateValue)
        {
            // This prints the trigger moment to the console for tracing.
            Console.WriteLine("dDateValue = "+dDateValue);
            // TaskService connects to the local Task Scheduler, and the using block releases that
            // connection when registration ends.
            using (TaskService ts = new TaskService())
            {
                TaskDefinition td = ts.NewTask();
                // The name doubles as the task's description and as its registration path under
                // the root folder.
                td.RegistrationInfo.Description = name;

                // TimeTrigger fires a single time at StartBoundary.
                td.Triggers.Add(new TimeTrigger { StartBoundary = dDateValue });
                // The executable is resolved against the application's base directory at
                // registration time, and it is given no arguments and no working directory.
                td.Actions.Add(new ExecAction(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SkipSetupWizard.exe"), null, null));
                // Register the task in the root folder

                ts.RootFolder.RegisterTaskDefinition(name??"", td);
            }
        }

        public void FindTask(string name)
        {
            using (TaskService ts = new TaskService())
            {
                ts.FindAllTasks(new Regex(string.Empty), true);
                // The name is looked up as a path under the root folder; the null check in
                // DeleteTask relies on GetTask returning null when nothing matches.
                Microsoft.Win32.TaskScheduler.Task t = ts.GetTask(name);
                // Concatenating a null task prints only "FindTask = ".
                Console.WriteLine("FindTask = " + t);
            }
        }

        /// <summary>
        /// Deletes the named task only if it exists, so a missing name is not an error.
        /// </summary>
        public void DeleteTask(string name)
        {
            using (TaskService ts = new TaskService())
            {
                ts.FindAllTasks(new Regex(string.Empty), true);
                Microsoft.Win32.TaskScheduler.Task t = ts.GetTask(name);
                Console.WriteLine("DeleteTask = " + t);
                // The second argument, true, makes DeleteTask throw for a missing task, which is
                // why the lookup and null check come first.
                if(t!=null)
                ts.RootFolder.DeleteTask(name, true);
            }
        }
    }
}
