using System.Collections.Generic;
using System.Xml.Serialization;

namespace WMDS.core.mds_adc.declare
{
    public class Transfer
    {
        /// <summary>
        /// Filename
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Destination path
        /// </summary>
        public string SourcePath { get; set; }

        /// <summary>
        /// Source path
        /// </summary>
        public string DestinationPath { get; set; }

        /// <summary>
        /// Local path
        /// </summary>
        public string LocalPath { get; set; }
    }

    public class TransferList : List<Transfer> { }
}
