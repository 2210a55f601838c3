/*
 * Declares a public class with no members, so there is nothing to call.
 */
using Ionic.Zip;
using Ionic.Zlib;
using log4net;
using DorriLor.commons.help;
using System.IO.Compression;
using WMDS.core.data;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.zip
{
    public class TaskIonicZipFileHelper
    {
    }
}
