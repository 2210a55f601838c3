/*
 * Starts an external program with arguments and blocks for up to a timeout while it runs. A true
 * result only means the process started without throwing, and the process may still be running
 * when the wait ends.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace DorriLor.help
{
   /// <summary>
   /// 进程工具类
   /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 创建进程，等待退出6000毫秒
        /// </summary>
        /// <param name="file_name">带路径的文件名</param>
        /// <param name="arguments">参数</param>
        /// <returns></returns>
        public static bool CreateProcess(string file_name, string arguments)
        {
            // The default wait is 6000 milliseconds.
            return CreateProcess(file_name, arguments, 6000);
        }

        /// <summary>
        /// 创建进程
        /// </summary>
        /// <param name="file_name">带路径的文件名</param>
        /// <param name="arguments">参数</param>
        /// <param name="wait">等待退出，单位毫秒【 -1 表示无限等待】</param>
        /// <returns></returns>
        public static bool CreateProcess(string file_name, string arguments, int wait)
        {
            if (string.IsNullOrEmpty(file_name)) return false;

            Process p = new Process();
            p.StartInfo.FileName = file_name;
            p.StartInfo.Arguments = arguments;

            try
            {
                if (!p.Start()) return false;
                Thread.Sleep(100);
                // The WaitForExit result is ignored, so a timeout still returns true; a wait of -1
                // has no limit.
                p.WaitForExit(wait);
            }
            catch (Exception)
            {
                // A missing file or any other start error ends here as false.
                return false;
            }
            

            return true;
        }
        
    }
}
