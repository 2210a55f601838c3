/*
 * Reads hardware identifiers from WMI through System.Management: the processor ID, the baseboard
 * serial number, the first disk model and the system product UUID. Failures inside each lookup are
 * caught and a fallback is returned: empty for the processor and "Unknown" for the rest.
 * GetComputerSystemProductUUID falls back to GetMotherBoardID when the UUID is null, "Unknown" or
 * all F's, so its result may be a board serial instead.
 */
using System;
using System.Management;
using System.Security.Cryptography;

namespace DorriLor.help
{
   public class SystemIDHelper
   {
        public static string GetCpuID()
        {
            try
            {
                // Only the instance with DeviceID CPU0 is read; a null ProcessorId makes ToString
                // throw, and the method then returns an empty string.
                ManagementObject mo = new ManagementObject("Win32_Processor.DeviceID='CPU0'");

                string id = mo.GetPropertyValue("ProcessorId").ToString();
                return id;
            }
            catch (Exception)
            {
            }
            return "";
        }

        public static string GetMotherBoardID()//return SNOpj  
        {
            string strSNOpj = "Unknown";

            //use System.Management namespace  
            ManagementScope oMs = new ManagementScope("\\\\" + Environment.MachineName + "\\root\\cimv2");
            // Where WMI is missing (Mono off Windows) Connect throws, and the serial stays "Unknown".
            try
            {
            oMs.Connect();

            ManagementObject oMo = new ManagementObject(oMs, new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());
            // Properties are scanned by name; if no SerialNumber property exists, the result stays
            // "Unknown".
            foreach (PropertyData oProperty in oMo.Properties)
            {
                if (oProperty.Name.Equals("SerialNumber"))
                {
                    strSNOpj = Convert.ToString(oProperty.Value);
                    // Slashes are stripped, so "AB/12/C" becomes "AB12C".
                    strSNOpj = strSNOpj.Replace("/", "");
                    break;
                }
            }
            oMo.Dispose();
            }
            catch (Exception)
            {
            }

            return strSNOpj;
        }

        public static string GetDiskId()
        {
            string strSNOpj = "Unknown";

            try
            {
                ManagementClass cimobject1         = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc1 = cimobject1.GetInstances();

                // Only the first drive returned by GetInstances is read, taking its Model
                // property.
                foreach (ManagementObject mo in moc1)
                {
                    strSNOpj = Convert.ToString(mo.Properties["Model"].Value);
                    break;
                }
            }
            catch (Exception ex)
            {

            }

            return strSNOpj;
        }

        public static string GetComputerSystemProductUUID()//return SNOpj  
        {
            string strSNOpj = "Unknown";
            try
            {
                ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\CIMV2", "localhost"), null);
                scope.Connect();
                ObjectQuery query1 = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                ManagementObjectSearcher Search1 = new ManagementObjectSearcher(scope, query1);

                foreach (ManagementObject mo in Search1.Get())
                {
                    // Convert.ToString turns a null UUID into an empty string, which passes the
                    // checks below and is returned unchanged.
                    strSNOpj = Convert.ToString(mo["UUID"]);
                    break;
                }
            }
            catch (Exception e)
            {
            }

            if (strSNOpj == null)
            {
                strSNOpj = GetMotherBoardID();
            }
            else if (strSNOpj.Equals("Unknown"))
            {
                strSNOpj = GetMotherBoardID();
            }
            else
            {
                // Upper-casing makes the all-F comparison case-insensitive and the returned UUID
                // upper case.
                strSNOpj = strSNOpj.ToUpper();
                if (strSNOpj.Equals("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF"))
                {
                    strSNOpj = GetMotherBoardID();
                }
            }

            return strSNOpj;
        }
   }
}
