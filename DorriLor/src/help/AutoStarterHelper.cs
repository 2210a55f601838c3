/*
 * Turns start-at-logon on or off through the per-user Windows Run registry key. productName is the
 * value name, and the executing assembly's path is the data. IsAutoStart reports true only when
 * that value exists and exactly matches the current assembly location.
 */
using System;
using System.Reflection;
using Microsoft.Win32;

namespace DorriLor.help
{
    /// <summary>
    /// 这个类是用来控制程序开机自启动的。
    /// </summary>
    public class AutoStarterHelper
    {
        private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// 设置当前应用程序开机是否启动
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="bAutoStart"></param>
        /// <returns></returns>
        public static Boolean SetAutoStart(String productName, Boolean bAutoStart)
        {
            if (string.IsNullOrEmpty(productName))
            {
                return false;
            }
            // CreateSubKey opens the key for writing and creates it if it is absent. The call sits
            // outside the try, so a registry error here reaches the caller.
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RUN_LOCATION);
            try
            {
                if (bAutoStart)
                {
                    // GetExecutingAssembly is the assembly that contains this code, so the stored
                    // path is the program's path only when this class is compiled into the
                    // executable.
                    key.SetValue(productName,
                    System.Reflection.Assembly.GetExecutingAssembly().Location);
                }
                else
                {
                    // DeleteValue throws when the value is absent, and the catch turns that into
                    // false, so turning off an entry that does not exist returns false.
                    key.DeleteValue(productName);
                }
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// 判断程序是否设置了开机自启动
        /// </summary>
        /// <param name="productName"></param>
        /// <returns></returns>
        public static Boolean IsAutoStart(String productName)
        {
            if (string.IsNullOrEmpty(productName))
            {
                return false;
            }
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RUN_LOCATION);
            if (key == null)
            {
                return false;
            }
            // A value of that name that is not a string would make this cast throw
            // InvalidCastException.
            String startValue = (String)key.GetValue(productName);
            if (startValue == null)
            {
                return false;
            }
            // The comparison is exact and case-sensitive, so a moved install or a differently
            // cased path reads as not set.
            return (startValue == System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
    }
}
