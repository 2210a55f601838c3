/*
 * Holds numbered operation entries, each a file name and destination path, in a plain
 * List<Operation> that keeps insertion order, paired with a delay value.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WMDS.core.mds_adc.declare
{
    public class Operation
    {
        /// <summary>
        /// Number
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Filename
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Destination path
        /// </summary>
        public string FilePath { get; set; }
    }

    public class OperationList : List<Operation> { }


    public class OperationDefinition
    {
        public OperationDefinition()
        {
            // A fresh definition starts with an empty list, not null, and a zero delay.
            FileList = new OperationList();
            Delay = 0;
        }

        /// <summary>
        /// OperationList
        /// </summary>
        public OperationList FileList { get; set; }


        /// <summary>
        /// Delay
        /// </summary>
        public int Delay { get; set; }
    }
}
