/*
 * Holds the keep-alive switch and its two timings in milliseconds, as filled by
 * SocketDataHelper.GetSocketKeepAliveInfo. ToString renders them as one comma-separated string,
 * such as KeepAliveEnabled=True,KeepAliveTime=20000 millisecond,KeepAliveInterval=20000
 * millisecond.
 */
using System;

namespace WMDS.core.system.server.help
{
    public class SocketKeepAliveInfo
    {
        public bool KeepAliveEnabled { get; set; }

        /// <summary>
        /// millisecond
        /// </summary>
        public int KeepAliveTime { get; set; }

        /// <summary>
        /// millisecond
        /// </summary>
        public int KeepAliveInterval { get; set; }

        public override string ToString()
        {
            String buffer = "";
            buffer = buffer + "KeepAliveEnabled="+this.KeepAliveEnabled;
            buffer = buffer + ",KeepAliveTime="+this.KeepAliveTime+" millisecond";
            buffer = buffer + ",KeepAliveInterval="+this.KeepAliveInterval+" millisecond";
            return buffer;
        }
    }
}
