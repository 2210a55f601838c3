using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using DorriLor.commons.help.file.property;
using DorriLor.commons.help.serialize;

namespace DorriLor.commons.help.file.setting
{
    /// <summary>
    /// A setting kept in the XML file FilePath\FileName.xml (FileName defaults to the class name),
    /// AES-encrypted when Encrypted is set. GetInstance gives one lazily loaded object per type; a
    /// missing file gives the DefaultValueEx values, and InitialValue runs after every load.
    /// </summary>
    [Serializable]
    public abstract class AbstractXMLSetting<T> where T : AbstractXMLSetting<T>, new()
    {
        private static T s_instance;
        private static readonly object s_lock = new object();

        private string m_filePath;
        private string m_fileName = typeof(T).Name;

        [field: NonSerialized]
        public event EventHandler SettingUpdated;

        [XmlIgnore]
        [Browsable(false)]
        public bool Encrypted { get; set; }

        public static T GetInstance()
        {
            lock (s_lock)
            {
                if (s_instance == null)
                {
                    T instance = new T();
                    if (!instance.ReLoad())
                    {
                        instance.LoadFromDefaultValueEx(true);
                    }
                    instance.InitialValue();
                    s_instance = instance;
                }
                return s_instance;
            }
        }

        public static T NewInstance(bool setDefaultValue)
        {
            T instance = new T();
            if (setDefaultValue)
            {
                instance.LoadFromDefaultValueEx(true);
            }
            return instance;
        }

        public void SetFilePath(string filePath)
        {
            m_filePath = filePath;
        }

        public void SetFileName(string fileName)
        {
            m_fileName = fileName;
        }

        public string GetFileName()
        {
            return m_fileName;
        }

        private string GetFile()
        {
            if (StringHelper.IsNullOrEmpty(m_filePath) || StringHelper.IsNullOrEmpty(m_fileName)) return null;
            return Path.Combine(m_filePath, m_fileName + ".xml");
        }

        /// <summary>
        /// Fills the values that are still empty from their DefaultValueEx.
        /// </summary>
        public virtual void InitialValue()
        {
            LoadFromDefaultValueEx(false);
        }

        public void LoadFromDefaultValueEx(bool overwrite)
        {
            PropertyAttributeHelper.UpdateFromDefaultValueEx(this, overwrite);
        }

        public bool Save(bool fireUpdated)
        {
            string file = GetFile();
            if (file == null) return false;
            DirectoryHelper.CreateDirectory(m_filePath);
            File.WriteAllText(file, XMLHelper.XmlSerializeString(this, Encrypted));
            if (fireUpdated && SettingUpdated != null)
            {
                SettingUpdated(this, EventArgs.Empty);
            }
            return true;
        }

        public virtual bool SaveEx(bool fireUpdated)
        {
            return Save(fireUpdated);
        }

        /// <summary>
        /// Reads the file again into this object; false when there is no file or it can't be read.
        /// </summary>
        public bool ReLoad()
        {
            string file = GetFile();
            if (file == null || !File.Exists(file)) return false;
            return ImportData(File.ReadAllText(file), Encrypted);
        }

        public bool ImportData(string data, bool encrypted)
        {
            try
            {
                T loaded = XMLHelper.XmlDeserialize<T>(data, encrypted);
                if (loaded == null) return false;
                CloneAttributeForm(loaded);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the public read/write values of source into this object by property name; the two
        /// may be of different types, and a hidden property gets the value as well as the one hiding it.
        /// </summary>
        public object CloneAttributeForm(object source)
        {
            if (source == null) return this;
            foreach (PropertyInfo target in GetType().GetProperties())
            {
                if (!target.CanWrite || target.GetIndexParameters().Length > 0
                    || target.DeclaringType.IsGenericType && target.DeclaringType.GetGenericTypeDefinition() == typeof(AbstractXMLSetting<>))
                {
                    continue;
                }
                foreach (PropertyInfo from in source.GetType().GetProperties())
                {
                    if (from.Name == target.Name && from.CanRead && from.GetIndexParameters().Length == 0
                        && target.PropertyType.IsAssignableFrom(from.PropertyType))
                    {
                        target.SetValue(this, from.GetValue(source, null), null);
                        break;
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Takes over the SettingUpdated subscribers of another object.
        /// </summary>
        public void UpdateEventForm(T other)
        {
            if (other != null)
            {
                SettingUpdated = other.SettingUpdated;
            }
        }
    }
}
