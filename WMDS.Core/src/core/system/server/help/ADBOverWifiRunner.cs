/*
 * Runs the adb command-line tool as child processes to pair with, and connect to, a device at a
 * fixed IP. ExecutePairAsync runs one pair command, reads stdout and stderr within a 15 second
 * bound, and counts a "Successfully paired to" line as success. ExecuteConnectAsync first runs
 * disconnect for the same ip:port and ignores the outcome, then runs connect. Only when the
 * connect output mentions "connected to" does it call VerifyDeviceOnline, which runs the devices
 * command and looks for the address in the device state.
 */
using System.Diagnostics;
using System.IO;
using log4net;
using System;
using System.Threading.Tasks;
using System.Threading;
namespace WMDS.core.system.server.help
{
    public class ADBOverWifiRunner
    {
        /// <summary>
        /// Host part of every address, joined with a port as ip:port for each command.
        /// </summary>
        private readonly string _ip;

        /// <summary>
        /// Path of the adb executable, which is started directly without the shell.
        /// </summary>
        private readonly string _adbPath;

        private static log4net.ILog log = LogManager.GetLogger(typeof(ADBOverWifiRunner));

        /// <summary>
        /// Bounds both the output reads and the wait for exit in ExecutePairAsync; the connect path
        /// has no such bound.
        /// </summary>
        private const int TimeoutMs = 15000;

        public ADBOverWifiRunner(string ip, string adbPath)
        {
            this._ip = ip;
            this._adbPath = adbPath;
        }

        /// <summary>
        /// Removes every double quote and wraps the rest in quotes, so a value cannot end the
        /// argument early. Null becomes an empty quoted string. For example, 12"34 becomes "1234".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "") + "\"";
        }

        public async Task<bool> ExecutePairAsync(string pairPort, string pairCode)
        {
            string arguments = "pair " + QuoteArgument(_ip + ":" + pairPort) + " " + QuoteArgument(pairCode);
            // Only the address is logged, never the pair code.
            log.Info("【ExecutePairAsync】: pair " + _ip + ":" + pairPort);
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = this._adbPath,
                Arguments = arguments,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
                StandardErrorEncoding = System.Text.Encoding.UTF8
            };

            using (Process process = new Process { StartInfo = psi })
            {
                try
                {
                    if (!process.Start()) return false;

                    // 异步读取输出和错误
                    Task<string> outputTask = process.StandardOutput.ReadToEndAsync();
                    // stdout and stderr are read together, and the reads are bounded by the timeout.
                    Task<string> errorTask = process.StandardError.ReadToEndAsync();
                    Task<string[]> readTask = Task.WhenAll(outputTask, errorTask);
                    // If both streams are not fully read within TimeoutMs, the method returns
                    // false and the finally block kills the process if it is still running.
                    if (await Task.WhenAny(readTask, Task.Delay(TimeoutMs)) != readTask) return false;
                    string output = outputTask.Result;
                    string error = errorTask.Result;
                    // 等待进程结束（封装成 Task，设置超时）
                    await Task.Run(() => process.WaitForExit(TimeoutMs));

                    log.Info("【ADB Pair Output】: " + output);
                    if (!string.IsNullOrEmpty(error))
                        log.Info("【ADB Pair Error】: " + error);

                    // 判断配对是否成功
                    if (!string.IsNullOrEmpty(output) &&
                        output.IndexOf("Successfully paired to", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    log.Info("ExecutePairAsync exception: " + ex.Message);
                    return false;
                }
                finally
                {
                    // Runs on every exit path, including the timeout. Exceptions from HasExited or
                    // Kill are swallowed, so cleanup cannot replace the result being returned.
                    try { if (!process.HasExited) process.Kill(); } catch { }
                }
            }
        }

        /// <summary>
        /// Reads line by line until end of stream or cancellation, handing each non-null line to
        /// the callback. The token is only checked between lines, so a pending ReadLineAsync is not
        /// interrupted.
        /// </summary>
        private async Task ReadStreamAsync(StreamReader reader, Action<string> onLineRead, CancellationToken token)
        {
            while (!reader.EndOfStream && !token.IsCancellationRequested)
            {
                string line = await reader.ReadLineAsync();
                if (line != null) onLineRead(line);
            }
        }

        public async Task<bool> ExecuteConnectAsync(string connectPort)
        {
            string targetAddress = $"{_ip}:{connectPort}";

            // Clears any earlier session to the same address before connecting. A failure to start
            // it, or any exception, is ignored, and its wait for exit has no timeout.
            ProcessStartInfo disconnectPsi = new ProcessStartInfo
            {
                FileName = _adbPath,
                Arguments = $"disconnect {QuoteArgument(targetAddress)}",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using (Process disconnectProcess = new Process { StartInfo = disconnectPsi })
            {
                try
                {
                    if (disconnectProcess.Start())
                    {
                        await Task.Run(() => disconnectProcess.WaitForExit());
                    }
                }
                catch
                {
                }
            }

            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = _adbPath,
                Arguments = $"connect {QuoteArgument(targetAddress)}",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using (Process process = new Process { StartInfo = psi })
            {
                try
                {
                    if (!process.Start()) return false;

                    var outputTask = process.StandardOutput.ReadToEndAsync();
                    // Reading to the end before waiting for exit keeps the redirected pipe from
                    // filling. There is no timeout, so a hanging adb keeps this task waiting.
                    string output = await outputTask;
                    await Task.Run(() => process.WaitForExit());

                    // The match is case-insensitive, so both "connected to" and "already connected
                    // to" pass, while "failed to connect to" does not.
                    if (output.IndexOf("connected to", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return VerifyDeviceOnline(connectPort);
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs synchronously and blocks the calling thread until adb exits.
        /// </summary>
        private bool VerifyDeviceOnline(string connectPort)
        {
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = _adbPath,
                Arguments = "devices",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using (Process process = new Process { StartInfo = psi })
            {
                try
                {
                    if (!process.Start()) return false;
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    // 检查设备列表中是否包含 "ip:port\tdevice"
                    string expectedEntry = $"{_ip}:{connectPort}\tdevice";
                    // Only an entry whose state is exactly device matches, so the same address
                    // listed as offline or unauthorized gives false.
                    return output.IndexOf(expectedEntry, StringComparison.OrdinalIgnoreCase) >= 0;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
