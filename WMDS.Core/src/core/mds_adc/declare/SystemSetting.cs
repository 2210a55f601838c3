/*
 * Groups device system settings into display, date-time, location and security parts under one
 * SystemSetting root, plus a locale ID. Constructors fill in defaults, so a new root comes back
 * populated.
 */
using System;
using System.Xml.Serialization;

namespace WMDS.core.mds_adc.declare
{
    public class SystemSetting
    {
        /// <summary>
        /// System display
        /// </summary>
        public SystemDisplay Display { get; set; }
        public SystemDataTime DataTimeSetting { get; set; }
        public SystemLocation Location { get; set; }
        public SystemSecurity Security { get; set; }
        public string LocaleID { get; set; }

        /// <summary>
        /// Creates every part up front, so a newly constructed SystemSetting has no null part until
        /// a caller replaces one.
        /// </summary>
        public SystemSetting()
        {
            Display = new SystemDisplay();
            DataTimeSetting = new SystemDataTime();
            Location = new SystemLocation();
            Security = new SystemSecurity();

            LocaleID = "en_US";
        }
    }

    public class SystemDisplay
    {

        public int BrightnessLevel { get; set; }
        public bool AdaptiveBrightness { get; set; }
        public int FontDensity { get; set; }
        public int ScreenDensity { get; set; }
        public bool UpdateWallpaper { get; set; }
        public string DeviceWallpaperPath { get; set; }
        public string PCWallpaperPath { get; set; }
        public int Sleep { get; set; }
        public bool AutoRotate { get; set; }
        public string HomeLauncher { get; set; }

        /// <summary>
        /// Only brightness, sleep, auto-rotate and launcher get defaults here. Font and screen
        /// density stay 0, adaptive brightness and wallpaper update stay false, and both wallpaper
        /// paths stay null.
        /// </summary>
        public SystemDisplay() : base()
        {
            //define defualt value
            BrightnessLevel = 80;
            Sleep = 60;
            AutoRotate = true;
            // Two space-separated tokens: a launcher activity class name followed by its package
            // name.
            HomeLauncher = "com.android.launcher3.Launcher com.android.launcher3";
        }
    }

    public class SystemDataTime
    {
        /// <summary>
        /// Sync Type : only 0.Set date & time 01.Set date & time
        /// </summary>
        public int SyncType { get; set; }
        public string SyncValue { get; set; }
        public bool AutomaticTimeZone { get; set; }
        public string TimeZoneId { get; set; }
        public bool HourFormat { get; set; }
        public string NTPServer { get; set; }

        public SystemDataTime() : base()
        {
            //define defualt value
            SyncType = 0;
            // Starts as an empty string rather than null.
            SyncValue = String.Empty;

            AutomaticTimeZone = true;
            TimeZoneId = "Europe/London"; //(GMT+00:00) Greenwich Mean Time - Dublin, Edinburgh, Lisbon, London
            HourFormat = false; //False : 12 time format; #True : 24 time format
            NTPServer = "asia.pool.ntp.org";

        }

    }

    /// <summary>
    /// No constructor sets Mode, so it starts at 0, which is outside the documented modes 1 to 3.
    /// </summary>
    public class SystemLocation
    {
        /// <summary>
        /// Mode 1 : GPS satellite. 2.Network 3.Phone GPS
        /// </summary>
        public int Mode { get; set; }
    }

    /// <summary>
    /// Without a constructor, ScreenLockType starts at 0, outside the documented range 1 to 5, and
    /// Password starts null.
    /// </summary>
    public class SystemSecurity
    {

        /// <summary>
        /// Security
        /// 1:無
        /// 2:滑動型式    
        /// 3:安全的滑動型式
        /// 4:PIN
        /// 5:密碼
        /// </summary>
        public int ScreenLockType { get; set; }
        public string Password { get; set; }
    }

}
