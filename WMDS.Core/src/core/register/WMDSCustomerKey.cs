/*
 * Holds one customer license key: how many devices it allows, how long the registration lasts, and
 * when remote control expires. Callers read expiry through GetExpiredDate, IsExpired and
 * GetExpiredDateString, and each of these picks its source date by DateType. A return of
 * DateTime.MinValue from GetExpiredDate means "never expires", and IsExpired treats that value as
 * not expired. Serialize and Deserialize turn the key into and out of an XML string through
 * XMLHelper with WMDSInfo.KEY_REGISTRATION_ENCRYPTED, and both return null rather than throwing on
 * failure.
 */
using System;
using log4net;
using DorriLor.commons.help;
using DorriLor.commons.help.serialize;
using WMDS.info;

namespace WMDS.core.register
{
    /// <summary>
    /// Marked serializable so XMLHelper can write all public properties; the helper class keeps one
    /// shared instance of this type as the current key.
    /// </summary>
    [Serializable]
    public class WMDSCustomerKey
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WMDSCustomerKey));

        ///ID in the WMDS database
        public int CustomerKeyInfoID
        {
            get;
            set;
        }
        
        //Server id of create customer key
        public string ServerID
        {
            get;
            set;
        }

        public int CustomerID
        {
            get;
            set;
        }

        /// <summary>
        /// Device limit granted by this key; WMDSCustomerKeyHelper raises any loaded value below
        /// WMDSInfo.KEY_REGISTRATION_MAXIMUM_DEVICE_ALLOWED up to that constant.
        /// </summary>
        public int MaximumDeviceAllowed
        {
            get;
            set;
        }

        /// <summary>
        /// Length of the registration in days, counted from activation; it only counts when
        /// DurationEnabled is true and the value is above zero.
        /// </summary>
        public int DurationDay
        {
            get;
            set;
        }

        public bool DurationEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// When later than DateTime.MinValue, this explicit date overrides the activation date plus
        /// DurationDay.
        /// </summary>
        public DateTime ExpiredDate
        {
            get;
            set;
        }

        public string POInfo
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public int EmployeeCreatedID
        {
            get;
            set;
        }

        public DateTime CreatedDate
        {
            get;
            set;
        }

        public DateTime CustomerActivatedDate
        {
            get;
            set;
        }

        public int CustomerActivatedCount
        {
            get;
            set;
        }

        /// <summary>
        /// When set, this takes precedence over CustomerActivatedDate, both for display and for
        /// computing expiry.
        /// </summary>
        public DateTime CustomerLastActivatedDate
        {
            get;
            set;
        }

        public bool RemoteControlSubscribed
        {
            get;
            set;
        }

        public DateTime RemoteControlExpiredTime
        {
            get;
            set;
        }

        public bool DefaultKey
        {
            get;
            set;
        }

        /// <summary>
        /// Prefixes the last-activation date with "*" so it can be told apart from the first
        /// activation date. Returns an empty string when DateHelper reports both dates as empty.
        /// </summary>
        public string GetActivatedDate()
        {
            if (!DateHelper.IsNullOrEmpty (CustomerLastActivatedDate))
            {
                string lastDate = DateHelper.ToStringYYYYMMDDHHMMSS(CustomerLastActivatedDate);
                return "*" + lastDate;
            }

            if (!DateHelper.IsNullOrEmpty (CustomerActivatedDate))
            {
                return DateHelper.ToStringYYYYMMDDHHMMSS(CustomerActivatedDate);
            }
            return "";
        }

        //Expired date: 
        public DateTime GetExpiredDate()
        {
            // Checks run in a fixed order: duration disabled, then a non-positive DurationDay,
            // then an explicit ExpiredDate, then activation date plus DurationDay. Example:
            // enabled, DurationDay 30, no ExpiredDate, last activation at day D gives D+30. If
            // neither activation date is set, the result is MinValue, which means no expiry.
            if (!DurationEnabled)
            {
                return DateTime.MinValue;
            }

            if(DurationDay <= 0)
            {
                return DateTime.MinValue;
            }

            if(ExpiredDate > DateTime.MinValue)
            {
                return ExpiredDate;
            }
            DateTime activatedDate = CustomerActivatedDate;
            if (!DateHelper.IsNullOrEmpty (CustomerLastActivatedDate))
            {
                activatedDate = CustomerLastActivatedDate;
            }

            if (DateHelper.IsNullOrEmpty (activatedDate))
            {
                return DateTime.MinValue;
            }
            return activatedDate.AddDays (DurationDay);
        }

        /// <summary>
        /// Selects which expiry the methods below use: Register goes through GetExpiredDate, and
        /// RemoteResktop reads RemoteControlExpiredTime directly, ignoring DurationEnabled.
        /// </summary>
        [Serializable]
        public enum DateType
        {
            Register = 0,
            RemoteResktop = 1,
        }
        /// <summary>
        /// For Register with no expiry, the value passed to the formatter is DateTime.MinValue.
        /// </summary>
        public string GetExpiredDateString(DateType dateType = DateType.Register)
        {
            DateTime expiredDate = DateTime.Now;
            if (dateType == DateType.RemoteResktop)
            {
                expiredDate = RemoteControlExpiredTime;
            }
            else
            {
                expiredDate = GetExpiredDate();
            }
            return DateHelper.ToStringYYYYMMDDHHMMSS(expiredDate);
        }
        ////Check WMDSCustomerKey if Expired
        public bool IsExpired(DateType dateType = DateType.Register)
        {
            // Picks the expiry date the same way GetExpiredDateString does.
            DateTime expiredDate = DateTime.Now;
            if(dateType == DateType.RemoteResktop)
            {
                expiredDate = RemoteControlExpiredTime;
            }
            else
            {
                expiredDate = GetExpiredDate();
            }
            
            // MinValue or earlier means the key never expires, so it is reported as not expired.
            if (expiredDate <= DateTime.MinValue)
            {
                return false;
            }

            try
            {
                // A key is expired only when its expiry moment is strictly before the current
                // local time.
                if (expiredDate < DateTime.Now)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Warn(dateType + " Expired(ExpiredDate=" + expiredDate + ") error", ex);
            }

            return false;
        }
       
        public override string ToString()
        {
            // Log text listing the main fields; POInfo, Description and ExpiredDate are left out,
            // and MaximumDeviceAllowed is labelled MaxDeviceConnectedCount.
            string ret = "[CustomerKeyInfoID="+this.CustomerKeyInfoID+",ServerID="+ServerID+",CustomerID="+this.CustomerID+",MaxDeviceConnectedCount=" + 
                this.MaximumDeviceAllowed + ",DurationDay=" + 
                this.DurationDay + ",DurationEnabled=" + this.DurationEnabled.ToString() 
                + ",EmployeeCreatedID="+EmployeeCreatedID+",CreatedDate="+this.CreatedDate+",CustomerActivatedDate="+this.CustomerActivatedDate+",CustomerActivatedCount="+this.CustomerActivatedCount+
                ",CustomerLastActivatedDate="+this.CustomerLastActivatedDate+ ",RemoteControlSubscribed =" + this.RemoteControlSubscribed.ToString() 
                + ",RemoteControlExpiredTime =" + this.RemoteControlExpiredTime+ ",DefaultKey=" + DefaultKey.ToString()+"]";
            return ret;
        }

        //------------------Serialize-------------
        public string Serialize()
        {
            // Returns null when XMLHelper throws, so callers must check for null before writing
            // the result.
            string data = null;
            try
            {
                data = XMLHelper.XmlSerializeString(this, WMDSInfo.KEY_REGISTRATION_ENCRYPTED);
            }
            catch (Exception ex)
            {
                log.Warn("Serialize() error", ex);
                data = null;
            }
            return data;
        }
        /// <summary>
        /// Returns null for null or empty input and for any data XMLHelper cannot read with the
        /// registration key; the data length is logged, not its content.
        /// </summary>
        public static WMDSCustomerKey Deserialize(string data)
        {
            if(string.IsNullOrEmpty(data))
            {
                return null;
            }
            WMDSCustomerKey wmdsCustomerKeyDeserialize = null;
            try
            {
                wmdsCustomerKeyDeserialize = XMLHelper.XmlDeserialize<WMDSCustomerKey>(data, WMDSInfo.KEY_REGISTRATION_ENCRYPTED);
            }
            catch (Exception ex)
            {
                log.Warn("Deserialize(data length=" + data.Length + ") error", ex);
                wmdsCustomerKeyDeserialize = null;
            }
            return wmdsCustomerKeyDeserialize;
        }
    }
}
