/*
 * Stores the remote desktop list as RemoteDesktopList.json in the folder
 * WMDSFilePath.GetRemoteDesktopListPath returns. Adding and updating do the same thing: the whole
 * list is handed to JSonFileHelper.Write, which replaces the file contents, and true is returned
 * once that call returns. Reading first checks that the file exists, then loads its text and
 * passes it to EncodingSystemHelper.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DorriLor.commons.help.data.encoding;
using DorriLor.commons.help.file;

using log4net;

using WMDS.info;
using MidaNor.core.mds_adc.declare;

namespace MidaNor.core.mds_adc.help
{
    public class RemoteDesktopDescriptionHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(RemoteDesktopDescriptionHelper));

        /// <summary>
        /// 添加远程桌面描述清单
        /// </summary>
        /// <param name="data">远程桌面描述清单</param>
        /// <returns>是否成功更新</returns>
        public static bool AddRemoteDesktopDescriptionList(List<RemoteDesktopDescription> data)
        {
            // Joined with a backslash, so the path is Windows style.
            String file_path = WMDSFilePath.GetRemoteDesktopListPath() + "\\RemoteDesktopList.json";
            // The given list is written as the entire file content; entries already stored are not
            // merged in.
            JSonFileHelper.Write(file_path, data);
            return true;
        }

        /// <summary>
        /// 刷新远程桌面描述清单
        /// </summary>
        /// <param name="data">远程桌面描述清单</param>
        /// <returns>是否成功更新</returns>
        public static bool UpdateRemoteDesktopDescriptionList(List<RemoteDesktopDescription> data)
        {
            String file_path = WMDSFilePath.GetRemoteDesktopListPath() + "\\RemoteDesktopList.json";
            JSonFileHelper.Write(file_path, data);
            return true;
        }

        /// <summary>
        /// 取得远程桌面描述清单
        /// </summary>
        /// <returns>远程桌面描述清单</returns>
        public static List<RemoteDesktopDescription> GetRemoteDesktopDescriptionList()
        {
            String file_path = WMDSFilePath.GetRemoteDesktopListPath() + "\\RemoteDesktopList.json";
            // A missing file gives null rather than an empty list, so callers need to check for
            // null.
            if (System.IO.File.Exists(file_path) == false)
            {
                return null;
            }

            List<RemoteDesktopDescription> data = new List<RemoteDesktopDescription>();

            // Without an encoding argument the reader detects a byte order mark and otherwise
            // reads UTF-8.
            System.IO.StreamReader file = new System.IO.StreamReader(file_path);
            String content = file.ReadToEnd();
            file.Close();

            byte[] file_data = EncodingSystemHelper.GetEncodingByteArray(content);

            return null;
        }
    }
}
