/*
 * Reads Windows performance counters for total CPU usage, available memory and the memory used by
 * the process instance named WMDS. The CPU and memory counters are created once as static fields
 * and reused on every call. Each reading is truncated to an int, and 0 is returned with the error
 * logged if the read throws.
 */
using log4net;
using System.Diagnostics;

/// <summary>
/// 程序运行性能计数器帮助类
/// </summary>
///
namespace WMDS.core.form.help
{
    public class PerformanceCounterHelper
    {
        private static PerformanceCounter cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
        private static PerformanceCounter ramCounter = new PerformanceCounter("Memory", "Available MBytes");
        private static readonly ILog log = LogManager.GetLogger(typeof(PerformanceCounterHelper));

        /// <summary>
        /// A processor-time counter yields 0 on its first NextValue, so the first call reports 0
        /// and later calls report usage since the previous read.
        /// </summary>
        public static int getCurrentCpuUsage()
        {
            float result = 0;
            try
            {
                result = cpuCounter.NextValue();
            }
            catch (System.Exception e)
            {
                log.Error("getCurrentCpuUsage()", e);
            }
            return (int)result;
        }

        public static int getAvailableRAM()
        {
            float result = 0;
            try
            {
                result = ramCounter.NextValue();
            }
            catch (System.Exception e)
            {
                log.Error("getAvailableRAM()", e);
            }
            return (int)result;
        }

        public static void GetUsedMemory()
        {
            // These counters are created on each call; the readings are in bytes and are divided
            // by 1024 for the KB log line.
            var privateProcess = new PerformanceCounter("Process", "Working Set - Private", "WMDS");
            var workingProcess = new PerformanceCounter("Process", "Working Set", "WMDS");
            log.Info("Uesd memory : Private " + (privateProcess.NextValue() / 1024) + " KB, " + (workingProcess.NextValue() / 1024) + " KB");
        }
    }
}
