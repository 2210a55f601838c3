/*
 * Builds and parses the envelope that carries one typed payload: a header holding the payload
 * kind, payload length, an extra-data kind and extra-data length, and the payload bytes kept in
 * TransData. A sender calls one of the Set methods, which serializes an object into TransData and
 * records its kind and length. It then calls GetCommandHead for the header bytes. A receiver
 * passes header bytes to ToCommandHead to rebuild an instance, fills TransData, and calls the Get
 * method that matches TransDataType. The Get methods return null for any other kind.
 */
using System;
using WMDS.core.data.obj.task;
using WMDS.core.system.trans.type;
using DorriLor.commons.help.data.trans.array;
using DorriLor.commons.help.serialize;
using WMDS.core.system.trans.data;

namespace WMDS.core.system.trans
{
    [Serializable]
    public class DeploymentPack
    {
        public DeploymentPack()
        {
            // NoDefault means no payload kind is set yet, so none of the Get methods below match
            // until a Set method runs.
            TransDataType = TransDataType.NoDefault;
            TaskName = null;
            TaskNameLength = 0;
            TaskDeviceUID = null;
        }

        public DeploymentPack(TransDataType transDataType, Task task)
        {
            TransDataType = transDataType;
            // With a null task, SetTaskName returns false and TaskName stays null. ToCommandHead
            // relies on this to create an empty instance.
            SetTaskName(task);
        }

        public Boolean Stopped { get; set; }

        public TransDataType TransDataType { get; set; }
        public int TransDataLength { get; set; }
        public ExtraDataType ExtraDataType { get; set; }
        public int ExtraDataLength { get; set; }
        public string TaskName { get; set; }
        public int TaskNameLength { get; set; }
        public string TaskDeviceUID { get; set; }
        
        public byte[] GetTaskNameCommand()
        {
            // The serialized name is copied into the start of a fixed 100-byte buffer, and the
            // remaining bytes stay zero. Any exception sets the result to null, including a
            // serialized name longer than 100 bytes, which CopyTo rejects.
            var commandBytes = new byte[100];

            try
            {
                JSonHelper.JSonSerialize(TaskName, false).CopyTo(commandBytes, 0);
            }
            catch (Exception)
            {
                commandBytes = null;
            }
            GC.Collect();
            return commandBytes;
        }

        public static int COMMAND_HEAD_LEN = 46;
        public static string COMMAND_HEAD_BEGIN_KEY = "WHB";
        public static string COMMAND_HEAD_END_KEY = "WHE";

        public static string COMMAND_TASK_BEGIN_KEY = "WTB";
        public static string COMMAND_TASK_END_KEY = "WTE";
        
        /// <summary>
        /// Writes the fields in a fixed order between the begin and end keys. sendTask selects the
        /// optional tail: a negative value writes neither extra field, 0 writes only the device
        /// UID, and 1 or more writes the UID and then the deploy version. For example, sendTask 1
        /// gives: begin key, four ints, UID, version, end key.
        /// </summary>
        public byte[] GetCommandHead(int sendTask, string SendTaskDeviceUID, int TaskDeviceDeployeVersion)
        {
            var writeData = new ByteArrayWriteData();
            writeData.Write(COMMAND_HEAD_BEGIN_KEY);
            // Enums are written as their underlying ints so that ToCommandHead can cast them
            // straight back.
            writeData.Write((int)TransDataType);
            writeData.Write(TransDataLength);
            writeData.Write((int)ExtraDataType);
            writeData.Write(ExtraDataLength);
            if (sendTask >= 0)
            {
                writeData.Write(SendTaskDeviceUID);
                if (sendTask >= 1)
                {
                    writeData.Write(TaskDeviceDeployeVersion);
                }
            }
            writeData.Write(COMMAND_HEAD_END_KEY);
            // The bytes are taken with ToArray before the writer is closed.
            var command = writeData.ToArray();
            writeData.Close();
            writeData = null;
            GC.Collect();
            return command;
        }

        /// <summary>
        /// Returns null for null or empty input, a wrong begin or end key, or any exception while
        /// reading. The order it reads is begin key, four ints, end key, which is the layout
        /// GetCommandHead writes for a negative sendTask. TaskName, TransData and the other fields
        /// keep their defaults.
        /// </summary>
        public static DeploymentPack ToCommandHead(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            
            var command = new DeploymentPack(TransDataType.NoDefault, null);
            var readData = new ByteArrayReadData(data);
            bool bResult = true;

            try
            {
                var beginKey = readData.ReadString();
                // On a wrong begin key the remaining fields are not read at all.
                if (beginKey == null || beginKey != COMMAND_HEAD_BEGIN_KEY)
                {
                    bResult = false;
                }

                if (bResult)
                {
                    command.TransDataType = (TransDataType)readData.ReadInt();
                    command.TransDataLength = readData.ReadInt();
                    command.ExtraDataType = (ExtraDataType)readData.ReadInt();
                    command.ExtraDataLength = readData.ReadInt();

                    // The end key must follow the fourth int directly, so any extra or missing
                    // field between them makes the whole header be rejected.
                    var endKey = readData.ReadString();

                    if (endKey == null || endKey != COMMAND_HEAD_END_KEY)
                    {
                        bResult = false;
                    }
                }
            }
            catch (Exception)
            {
                bResult = false;
            }

            // The reader is closed on both the success and the failure path before the result is
            // chosen.
            readData.Close();
            readData = null;
            GC.Collect();

            if (bResult)
            {
                return command;
            }
            return null;
        }

        /// <summary>
        /// Measures the header as built from the current fields with no UID or version tail.
        /// </summary>
        private int GetCommandHeadLength()
        {
            byte[] result = GetCommandHead(-1, null, -1);
            if (result == null) return 0;
            return result.Length;
        }
        
        public byte[] TransData { get; set; }
        
        /// <summary>
        /// Each Get method deserializes TransData only when TransDataType names that kind, and
        /// returns null otherwise. TransData must hold bytes produced by the matching type's
        /// Serialize.
        /// </summary>
        public TransMessage GetTransMessage()
        {
            switch (TransDataType)
            {
                case TransDataType.TransMessage:
                    return TransMessage.DeserializeEx(TransData);
            }
            return null;
        }

        public TransDeviceInfo GetTransDeviceInfo()
        {
            switch (TransDataType)
            {
                case TransDataType.TransDeviceInfo:
                    return TransDeviceInfo.DeserializeEx(TransData);
            }
            return null;
        }

        public TransDeviceSetting GetTransDeviceSetting()
        {
            switch (TransDataType) {
                case TransDataType.TransDeviceSetting:
                    return TransDeviceSetting.DeserializeEx(TransData);
            }
            return null;
        }

        /// <summary>
        /// 如果是DisConnected也是使用此物件所以要一併做
        /// </summary>
        /// <returns></returns>
        public TransDevice GetTransDevice()
        {
            switch (TransDataType)
            {
                case TransDataType.TransDevice:
                case TransDataType.Disconnected:
                    return TransDevice.DeserializeEx(TransData);
            }
            return null;
        }

        public TransProject GetTransProject()
        {
            switch (TransDataType)
            {
                case TransDataType.TransProject:
                    return TransProject.DeserializeEx(TransData);
            }
            return null;
        }

        public TransFile GetTransFile()
        {
            switch (TransDataType)
            {
                case TransDataType.TransFile:
                    return TransFile.DeserializeEx(TransData);
            }
            return null;
        }

        /// <summary>
        /// TaskNameLength becomes the buffer size (100) when serialization fits, or 0 when it
        /// throws. It is not the name's own byte count; for example, the name "A" still gives 100.
        /// </summary>
        public Boolean SetTaskName(Task task)
        {
            if (task == null)
            {
                return false;
            }
            
            TaskName = task.TaskName;
            var commandBytes = new byte[100];

            try
            {
                JSonHelper.JSonSerialize(TaskName, false).CopyTo(commandBytes, 0);                
            }
            catch (Exception)
            {
                commandBytes = null;
            }
            TaskNameLength = commandBytes == null ? 0 : commandBytes.Length;
            return true;
        }

        /// <summary>
        /// Each Set method follows this pattern. Null input returns false and changes nothing. On
        /// success, TransData, TransDataType and TransDataLength are set together so the next
        /// header matches the payload. If Serialize returns null, TransData is already null at that
        /// point while the kind and length keep their earlier values.
        /// </summary>
        public Boolean SetTransMessage(TransMessage transMessage)
        {
            if (transMessage == null)
            {
                return false;
            }
            
            TransData = transMessage.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransMessage;
            TransDataLength = TransData.Length;
            return true;
        }

        public Boolean SetTransDeviceInfo(TransDeviceInfo transDeviceInfo)
        {
            if (transDeviceInfo == null)
            {
                return false;
            }

            TransData = transDeviceInfo.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransDeviceInfo;
            TransDataLength = TransData.Length;
            return true;
        }
        public Boolean SetTransDeviceSetting(TransDeviceInfo transDeviceSetting)
        {
            if (transDeviceSetting == null)
            {
                return false;
            }
            
            TransData = transDeviceSetting.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransDeviceSetting;
            TransDataLength = TransData.Length;
            return true;
        }

        public Boolean SetTransDeviceSetting(TransDeviceSetting transDeviceSetting)
        {
            if (transDeviceSetting == null)
            {
                return false;
            }
            
            TransData = transDeviceSetting.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransDeviceSetting;
            TransDataLength = TransData.Length;
            return true;
        }

        public Boolean SetTransDevice(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                return false;
            }
            
            TransData = transDevice.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransDevice;
            TransDataLength = TransData.Length;
            return true;
        }

        public Boolean SetTransProject(TransProject transProject)
        {
            if (transProject == null)
            {
                return false;
            }
            
            TransData = transProject.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransProject;
            TransDataLength = TransData.Length;
            return true;
        }

        public Boolean SetTransFile(TransFile transFile)
        {
            if (transFile == null)
            {
                return false;
            }
            
            TransData = transFile.Serialize();
            if (TransData == null)
            {
                return false;
            }
            TransDataType = TransDataType.TransFile;
            TransDataLength = TransData.Length;
            return true;
        }
        
        /// <summary>
        /// ExtraData and ExtraDataDeviceFilePath are not written by GetCommandHead; only
        /// ExtraDataType and ExtraDataLength travel in the header.
        /// </summary>
        public byte[] ExtraData { get; set; }
        
        public string ExtraDataDeviceFilePath { get; set; }
    }
}
