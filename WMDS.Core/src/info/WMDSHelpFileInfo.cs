using System;
using DorriLor.help;
using WMDS.core.data.dao;
using WMDS.core.setting.help;
using WMDS.core.data;

namespace WMDS.info
{
    /// <summary>
    /// Names of the help files; the Valderia file name has no value here.
    /// </summary>
    public class WMDSHelpFileInfo
    {
        public static String KEY_WMDS_HELP_CONTENTS_VALDERIA_FILE_NAME = null;
        public static String KEY_WMDS_HELP_CONTENTS_FILE_NAME_EN = "WMDS User Guide for Android.pdf";
    }
}
