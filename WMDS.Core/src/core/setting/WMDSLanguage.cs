/*
 * Holds the application's user-facing texts as string properties of one settings object, and picks
 * the language file for them when the object is built. The constructor gets a folder path from
 * info.WMDSFilePath. It then asks the WMDSSetting instance for its display language, has
 * LanguageHelper turn that into a file name, and passes path and name to the generic base.
 * InitialValue runs LoadFromDefaultValueEx(true) only when that file name equals the default
 * culture's English name. Each property has the same five attributes: Category, DisplayName,
 * DefaultValueEx, a Description of "-" and a MultiLineTextEditor editor, so a property grid can
 * group, label and edit each text on its own.
 */
using DorriLor.commons.help.file.setting;
using System.IO;
using System;
using WMDS.core.form.help.editor;
using System.ComponentModel;
using DorriLor.commons.help.file.attribut;

namespace WMDS.core.setting
{
    /// <summary>
    /// SerializableAttribute opts the type into .NET runtime serialization, which stores fields
    /// rather than properties. Here those fields are the compiler-generated backing fields of the
    /// auto-properties, and their names come from the property names. Renaming a property therefore
    /// changes the serialized field name, while editing a DisplayName or DefaultValueEx text does
    /// not. The base class is generic over this class itself, so base members can be typed as
    /// WMDSLanguage.
    /// </summary>
    [Serializable]
    public class WMDSLanguage : AbstractXMLSetting<WMDSLanguage>
    {
        /// <summary>
        /// The constructor works in two steps: it sets the folder first and the file name second.
        /// The file name comes from the display language held by the WMDSSetting object, not from
        /// anything passed in. So WMDSSetting must be obtainable whenever a WMDSLanguage is
        /// created, and the language in force at that moment fixes which file name this object
        /// carries.
        /// </summary>
        public WMDSLanguage()
        {
            string _filePath = info.WMDSFilePath.GetLanguagePath();
            SetFilePath(_filePath);

            // Static members of a generic class exist once per closed type. So
            // AbstractXMLSetting<WMDSSetting>.GetInstance reaches the WMDSSetting side, not this
            // class's own. The display language read here is turned into a short file name by
            // LanguageHelper.GetSimplifyLanguageFileName. Nothing else in this class calls
            // SetFileName, so a later change of display language does not rename the file of an
            // object that already exists.
            string _simplifyLanguageFileName = LanguageHelper.GetSimplifyLanguageFileName(AbstractXMLSetting<WMDSSetting>.GetInstance().GetDisplayLanguage());

            // After this call, GetFileName returns the simplified name built above, and
            // InitialValue compares against that same value.
            SetFileName(_simplifyLanguageFileName);
        }

        /// <summary>
        /// InitialValue overrides a base hook. It does real work in only one case: when the file
        /// name chosen in the constructor matches the default culture's English name. For any other
        /// language it returns without changing anything. The strings then keep whatever values
        /// they had before the call, which is null for an auto-property that nothing has assigned.
        /// </summary>
        public override void InitialValue()
        {
            // String == in C# compares ordinally and case-sensitively, and never throws on null.
            // Example: if GetFileName() returns "English" and GetDefaultCultureEnglishName()
            // returns "english", the test is false and no defaults load. Two nulls compare equal;
            // a null on one side only compares unequal.
            if (this.GetFileName() == LanguageHelper.GetDefaultCultureEnglishName())
            {
                // The literal true is the only argument this class ever passes to
                // LoadFromDefaultValueEx, so any other behaviour of that method is never reached
                // from here.
                LoadFromDefaultValueEx(true);
            }
        }
        #region Commons
        /// <summary>
        /// This is the first of many entries built the same way. Category sets the group a Windows
        /// Forms PropertyGrid puts the property in, and DisplayName sets the label shown there.
        /// DefaultValueEx carries the English default text, and Description("-") fills the grid's
        /// help pane with a dash. EditorAttribute with base type UITypeEditor tells the grid to
        /// open MultiLineTextEditor. The backing field starts as null and stays null until
        /// something assigns the property.
        /// </summary>
        [Category("Commons"), DisplayName("Second"), DefaultValueEx("Second")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Second
        {
            get;
            set;
        }
        /// <summary>
        /// Second and Minute are separate entries rather than one formatted phrase, so each time
        /// unit can be translated on its own.
        /// </summary>
        [Category("Commons"), DisplayName("Minute"), DefaultValueEx("Minute")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Minute
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("Name"), DefaultValueEx("Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Name
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("Value"), DefaultValueEx("Value")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Value
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("None"), DefaultValueEx("None")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_None
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("All"), DefaultValueEx("All")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_All
        {
            get;
            set;
        }
        /// <summary>
        /// The property name contains "Unit", but both the grid label and the default are only
        /// "KB". When tracing where this text is used, search for the property name Commons_UnitKB,
        /// because the label text "KB" will not find it.
        /// </summary>
        [Category("Commons"), DisplayName("KB"), DefaultValueEx("KB")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_UnitKB
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("Warning"), DefaultValueEx("Warning")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Warning
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("Enabled"), DefaultValueEx("Enabled")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Enabled
        {
            get;
            set;
        }
        /// <summary>
        /// Yes and No are short, reusable words in the Commons group. Changing their text affects
        /// every place that reads these two properties, not just one dialog.
        /// </summary>
        [Category("Commons"), DisplayName("Yes"), DefaultValueEx("Yes")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_Yes
        {
            get;
            set;
        }
        [Category("Commons"), DisplayName("No"), DefaultValueEx("No")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Commons_No
        {
            get;
            set;
        }
        #endregion Commons
        #region Windows menu
        /// <summary>
        /// From here on, the #region names say "Windows menu", but the grid groups by the Category
        /// string "Features". #region lines exist only for the source editor and change nothing at
        /// run time. To move an entry to another group in the grid, edit its Category argument, not
        /// the region it sits in.
        /// </summary>
        [Category("Features"), DisplayName("Deploy"), DefaultValueEx("Deploy")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_Deploy
        {
            get;
            set;
        }
        /// <summary>
        /// The "(s)" suffix, used here and in many entries below, lets one text cover both one item
        /// and several. That way no separate singular and plural entries are needed.
        /// </summary>
        [Category("Features"), DisplayName("Synchronize Project(s)"), DefaultValueEx("Synchronize Project(s)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_SynchronizeProjects
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Task"), DefaultValueEx("Task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_Task
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Add Task"), DefaultValueEx("Add Task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_AddTask
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Edit Task"), DefaultValueEx("Edit Task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_EditTask
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Delete Task"), DefaultValueEx("Delete Task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_DeleteTask
        {
            get;
            set;
        }
        /// <summary>
        /// The property name is singular (RemoveSelectedDevice), but the text says "device(s)".
        /// Search by the property name when changing either one.
        /// </summary>
        [Category("Features"), DisplayName("Remove selected device(s)"), DefaultValueEx("Remove selected device(s)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RemoveSelectedDevice
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Edit selected device(s)"), DefaultValueEx("Edit selected device(s)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_EditSelectedDevice
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Device Group"), DefaultValueEx("Device Group")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_DeviceGroup
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Add device group"), DefaultValueEx("Add device group")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_AddDeviceGroup
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike most entries, the grid label ("Edit device group") and the default text ("Edit
        /// Group") differ here. Someone reading the grid sees one wording, and the default supplies
        /// the other, so check both when renaming the command.
        /// </summary>
        [Category("Features"), DisplayName("Edit device group"), DefaultValueEx("Edit Group")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_EditDeviceGroup
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Delete device group"), DefaultValueEx("Delete device group")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_DeleteDeviceGroup
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Open log"), DefaultValueEx("Open log")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_OpenLog
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Open Log Folder"), DefaultValueEx("Open Log Folder")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_OpenLogFolder
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Open WMDS Barcode"), DefaultValueEx("Open WMDS Barcode")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_OpenWMDSBarcode
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("WiFi Barcode"), DefaultValueEx("WiFi Barcode")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_WiFiBarcode
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Server Barcode"), DefaultValueEx("Server Barcode")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_ServerBarcode
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Open PDF"), DefaultValueEx("Open PDF")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_OpenPDF
        {
            get;
            set;
        }
        /// <summary>
        /// "WMDS-Agent" is kept as a hyphenated term inside the text. Agent_DownloadWMDSAgent
        /// further down uses the same spelling, so edit both together if the term changes.
        /// </summary>
        [Category("Features"), DisplayName("Install WMDS-Agent"), DefaultValueEx("Install WMDS-Agent")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_InstallWMDSAgent
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Preferences"), DefaultValueEx("Preferences")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_Preferences
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Security"), DefaultValueEx("Security")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_Security
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Registration"), DefaultValueEx("Registration")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_Registration
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Task Status Manager"), DefaultValueEx("Task Status Manager")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_TaskStatusManager
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Task Cache Status Manager"), DefaultValueEx("Task Cache Status Manager")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_TaskCacheStatusManager
        {
            get;
            set;
        }
        /// <summary>
        /// The property is named SystemExit, but the label and default are just "Exit". The name,
        /// not the text, is what identifies the entry in code and in the serialized field name.
        /// </summary>
        [Category("Features"), DisplayName("Exit"), DefaultValueEx("Exit")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_SystemExit
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Help"), DefaultValueEx("Help")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_Help
        {
            get;
            set;
        }
        #endregion Windows menu

        #region WMDS
        #region DeviceGroup
        /// <summary>
        /// The name prefix is DeviceGroup, but the Category is "Features", so the grid lists this
        /// entry among the menu commands. It is not grouped with DeviceGroup_DeviceGroupName, whose
        /// Category is "Device Group" with a space.
        /// </summary>
        [Category("Features"), DisplayName("Manage"), DefaultValueEx("Manage")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceGroup_Manage
        {
            get;
            set;
        }
        /// <summary>
        /// "Manage" above and "Manage Device Group" here are two separate entries in the same
        /// "Features" group. Changing one does not change the other.
        /// </summary>
        [Category("Features"), DisplayName("Manage Device Group"), DefaultValueEx("Manage Device Group")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceGroup_ManageDeviceGroup
        {
            get;
            set;
        }
        #region Device Menu

        /// <summary>
        /// These device actions keep the name prefix Features_ and the "Features" Category, even
        /// though they sit inside the DeviceGroup and Device Menu regions.
        /// </summary>
        [Category("Features"), DisplayName("Device(s) Action"), DefaultValueEx("Device(s) Action")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_DeviceAction
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Edit Device(s) Alias"), DefaultValueEx("Edit Device(s) Alias")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_EditDeviceAlias
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Find My Device(s)"), DefaultValueEx("Find My Device(s)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_FindMyDevice
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Reboot Device(s)"), DefaultValueEx("Reboot Device(s)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RebootDevice
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Remote Desktop"), DefaultValueEx("Remote Desktop")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RemoteDesktop
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Close Remote Desktop"), DefaultValueEx("Close Remote Desktop")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_CloseRemoteDesktop
        {
            get;
            set;
        }

        #endregion Device Menu

        #region View Menu
        /// <summary>
        /// The View Menu entries in this region all use Category "Features". Only their property
        /// names hint that they deal with columns.
        /// </summary>
        [Category("Features"), DisplayName("Column Visible Setting"), DefaultValueEx("Column Visible Setting")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_ColumnVisibleSetting
        {
            get;
            set;
        }
        /// <summary>
        /// The property name ends in "Message", and the label is the full instruction. Here the
        /// label, the default and the meaning are the same sentence, so a translator sees the whole
        /// text straight away in the grid.
        /// </summary>
        [Category("Features"), DisplayName("Clear string to remove filter"), DefaultValueEx("Clear string to remove filter")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_ColumnFilterMessage
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Clear Column Filter"), DefaultValueEx("Clear Column Filter")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_ClearColumnFilter
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Column Filter"), DefaultValueEx("Column Filter")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_ColumnFilter
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Column Sort"), DefaultValueEx("Column Sort")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_ColumnSort
        {
            get;
            set;
        }
        #endregion View Menu
        #region Project Menu
        /// <summary>
        /// Project Menu entries in this region: the label and default of RestartSetting match, but
        /// the next four entries do not. See the comments below.
        /// </summary>
        [Category("Features"), DisplayName("Restart setting"), DefaultValueEx("Restart setting")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RestartSetting
        {
            get;
            set;
        }
        /// <summary>
        /// The grid label leaves out the unit, while the default text ends in "(min)". So the unit
        /// minutes appears only in the value, and changing the label alone would not change what
        /// users read.
        /// </summary>
        [Category("Features"), DisplayName("Restart at interval"), DefaultValueEx("Restart at interval (min)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RestartAtInterval
        {
            get;
            set;
        }
        /// <summary>
        /// The label here is the identifier-like "RestartWaitTime", while the default is "Wait time
        /// (min)". The grid shows the code-style label, and the readable wording lives only in the
        /// value.
        /// </summary>
        [Category("Features"), DisplayName("RestartWaitTime"), DefaultValueEx("Wait time (min)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RestartWaitTime
        {
            get;
            set;
        }
        /// <summary>
        /// The labels of this entry and the next are only numbered keys (RestartErrorMsg1,
        /// RestartErrorMsg2). The real error wording is in the default text, so a translator using
        /// the grid must read the value, not the label.
        /// </summary>
        [Category("Features"), DisplayName("RestartErrorMsg1"), DefaultValueEx("Interval time format error!")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RestartErrorMsg1
        {
            get;
            set;
        }
        /// <summary>
        /// The number 10 exists here only as part of the message text. Editing the text does not
        /// change any limit, and changing a limit elsewhere does not update this sentence.
        /// </summary>
        [Category("Features"), DisplayName("RestartErrorMsg2"), DefaultValueEx("Interval time must not be less than 10 min!")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Features_RestartErrorMsg2
        {
            get;
            set;
        }

        #endregion Project Menu
        #region Button Function
        /// <summary>
        /// The Button group starts here. Each entry is a single caption word or short phrase in
        /// Category "Button", so all of them appear together in the grid.
        /// </summary>
        [Category("Button"), DisplayName("Add"), DefaultValueEx("Add")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Add
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Update"), DefaultValueEx("Update")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Update
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Delete"), DefaultValueEx("Delete")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Delete
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Browse"), DefaultValueEx("Browse")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Browse
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("OK"), DefaultValueEx("OK")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_OK
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Cancel"), DefaultValueEx("Cancel")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Cancel
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Redeploy"), DefaultValueEx("Redeploy")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Redeploy
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Stop"), DefaultValueEx("Stop")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Stop
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Clear"), DefaultValueEx("Clear")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Clear
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Refresh"), DefaultValueEx("Refresh")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Refresh
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Reload"), DefaultValueEx("Reload")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Reload
        {
            get;
            set;
        }

        /// <summary>
        /// "Clear message" is a separate entry from Button_Clear above. The two captions can be
        /// translated differently even though both start with "Clear".
        /// </summary>
        [Category("Button"), DisplayName("Clear message"), DefaultValueEx("Clear message")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_ClearMessage
        {
            get;
            set;
        }

        /// <summary>
        /// AddOne, AddAll, RemoveOne and RemoveAll form a set of four matching captions. Keep their
        /// translations consistent with one another, since each is its own property and nothing
        /// links their texts.
        /// </summary>
        [Category("Button"), DisplayName("Add one"), DefaultValueEx("Add one")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_AddOne
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Add all"), DefaultValueEx("Add all")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_AddAll
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Remove one"), DefaultValueEx("Remove one")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_RemoveOne
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Remove all"), DefaultValueEx("Remove all")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_RemoveAll
        {
            get;
            set;
        }


        /// <summary>
        /// General, Task Detail and Network share Category "Button" with the command captions
        /// above, so the grid lists them in the same group.
        /// </summary>
        [Category("Button"), DisplayName("General"), DefaultValueEx("General")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_General
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Task Detail"), DefaultValueEx("Task Detail")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_TaskDetail
        {
            get;
            set;
        }
        [Category("Button"), DisplayName("Network"), DefaultValueEx("Network")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Button_Network
        {
            get;
            set;
        }
        #endregion Button Function

        #region StatusBar

        /// <summary>
        /// StatusBar entries. Note that the About entries further down also sit inside this region,
        /// yet carry their own Categories.
        /// </summary>
        [Category("StatusBar"), DisplayName("Server IP"), DefaultValueEx("Server IP")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string StatusBar_ServerIP
        {
            get;
            set;
        }
        [Category("StatusBar"), DisplayName("Broadcast To"), DefaultValueEx("Broadcast To")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string StatusBar_BroadcastTo
        {
            get;
            set;
        }
        /// <summary>
        /// This is written as a one-line auto-property, which compiles the same as the block form
        /// used elsewhere. The name prefix is StatusBarMessage, but the Category is "StatusBar", so
        /// it is grouped with ServerIP and BroadcastTo.
        /// </summary>
        [Category("StatusBar"), DisplayName("Maximum device allowed"), DefaultValueEx("Maximum device allowed")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string StatusBarMessage_MaximumDeviceAllowed { get; set;  }

        #region About

        /// <summary>
        /// Although it sits inside the StatusBar region, the Category "About" puts this in its own
        /// grid group. The region nesting has no effect on grouping.
        /// </summary>
        [Category("About"), DisplayName("Version"), DefaultValueEx("Version")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string About_Version { get; set; }

        /// <summary>
        /// The DisplayName is the whole licence sentence, identical to the default. The grid label
        /// is therefore very long, and a translation of the value does not change that label.
        /// </summary>
        [Category("About"), DisplayName("This product includes software developed by other open source projects including the computer software : scrcpy."), DefaultValueEx("This product includes software developed by other open source projects including the computer software : scrcpy.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string About_ScrcpyLicence
        {
            get;
            set;
        }

        /// <summary>
        /// Category "About Message" is a different group from "About" above, so this warning text
        /// appears apart from Version and the scrcpy notice. The label again repeats the full
        /// default sentence.
        /// </summary>
        [Category("About Message"), DisplayName("This computer program is protected by copyright law and international treaties. Unauthorized reproduction or distribution of this program, or any portion of it, may result in severe civil and criminal penalties, and will be prosecuted under the maximum extent possible under law."), DefaultValueEx("This computer program is protected by copyright law and international treaties. Unauthorized reproduction or distribution of this program, or any portion of it, may result in severe civil and criminal penalties, and will be prosecuted under the maximum extent possible under law.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AboutMessage_WarningMessage
        {
            get;
            set;
        }
        /// <summary>
        /// The "About Update Message" group holds this entry and the next two texts, which all
        /// relate to checking for updates.
        /// </summary>
        [Category("About Update Message"), DisplayName("Restart Application to Update"), DefaultValueEx("Restart Application to Update")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AboutUpdateMessage_RestartApplicationToUpdate
        {
            get;
            set;
        }
        [Category("About Update Message"), DisplayName("The application is up to date"), DefaultValueEx("The application is up to date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AboutUpdateMessage_TheApplicationIsUpToDate
        {
            get;
            set;
        }

        /// <summary>
        /// The default ends in three literal periods, not a single ellipsis character, so a search
        /// for the text must use three dots.
        /// </summary>
        [Category("About Update Message"), DisplayName("Check application version..."), DefaultValueEx("Check application version...")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AboutUpdateMessage_CheckApplicationVersion
        {
            get;
            set;
        }

        #endregion About

        #endregion StatusBar

        #region Project Property        
        /// <summary>
        /// Project entries in this region use the one-line auto-property form. The Category is
        /// "Project" for all six, including the ProjectMessage_ entry.
        /// </summary>
        [Category("Project"), DisplayName("Project"), DefaultValueEx("Project")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Project_Project { get; set; }        
        /// <summary>
        /// MDS-Project and ADC-Project are kept as fixed hyphenated terms inside the text.
        /// PreferencesGeneral_MDSLocation and PreferencesGeneral_ADCLocation use the same prefixes.
        /// </summary>
        [Category("Project"), DisplayName("MDS-Project"), DefaultValueEx("MDS-Project")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Project_MDSProject { get; set; }
        [Category("Project"), DisplayName("ADC-Project"), DefaultValueEx("ADC-Project")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Project_ADCProject { get; set; }
        [Category("Project"), DisplayName("Message"), DefaultValueEx("Message")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Project_Message { get; set; }
        [Category("Project"), DisplayName("Project Name"), DefaultValueEx("Project Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Project_ProjectName { get; set; }
        /// <summary>
        /// The name prefix is ProjectMessage, yet the Category is "Project", so this prompt is
        /// grouped with the project labels rather than in a message group.
        /// </summary>
        [Category("Project"), DisplayName("Please select a Project"), DefaultValueEx("Please select a Project")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectMessage_PleaseSelectAProject { get; set; }


        /// <summary>
        /// ProjectProperty entries share Category "Project Property". The accessors written on one
        /// line are only a layout difference from the other entries.
        /// </summary>
        [Category("Project Property"), DisplayName("Device Model"), DefaultValueEx("Device Model")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_DeviceModel
        {
            get;  set;
        }
        [Category("Project Property"), DisplayName("Operating System"), DefaultValueEx("Operating System")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_OperatingSystem
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Reader Module"), DefaultValueEx("Reader Module")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_ReaderModule
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Keypad Type"), DefaultValueEx("Keypad Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_KeypadType
        {
            get;
            set;
        }
        /// <summary>
        /// The entries from File Encryption through AppLock each hold one feature title. All keep
        /// DisplayName equal to the default text.
        /// </summary>
        [Category("Project Property"), DisplayName("File Encryption"), DefaultValueEx("File Encryption")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_FileEncryption
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Update OS image"), DefaultValueEx("Update OS image")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_UpdateOSImage
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Update Hidden Partition"), DefaultValueEx("Update Hidden Partition")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_UpdateHiddenPartition
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Update Splash"), DefaultValueEx("Update Splash")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_UpdateSplash
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("System Update"), DefaultValueEx("System Update")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_SystemUpdate
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Time Synchronization"), DefaultValueEx("Time Synchronization")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_TimeSynchronization
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Reboot after Deployment"), DefaultValueEx("Reboot after Deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_RebootAfterDeployment
        {
            get;
            set;
        }
        /// <summary>
        /// "File Transfer" and "Auto Installation" are also named inside
        /// TaskTableMessage_FilesNotFoundInFileTransferAutoInstallationSettings. Change all three
        /// texts together so the message keeps pointing at the right features.
        /// </summary>
        [Category("Project Property"), DisplayName("File Transfer"), DefaultValueEx("File Transfer")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_FileTransfer
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Auto Installation"), DefaultValueEx("Auto Installation")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_AutoInstallation
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Auto Run"), DefaultValueEx("Auto Run")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_AutoRun
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Com Port"), DefaultValueEx("Com Port")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_ComPort
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Barcode Reader"), DefaultValueEx("Barcode Reader")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_BarcodeReader
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Button Assignment"), DefaultValueEx("Button Assignment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_ButtonAssignment
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("RFID Reader"), DefaultValueEx("RFID Reader")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_RFIDReader
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Wireless Manager"), DefaultValueEx("Wireless Manager")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_WirelessManager
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("WiFi Settings"), DefaultValueEx("WiFi Settings")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_WiFiSettings
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Cellular Data"), DefaultValueEx("Cellular Data")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_CellularData
        {
            get;
            set;
        }
        [Category("Project Property"), DisplayName("Terminal Emulation"), DefaultValueEx("Terminal Emulation")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_TerminalEmulation
        {
            get;
            set;
        }
        /// <summary>
        /// AppLock is the last ProjectProperty entry. Its label and default are one unspaced word.
        /// </summary>
        [Category("Project Property"), DisplayName("AppLock"), DefaultValueEx("AppLock")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectProperty_AppLock
        {
            get;
            set;
        }
        #endregion Project Property

        #region Preferences
        /// <summary>
        /// The Preferences category holds these four full-sentence prompts. Their property names
        /// spell out the whole sentence, so renaming the wording would leave the names describing
        /// old text unless they are renamed too.
        /// </summary>
        [Category("Preferences"), DisplayName("Restarting the Server is required for the changes to take effect. Do you want to restart now?"), DefaultValueEx("Restarting the Server is required for the changes to take effect. Do you want to restart now?")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesMessage_RestartingTheServerIsRequiredForTheChangesToTakeEffectDoYouWantToRestartNow
        {
            get;
            set;
        }
        [Category("Preferences"), DisplayName("Do you want to keep your local customization settings?"), DefaultValueEx("Do you want to keep your local customization settings?")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesMessage_DoYouWantToKeepYourLocalCustomizationSettings
        {
            get;
            set;
        }
        /// <summary>
        /// The backslash-quote sequences are C# escapes, so the stored text contains real double
        /// quotes around YES. Any edit to this literal has to keep the escapes, or the string ends
        /// early and the file no longer compiles.
        /// </summary>
        [Category("Preferences"), DisplayName("Click \"YES\" to keep your local customization settings."), DefaultValueEx("Click \"YES\" to keep your local customization settings.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesMessage_ClickYesToKeepYourLocalCustomizationSettings
        {
            get;
            set;
        }
        /// <summary>
        /// The same escaping applies around NO. This entry and the one above are separate
        /// properties, so their wording is kept consistent only by hand.
        /// </summary>
        [Category("Preferences"), DisplayName("Click \"NO\" to reset the setting to the system defaults."), DefaultValueEx("Click \"NO\" to reset the setting to the system defaults.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesMessage_ClickNoToResetTheSettingToTheSystemDefaults
        {
            get;
            set;
        }
        #region Preferences - General
        /// <summary>
        /// The "Preferences General" group: folder labels first, then option labels.
        /// </summary>
        [Category("Preferences General"), DisplayName("MDS Location"), DefaultValueEx("MDS Location")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_MDSLocation
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("ADC Location"), DefaultValueEx("ADC Location")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_ADCLocation
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Data Location"), DefaultValueEx("Data Location")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_DataLocation
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Update Language"), DefaultValueEx("Update Language")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_UpdateLanguage
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Reset to default"), DefaultValueEx("Reset to default")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_ResetToDefault
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Auto clear Task-Status at Startup"), DefaultValueEx("Auto clear Task-Status at Startup")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_AutoClearTaskStatusAtStartup
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Auto clear generated reports"), DefaultValueEx("Auto clear generated reports")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_AutoClearGeneratedReports
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Read only"), DefaultValueEx("Read only")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_ReadOnly
        {
            get;
            set;
        }
        [Category("Preferences General"), DisplayName("Auto backup WMDSData"), DefaultValueEx("Auto backup WMDSData")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_AutoBackUpWMDSData
        {
            get;
            set;
        }
        /// <summary>
        /// The label is only "Enable remote desktop", but the default text continues with " -
        /// expirated date : ". It ends in a trailing " : ". Any text joined onto its end relies on
        /// that separator, and trimming it would run the two parts together.
        /// </summary>
        [Category("Preferences General"), DisplayName("Enable remote desktop"), DefaultValueEx("Enable remote desktop - expirated date : ")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_EnableRemoteDesktop
        {
            get;
            set;
        }
        /// <summary>
        /// The default contains two spaces after the dash and ends in "Run at " with a trailing
        /// space. As above, a value appended to the end would sit right against the word "at" if
        /// the trailing space were removed.
        /// </summary>
        [Category("Preferences General"), DisplayName("Skip Memory Protection Mode"), DefaultValueEx("Skip Memory Protection Mode -  Run at ")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneral_SkipMemoryProtectionMode
        {
            get;
            set;
        }
        /// <summary>
        /// This label belongs to the display-language choice. That same setting, read through
        /// WMDSSetting.GetDisplayLanguage in the constructor, decides this object's file name. An
        /// object that already exists keeps the file chosen when it was built.
        /// </summary>
        [Category("Preferences General"), DisplayName("Choose a display language"), DefaultValueEx("Choose a display language")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneralMessage_ChooseADisplayLanguage { get; set; }
        /// <summary>
        /// This is a separate property from PreferencesGeneral_EnableRemoteDesktop above. Only the
        /// prefix (PreferencesGeneralMessage versus PreferencesGeneral) tells them apart, so check
        /// the full name before editing either.
        /// </summary>
        [Category("Preferences General"), DisplayName("Hit : Remote Desktop now is a free trial function for your use."), DefaultValueEx("Hit : Remote Desktop now is a free trial function for your use.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesGeneralMessage_EnableRemoteDesktop
        {
            get;
            set;
        }
        #endregion Preferences - General

        #region Preferences - Network
        /// <summary>
        /// "Preferences Network" entries hold labels for server and broadcast settings. The
        /// Interval, IP and Port labels below are short and generic, which suits grid rows.
        /// </summary>
        [Category("Preferences Network"), DisplayName("Confirm Network Information"), DefaultValueEx("Confirm Network Information")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_ConfirmNetworkInformation
        {
            get;
            set;
        }
        [Category("Preferences Network"), DisplayName("Deployment Server"), DefaultValueEx("Deployment Server")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_DeploymentServer
        {
            get;
            set;
        }
        [Category("Preferences Network"), DisplayName("Broadcast Server"), DefaultValueEx("Broadcast Server")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_BroadcastServer
        {
            get;
            set;
        }
        [Category("Preferences Network"), DisplayName("Broadcast Location"), DefaultValueEx("Broadcast Location")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_BroadcastLocation
        {
            get;
            set;
        }
        /// <summary>
        /// The property name says BroadcastInterval, but the label and default are only "Interval".
        /// Search by the name when looking for where the broadcast interval label is used.
        /// </summary>
        [Category("Preferences Network"), DisplayName("Interval"), DefaultValueEx("Interval")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_BroadcastInterval
        {
            get;
            set;
        }
        [Category("Preferences Network"), DisplayName("IP"), DefaultValueEx("IP")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_IP
        {
            get;
            set;
        }
        [Category("Preferences Network"), DisplayName("Port"), DefaultValueEx("Port")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetwork_Port
        {
            get;
            set;
        }
        /// <summary>
        /// These three use Category "Preferences Network Message", a separate grid group from
        /// "Preferences Network" even though they sit in the same region.
        /// </summary>
        [Category("Preferences Network Message"), DisplayName("Use the default settings"), DefaultValueEx("Use the default settings")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetworkMessage_UseTheDefaultSettings
        {
            get;
            set;
        }
        [Category("Preferences Network Message"), DisplayName("Use the custom settings"), DefaultValueEx("Use the custom settings")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetworkMessage_UseTheCustomSettings
        {
            get;
            set;
        }
        [Category("Preferences Network Message"), DisplayName("Show dialog at Startup"), DefaultValueEx("Show dialog at Startup")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PreferencesNetworkMessage_ShowDialogAtStartup
        {
            get;
            set;
        }
        #endregion Preferences - Network

        #endregion Preferences

        #region Registration
        /// <summary>
        /// Registration labels for server and expiry fields.
        /// </summary>
        [Category("Registration"), DisplayName("Server ID"), DefaultValueEx("Server ID")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Registration_ServerID
        {
            get;
            set;
        }
        [Category("Registration"), DisplayName("Activated Date"), DefaultValueEx("Activated Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Registration_ActivatedDate
        {
            get;
            set;
        }
        [Category("Registration"), DisplayName("Expired Date"), DefaultValueEx("Expired Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Registration_ExpiredDate
        {
            get;
            set;
        }
        [Category("Registration"), DisplayName("Expired"), DefaultValueEx("Expired")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Registration_Expired
        {
            get;
            set;
        }
        /// <summary>
        /// The property name says RemoteControl and ExpiredTime, while the text says "Remote
        /// Desktop Expired Date". The name and the text are tied only by this entry, so search by
        /// the exact name.
        /// </summary>
        [Category("Registration"), DisplayName("Remote Desktop Expired Date"), DefaultValueEx("Remote Desktop Expired Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Registration_RemoteControlExpiredTime
        {
            get;
            set;
        }
        /// <summary>
        /// "Registration Message" entries. The parentheses inside this default are part of the
        /// text, and the words are spelled out in the property name.
        /// </summary>
        [Category("Registration Message"), DisplayName("Registration File(Drag-and-drop Registration File)"), DefaultValueEx("Registration File(Drag-and-drop Registration File)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_RegistrationFileDragAndDropRegistrationFile
        {
            get;
            set;
        }
        [Category("Registration Message"), DisplayName("Pleas get a new Registration!!"), DefaultValueEx("Pleas get a new Registration!!")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_PleasGetANewRegistration
        {
            get;
            set;
        }
        [Category("Registration Message"), DisplayName("Default registration"), DefaultValueEx("Default registration")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_DefaultRegistration
        {
            get;
            set;
        }
        /// <summary>
        /// The DisplayName is the full two-sentence default, so the grid label grows with the text.
        /// Both sentences are stored as one value with no line break.
        /// </summary>
        [Category("Registration Message"), DisplayName("Register to get more devices connected. Registration is free"), DefaultValueEx("Register to get more devices connected. Registration is free")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_RegisterToGetMoreDevicesConnectedRegistrationIsFree
        {
            get;
            set;
        }
        [Category("Registration Message"), DisplayName("Login to get your account"), DefaultValueEx("Login to get your account")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_LoginToGetYourAccount
        {
            get;
            set;
        }
        [Category("Registration Message"), DisplayName("Please click here to register"), DefaultValueEx("Please click here to register")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_PleaseClickHereToRegister
        {
            get;
            set;
        }
        [Category("Registration Message"), DisplayName("Please click here to login"), DefaultValueEx("Please click here to login")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RegistrationMessage_PleaseClickHereToLogin
        {
            get;
            set;
        }

        #endregion Registration
        /// <summary>
        /// Category "Device Group" (with a space) is distinct from "Features", where
        /// DeviceGroup_Manage sits. Entries sharing the DeviceGroup_ name prefix can therefore show
        /// up in two grid groups.
        /// </summary>
        [Category("Device Group"), DisplayName("Device Group Name"), DefaultValueEx("Device Group Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceGroup_DeviceGroupName
        {
            get;
            set;
        }
        [Category("Device Group"), DisplayName("Group-Device Selected List"), DefaultValueEx("Group-Device Selected List")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceGroup_GroupDeviceSelectedList
        {
            get;
            set;
        }

        #endregion DeviceGroup
        #region Device Table
        /// <summary>
        /// The "Device Table" group begins here. Many labels are short forms such as "Device UID",
        /// "Project Cnt" and "Agent Ver.", and their abbreviations and trailing periods are part of
        /// the stored text.
        /// </summary>
        [Category("Device Table"), DisplayName("Device UID"), DefaultValueEx("Device UID")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceUID
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Device IP"), DefaultValueEx("Device IP")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceIP
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("SSID"), DefaultValueEx("SSID")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_SSID
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Device Name"), DefaultValueEx("Device Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceName
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Serial Number"), DefaultValueEx("Serial Number")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_SerialNumber
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Progress"), DefaultValueEx("Progress")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_Progress
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Transferring"), DefaultValueEx("Transferring")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_Transferring
        {
            get;
            set;
        }
        /// <summary>
        /// "Trfr" is kept exactly as the default text has it; the property name spells out
        /// TotalDataTrfr the same way.
        /// </summary>
        [Category("Device Table"), DisplayName("Total Data Trfr"), DefaultValueEx("Total Data Trfr")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_TotalDataTrfr
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Custom Build Version"), DefaultValueEx("Custom Build Version")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_CustomBuildVersion
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Battery"), DefaultValueEx("Battery")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_Battery
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("WiFi"), DefaultValueEx("WiFi")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_WiFi
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Device Date"), DefaultValueEx("Device Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceDate
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Connected"), DefaultValueEx("Connected")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_Connected
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Project Cnt"), DefaultValueEx("Project Cnt")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_ProjectCnt
        {
            get;
            set;
        }
        /// <summary>
        /// The hyphen and the trailing period in "Core-Client Ver." are both part of the text.
        /// TaskConditionMessage_NoCoreClientFound uses the same "Core-Client" spelling.
        /// </summary>
        [Category("Device Table"), DisplayName("Core-Client Ver."), DefaultValueEx("Core-Client Ver.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_CoreClientVer
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Connected Date"), DefaultValueEx("Connected Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_ConnectedDate
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("OS Type"), DefaultValueEx("OS Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceOSType
        {
            get;
            set;
        }
        /// <summary>
        /// The label "Reader Module" also appears as ProjectProperty_ReaderModule. Both are kept as
        /// separate properties in different Categories, so changing one leaves the other as it was.
        /// </summary>
        [Category("Device Table"), DisplayName("Reader Module"), DefaultValueEx("Reader Module")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceReaderModule
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Keypad Type"), DefaultValueEx("Keypad Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceKeypadType
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Device Storage"), DefaultValueEx("Device Storage")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceStorage
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("SD Card"), DefaultValueEx("SD Card")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceSDCard
        {
            get;
            set;
        }
        /// <summary>
        /// The unit GB is written into the label and default, directly after the words with no
        /// space before the parenthesis.
        /// </summary>
        [Category("Device Table"), DisplayName("Free Space(GB)"), DefaultValueEx("Free Space(GB)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_FreeSpace
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Agent Ver."), DefaultValueEx("Agent Ver.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_AgentVer
        {
            get;
            set;
        }
        /// <summary>
        /// OnLine and OffLine are a pair of state words. DeviceTableMessage_OffLineNotAllowed below
        /// is a separate entry with its own parenthesised text.
        /// </summary>
        [Category("Device Table"), DisplayName("Online"), DefaultValueEx("Online")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_OnLine
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Offline"), DefaultValueEx("Offline")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_OffLine
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Status"), DefaultValueEx("Status")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_Status
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("WMDS IP"), DefaultValueEx("WMDS IP")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_WMDSIP
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("WMDS Port"), DefaultValueEx("WMDS Port")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_WMDSPort
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("MAC"), DefaultValueEx("MAC")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_MAC
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("DeviceID"), DefaultValueEx("DeviceID")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_DeviceID
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Alias"), DefaultValueEx("Alias")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_Alias
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Auto Start"), DefaultValueEx("Auto Start")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_AutoStart
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Up Time"), DefaultValueEx("Up Time")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_UpTime
        {
            get;
            set;
        }
        [Category("Device Table"), DisplayName("Connected Up Time"), DefaultValueEx("Connected Up Time")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTable_ConnectedUpTime
        {
            get;
            set;
        }
        /// <summary>
        /// The name prefix is DeviceTableMessage, yet the Category is "Device Table", so this "(Not
        /// allowed)" text is grouped with the table labels, not with the messages that follow.
        /// </summary>
        [Category("Device Table"), DisplayName("(Not allowed)"), DefaultValueEx("(Not allowed)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_OffLineNotAllowed
        {
            get;
            set;
        }
        #region Device Table- Message
        /// <summary>
        /// Category "Device Table Message" holds the prompts and errors below. The extra blank line
        /// inside this property block does not affect it.
        /// </summary>
        [Category("Device Table Message"), DisplayName("Please open Deployment Server."), DefaultValueEx("Please open Deployment Server.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_PleaseOpenDeploymentServer
        {
            get;
            set;

        }
        [Category("Device Table Message"), DisplayName("Please select a device"), DefaultValueEx("Please select a device")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_PleaseSelectADevice
        {
            get;

            set;
        }
        [Category("Device Table Message"), DisplayName("Are you sure you want to remove the selected deivces?"), DefaultValueEx("Are you sure you want to remove the selected deivces?")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoveDeviceConfirm
        {
            get;
            set;
        }
        /// <summary>
        /// The following entries are all separate remote-desktop messages, covering: more than one
        /// device, disconnected, already open, agent version, device support, and missing files.
        /// </summary>
        [Category("Device Table Message"), DisplayName("Remote Desktop can not more than one device"), DefaultValueEx("Remote Desktop can not more than one device")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoteDesktopCanNotMoreThanOneDevice
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("Device disconnected"), DefaultValueEx("Device disconnected")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoteDesktopDeviceDisconnected
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("Already have a remote desktop"), DefaultValueEx("Already have a remote desktop")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoteDesktopExist
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("Agent version is not support Remote Desktop"), DefaultValueEx("Agent version is not support Remote Desktop")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoteDesktopAgentVersionNotSupport
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("Device is not support Remote Desktop"), DefaultValueEx("Device is not support Remote Desktop")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoteDesktopDeviceNotSupport
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("Remote Desktop files do not exist"), DefaultValueEx("Remote Desktop files do not exist")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_RemoteDesktopFilesDoNotExist
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("Can not detele deployment Task status"), DefaultValueEx("Can not detele deployment Task status")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_CanNotDeteleDeploymentTaskStatus
        {
            get;
            set;
        }

        /// <summary>
        /// NoFilters and FiltersRemoved are two outcomes of clearing filters, stored as separate
        /// sentences, so each can be worded on its own.
        /// </summary>
        [Category("Device Table Message"), DisplayName("No filters can be removed."), DefaultValueEx("No filters can be removed.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_NoFilters
        {
            get;
            set;
        }
        [Category("Device Table Message"), DisplayName("All filters have been removed."), DefaultValueEx("All filters have been removed.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_FiltersRemoved
        {
            get;
            set;
        }
        /// <summary>
        /// The label "Correct System time" is shorter than the default, which is a full sentence.
        /// What shows in the grid and what the value holds differ.
        /// </summary>
        [Category("Device Table Message"), DisplayName("Correct System time"), DefaultValueEx("Please correct system time before using the remote desktop.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_CorrectSystemTime
        {
            get;
            set;
        }
        /// <summary>
        /// The \n in the default is a C# escape for a newline, so the stored text is two lines. The
        /// MultiLineTextEditor lets the text be edited with that line break. The label "Cannot Run
        /// Remote Desktop" again differs from the default.
        /// </summary>
        [Category("Device Table Message"), DisplayName("Cannot Run Remote Desktop"), DefaultValueEx("Remote Desktop license expired or system time is wrong!\nRemote Desktop cannot be redeoloyed.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeviceTableMessage_CannotRunRemoteDesktop
        {
            get;
            set;
        }
        #endregion Device Table- Message
        #endregion Device Table

        #region Deployment Message
        /// <summary>
        /// The label reads "Can not edit change Task", while the default reads "Can not change
        /// deploying Task". The two texts differ, so a grid user sees the first one as the row
        /// name.
        /// </summary>
        [Category("Deployment Message"), DisplayName("Can not edit change Task"), DefaultValueEx("Can not change deploying Task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeploymentMessage_CannotChangeDeployingTask
        {
            get;
            set;
        }
        [Category("Deployment Message"), DisplayName("The model of the project assigned does not match the model(s) of the selected device(s)."), DefaultValueEx("The model of the project assigned does not match the model(s) of the selected device(s).")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeploymentMessage_TheModelOfTheProjectAssignedDoesNotMatchTheModelOfTheSelectedDevice
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the entries around it, this name has no DeploymentMessage_ prefix, even though
        /// its Category is "Deployment Message". A search by that prefix will not find it.
        /// </summary>
        [Category("Deployment Message"), DisplayName("The model is generic project, but the model of the project assigned does not supported the model of the selected device(s)."), DefaultValueEx("The model is generic project, but the model of the project assigned does not supported the model of the selected device(s).")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TheModelIsGenericProjectButTheModelOfTheProjectAssignedDoesNotSupportedTheModelOfTheSelectedDevices
        {
            get;
            set;
        }
        /// <summary>
        /// This entry and the next read as the OK and Cancel halves of one choice, stored as
        /// separate sentences that are kept consistent only by hand.
        /// </summary>
        [Category("Deployment Message"), DisplayName("Click OK to create a new task with the following device(s) removed from the Task device-list."), DefaultValueEx("Click OK to create a new task with the following device(s) removed from the Task device-list.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeploymentMessage_ClickOKToCreateANewTaskWithTheFollowingDeviceRemovedFromTheTaskDeviceList
        {
            get;
            set;
        }
        [Category("Deployment Message"), DisplayName("Click Cancel to cancel this task."), DefaultValueEx("Click Cancel to cancel this task.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeploymentMessage_ClickCancelToCancelThisTask
        {
            get;
            set;
        }
        /// <summary>
        /// The label writes "Project" with a capital P, while the default uses lower-case
        /// "project". The label and the value are independent strings.
        /// </summary>
        [Category("Deployment Message"), DisplayName("The selected device(s) has/have been assigned with the other Project."), DefaultValueEx("The selected device(s) has/have been assigned with the other project.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeploymentMessage_TheSelectedDeviceHasBeenAssignedWithTheOtherProject
        {
            get;
            set;
        }
        [Category("Deployment Message"), DisplayName("The selected device(s) has/have not support."), DefaultValueEx("The selected device(s) has/have not support.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DeploymentMessage_TheSelectedDeviceHasNotSupport
        {
            get;
            set;
        }
        #endregion Deployment Message
        #region Log Form
        /// <summary>
        /// Log_Title is the only entry in Category "Log".
        /// </summary>
        [Category("Log"), DisplayName("Log"), DefaultValueEx("Log")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Log_Title
        {
            get;
            set;
        }
        #endregion Log Form
        #region Task Table
        /// <summary>
        /// Category "Task" holds column-style labels such as Task Name, Task Type and Task Status.
        /// The same words also appear as TaskTable_ entries further down, which are separate
        /// properties.
        /// </summary>
        [Category("Task"), DisplayName("Task Name"), DefaultValueEx("Task Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_TaskName
        {
            get;
            set;
        }
        [Category("Task"), DisplayName("Task Type"), DefaultValueEx("Task Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_TaskType
        {
            get;
            set;
        }
        [Category("Task"), DisplayName("Task Status"), DefaultValueEx("Task Status")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_TaskStatus
        {
            get;
            set;
        }
        [Category("Task"), DisplayName("Start"), DefaultValueEx("Start")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_Start
        {
            get;
            set;
        }
        [Category("Task"), DisplayName("Wait"), DefaultValueEx("Wait")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_Wait
        {
            get;
            set;
        }
        [Category("Task"), DisplayName("Device"), DefaultValueEx("Device")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_Device
        {
            get;
            set;
        }
        [Category("Task"), DisplayName("Option"), DefaultValueEx("Option")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_Option
        {
            get;
            set;
       }
        [Category("Task"), DisplayName("Schedule"), DefaultValueEx("Schedule")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Task_Schedule
        {
            get;
            set;
        }
        #region Task - Message
        [Category("Task Message"), DisplayName("Message"), DefaultValueEx("Message")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_MessageTitle
        {
            get;
            set;
        }
        [Category("Task Message"), DisplayName("Please input message"), DefaultValueEx("Please input message")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_PleaseInputMessage
        {
            get;
            set;
        }
        [Category("Task Message"), DisplayName("Please select a task"), DefaultValueEx("Please select a task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_PleaseSelectATask
        {
            get;
            set;
        }
        [Category("Task Message"), DisplayName("Please select at least one task to do project synchronization"), DefaultValueEx("Please select at least one task to do project synchronization")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_PleaseSelectAtLeastOneTaskToDoProjectSynchronization
        {
            get;
            set;
        }
        [Category("Task Message"), DisplayName("Device UID repeated deployment"), DefaultValueEx("Device UID repeated deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_DeviceIDRepeatedDeploymentMessage
        {
            get;
            set;
        }
        /// <summary>
        /// The default ends in a colon, and the property name keeps the spelling
        /// DuplicateTasktName. Text joined after this value follows straight after the colon.
        /// </summary>
        [Category("Task Message"), DisplayName("Duplicate Task Name:"), DefaultValueEx("Duplicate Task Name:")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_DuplicateTasktNameMessage
        {
            get;
            set;
        }
        [Category("Task Message"), DisplayName("Continuous deployment?"), DefaultValueEx("Continuous deployment?")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_ContinuousDeploymentMessage
        {
            get;
            set;
        }
        /// <summary>
        /// The default "Schedule on " ends in a space, so anything appended after it stays one
        /// space apart. Removing the space would join the words.
        /// </summary>
        [Category("Task Message"), DisplayName("Schedule on "), DefaultValueEx("Schedule on ")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskMessage_TaskScheduleOnMessage
        {
            get;
            set;
        }

        #endregion Task - Message

        #region Task Option - Message
        /// <summary>
        /// "Task Option Message" entries: one heading and two transmission choices.
        /// </summary>
        [Category("Task Option Message"), DisplayName("Transmission type"), DefaultValueEx("Transmission type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskOptionMessage_TransmissionType
        {
            get;
            set;
        }
        [Category("Task Option Message"), DisplayName("Serial transmission"), DefaultValueEx("Serial transmission")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskOptionMessage_SerialTransmission
        {
            get;
            set;
        }
        [Category("Task Option Message"), DisplayName("Simultaneous transmission"), DefaultValueEx("Simultaneous transmission")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskOptionMessage_SimultaneousTransmission
        {
            get;
            set;
        }
        #endregion Task Option- Message
        #region Task Schedule
        /// <summary>
        /// The name prefix is TaskSchedule, but the Category is "Task Schedule Type", so this
        /// heading is grouped with Now and Once below, not with Date/Time, Date and Time.
        /// </summary>
        [Category("Task Schedule Type"), DisplayName("Schedule type"), DefaultValueEx("Schedule type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskSchedule_ScheduleType
        {
            get;
            set;
        }
        [Category("Task Schedule"), DisplayName("Date/Time"), DefaultValueEx("Date/Time")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskSchedule_DateTime
        {
            get;
            set;
        }
        [Category("Task Schedule"), DisplayName("Date"), DefaultValueEx("Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskSchedule_Date
        {
            get;
            set;
        }
        [Category("Task Schedule"), DisplayName("Time"), DefaultValueEx("Time")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskSchedule_Time
        {
            get;
            set;
        }
        /// <summary>
        /// The property is named Now, but the label and default say "No Schedule". The name alone
        /// does not show what a user reads.
        /// </summary>
        [Category("Task Schedule Type"), DisplayName("No Schedule"), DefaultValueEx("No Schedule")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskScheduleType_Now
        {
            get;
            set;
        }
        [Category("Task Schedule Type"), DisplayName("Once"), DefaultValueEx("Once")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskScheduleType_Once
        {
            get;
            set;
        }
        #endregion Task Schedule
        #region Task Table
        /// <summary>
        /// This #region reuses the name "Task Table" from the region opened before Task_TaskName.
        /// #region and #endregion labels are free text that the compiler does not match by name;
        /// only their count has to balance.
        /// </summary>
        [Category("Task Table"), DisplayName("Task Type"), DefaultValueEx("Task Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTable_TaskType
        {
            get;
            set;
        }
        [Category("Task Table"), DisplayName("Task Content"), DefaultValueEx("Task Content")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTable_TaskContent
        {
            get;
            set;
        }
        [Category("Task Table"), DisplayName("Task Status"), DefaultValueEx("Task Status")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTable_TaskStatus
        {
            get;
            set;
        }
        [Category("Task Table"), DisplayName("Task Name"), DefaultValueEx("Task Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTable_TaskName
        {
            get;
            set;
        }
        [Category("Task Table"), DisplayName("Device Cnt"), DefaultValueEx("Device Cnt")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTable_TaskDeviceCnt
        {
            get;
            set;
        }
        [Category("Task Table"), DisplayName("Schedule"), DefaultValueEx("Schedule")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTable_TaskSchedule
        {
            get;
            set;
        }
        #region Task Table - Message
        [Category("Task Table Message"), DisplayName("The status of last task deployment"), DefaultValueEx("The status of last task deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTableMessage_TheStatusOfLastTaskDeployment
        {
            get;
            set;
        }

        /// <summary>
        /// "Files(s)" is stored exactly as written. The feature names inside this sentence match
        /// ProjectProperty_FileTransfer and ProjectProperty_AutoInstallation.
        /// </summary>
        [Category("Task Table Message"), DisplayName("Files(s) not found in File Transfer, Auto Installation Settings"), DefaultValueEx("Files(s) not found in File Transfer, Auto Installation Settings")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskTableMessage_FilesNotFoundInFileTransferAutoInstallationSettings
        {
            get;
            set;
        }

        #endregion Task Table - Message
        #endregion Task Table

        #region Task Status Message
        /// <summary>
        /// "Task Status Message" entries. Note that each combination of outcomes below is a
        /// complete sentence of its own, not put together from parts.
        /// </summary>
        [Category("Task Status Message"), DisplayName("Task is still in progress. Are you sure you want to exit?"), DefaultValueEx("Task is still in progress. Are you sure you want to exit?")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskIsStillInProgressAreYouSureYouWantToExit
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Transfer succeeded"), DefaultValueEx("Transfer succeeded")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TransferSucceeded
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Transfer failed"), DefaultValueEx("Transfer failed")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TransferFailed
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Transfer stopped"), DefaultValueEx("Transfer stopped")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TransferStopped
        {
            get;
            set;
        }
        /// <summary>
        /// Succeeded and failed are each combined with reboot, with OS update, and with OS update
        /// failure, and every combination is a separate property. Changing the wording of one
        /// outcome means editing each sentence that contains it.
        /// </summary>
        [Category("Task Status Message"), DisplayName("Deploy succeeded"), DefaultValueEx("Deploy succeeded")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeploySucceeded
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Deploy failed"), DefaultValueEx("Deploy failed")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployFailed
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Device restarts after deployment"), DefaultValueEx("Device restarts after deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployReboot
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Update OS"), DefaultValueEx("Update OS")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployUpdateOS
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Deploy succeeded and device restarts after deployment"), DefaultValueEx("Deploy succeeded and device restarts after deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeploySucceededReboot
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Deploy failed and device restarts after deployment"), DefaultValueEx("Deploy failed and device restarts after deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployFailedReboot
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Deploy succeeded and update OS"), DefaultValueEx("Deploy succeeded and update OS")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeploySucceededUpdateOS
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("Deploy failed and update OS failed"), DefaultValueEx("Deploy failed and update OS failed")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployFailedUpdateOS
        {
            get;
            set;
        }
        /// <summary>
        /// "ADC deploying" appears here with "(OS Update failed)" and on its own in the next entry,
        /// as two properties.
        /// </summary>
        [Category("Task Status Message"), DisplayName("ADC deploying (OS Update failed)"), DefaultValueEx("ADC deploying (OS Update failed)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployStatusUpdateOSFail
        {
            get;
            set;
        }
        [Category("Task Status Message"), DisplayName("ADC deploying"), DefaultValueEx("ADC deploying")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskADCDeployStatus
        {
            get;
            set;
        }

        [Category("Task Status Message"), DisplayName("Deploy failed and device restarts after deployment (OS Update failed)"), DefaultValueEx("Deploy failed and device restarts after deployment (OS Update failed)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeployFailedRebootUpdateOSFail
        {
            get;
            set;
        }

        /// <summary>
        /// This is the last status text, for a deployment that failed because the device did not
        /// respond.
        /// </summary>
        [Category("Task Status Message"), DisplayName("Deploy failed and no response from device"), DefaultValueEx("Deploy failed and no response from device")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusMessage_TaskDeploymentNoResponse
        {
            get;
            set;
        }
        #endregion Task Status Message
        #region Device Task Data
        /// <summary>
        /// The "Task Device" labels cover the progress and dates of one device's deployment.
        /// </summary>
        [Category("Task Device"), DisplayName("Progress"), DefaultValueEx("Progress")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDevice_DeploymentProgress
        {
            get;
            set;
        }

        [Category("Task Device"), DisplayName("Activated Date"), DefaultValueEx("Activated Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDevice_TaskActivatedDate
        {
            get;
            set;
        }
        [Category("Task Device"), DisplayName("Started Date"), DefaultValueEx("Started Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDevice_DeploymentStartedDate
        {
            get;
            set;
        }
        [Category("Task Device"), DisplayName("Ended Date"), DefaultValueEx("Ended Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDevice_DeploymentEndedDate
        {
            get;
            set;
        }
        [Category("Task Device"), DisplayName("Used Time"), DefaultValueEx("Used Time")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDevice_DeploymentUsedTime
        {
            get;
            set;
        }
        [Category("Task Device"), DisplayName("Task-Device Selected List"), DefaultValueEx("Task-Device Selected List")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDevice_TaskDeviceSelectedList
        {
            get;
            set;
        }
        #region Task - Device - Message
        /// <summary>
        /// Category "Task Device Manager" sits inside the region named "Task - Device - Message",
        /// which only affects how the source is folded in the editor.
        /// </summary>
        [Category("Task Device Manager"), DisplayName("Device Property"), DefaultValueEx("Device Property")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceManager_DeviceProperty
        {
            get;
            set;
        }
        [Category("Task Device Manager"), DisplayName("Device Custom Name"), DefaultValueEx("Device Custom Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceManager_DeviceCustomName
        {
            get;
            set;
        }
        #endregion Task - Device - Message
        #region Task Device Max Count
        /// <summary>
        /// This is the only entry in Category "Task Device Max Count". The label is the whole
        /// sentence, and no number is stored here, only the wording.
        /// </summary>
        [Category("Task Device Max Count"), DisplayName("The number of devices deploys at a time within one deployment task"), DefaultValueEx("The number of devices deploys at a time within one deployment task")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceMaxCount_TheNumberOfDevicesDeploysAtATimeWithinOneDeploymentTask
        {
            get;
            set;
        }

        #endregion Task Device Max Count

        #region Task Device - Message
        [Category("Task Device Message"), DisplayName("The status of last device deployment"), DefaultValueEx("The status of last device deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceMessage_TheStatusOfLastDeviceDeployment
        {
            get;
            set;
        }
        [Category("Task Device Message"), DisplayName("The status of device deployment"), DefaultValueEx("The status of device deployment")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceMessage_TheStatusOfDeviceDeployment
        {
            get;
            set;
        }
        #endregion Task Device - Message


        #endregion Device Task Data
        #region Task EditDialog - Message
        /// <summary>
        /// The name prefix is TaskDeviceEditDialog, and the Category is "Task EditDialog Message".
        /// The label "Message" on the third entry also appears elsewhere as a separate property.
        /// </summary>
        [Category("Task EditDialog Message"), DisplayName("The Task Schedule Date/Time error"), DefaultValueEx("The Task Schedule Date/Time error")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceEditDialog_TaskScheduleDateError
        {
            get;
            set;
        }
        [Category("Task EditDialog Message"), DisplayName("The Task Device list is empty"), DefaultValueEx("The Task Device list is empty")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceEditDialog_TaskDeviceListEmptyError
        {
            get;
            set;
        }
        [Category("Task EditDialog Message"), DisplayName("Message"), DefaultValueEx("Message")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskDeviceEditDialog_TaskScheduleDateMessage
        {
            get;
            set;
        }
        #endregion Task EditDialog - Message

        #region Task Condition
        /// <summary>
        /// "Task Condition Message" entries list reasons a deployment cannot go ahead, one sentence
        /// each.
        /// </summary>
        [Category("Task Condition Message"), DisplayName("No project found"), DefaultValueEx("No project found")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_NoProjectFound
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("No device found"), DefaultValueEx("No device found")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_NoDeviceFound
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("No Core-Client found"), DefaultValueEx("No Core-Client found")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_NoCoreClientFound
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("The device is not connected to the server"), DefaultValueEx("The device is not connected to the server")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_TheDeviceIsNotConnectedToTheServer
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("Device Storage does not have enough space"), DefaultValueEx("Device Storage does not have enough space")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_DeviceStorageDoesNotHaveEnoughSpace
        {
            get;
            set;
        }
        /// <summary>
        /// The underscores in SD_Card belong only to the property name; the text itself says "SD
        /// card".
        /// </summary>
        [Category("Task Condition Message"), DisplayName("Please insert the SD card"), DefaultValueEx("Please insert the SD card")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_PleaseInsertSD_Card
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("SD card does not have enough space"), DefaultValueEx("SD card does not have enough space")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("The OS update folder in CP55 does not exist"), DefaultValueEx("The OS update folder in CP55 does not exist")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist
        {
            get;
            set;
        }
        [Category("Task Condition Message"), DisplayName("Deployment failed"), DefaultValueEx("Deployment failed")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_DeploymentFailed
        {
            get;
            set;
        }

        [Category("Task Condition Message"), DisplayName("Device model does not have supported generic project"), DefaultValueEx("Device model does not have supported generic project")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskConditionMessage_DeviceModelDoesNotHaveSupportedGenericProject
        {
            get;
            set;
        }
        #endregion Task Condition
        #region Security Form
        /// <summary>
        /// The "(Maximum 32 characters)" part is only wording inside this text. Changing it alters
        /// the message and nothing else.
        /// </summary>
        [Category("Security Message"), DisplayName("Enter password(Maximum 32 characters)"), DefaultValueEx("Enter password(Maximum 32 characters)")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string SecurityMessage_EnterPassword
        {
            get;
            set;
        }
        [Category("Security Message"), DisplayName("Confirm Password"), DefaultValueEx("Confirm Password")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string SecurityMessage_ConfirmPassword
        {
            get;
            set;
        }
        [Category("Security Message"), DisplayName("The password you entered is incorrect"), DefaultValueEx("The password you entered is incorrect")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string SecurityMessage_ThePasswordYouEnteredIsIncorrect
        {
            get;
            set;
        }
        [Category("Security Message"), DisplayName("Always ask for password"), DefaultValueEx("Always ask for password")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string SecurityMessage_AlwaysAskForPassword
        {
            get;
            set;
        }
        [Category("Security Message"), DisplayName("Enter Security Password"), DefaultValueEx("Enter Security Password")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string SecurityMessage_EnterSecurityPassword
        {
            get;
            set;
        }
        [Category("Security Message"), DisplayName("Password-protected features"), DefaultValueEx("Password-protected features")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string SecurityMessage_PasswordProtectedFeatures
        {
            get;
            set;
        }

        #endregion Security Form
        #region Barcode Setting
        /// <summary>
        /// "Barcode Setting" labels cover the server location and Wi-Fi fields, each one a short
        /// caption.
        /// </summary>
        [Category("Barcode Setting"), DisplayName("Barcode"), DefaultValueEx("Barcode")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_Barcode
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("Server Location"), DefaultValueEx("Server Location")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_ServerLocation
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("WiFi Setting"), DefaultValueEx("WiFi Setting")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_WiFiSetting
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("Network Name"), DefaultValueEx("Network Name")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_NetworkName
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("Security Type"), DefaultValueEx("Security Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_SecurityType
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("Encryption Type"), DefaultValueEx("Encryption Type")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_EncryptionType
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("Network Security Key"), DefaultValueEx("Network Security Key")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_NetworkSecurityKey
        {
            get;
            set;
        }
        [Category("Barcode Setting"), DisplayName("Show Characters"), DefaultValueEx("Show Characters")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BarcodeSetting_ShowCharacters
        {
            get;
            set;
        }
        #endregion Barcode Setting
        #region Agent Menu
        /// <summary>
        /// These two agent entries use Category "Features" and so group with the menu commands. The
        /// two _Title entries below use Category "Agent".
        /// </summary>
        [Category("Features"), DisplayName("Install through USB"), DefaultValueEx("Install through USB")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Agent_InstallThroughUSB
        {
            get;
            set;
        }
        [Category("Features"), DisplayName("Download WMDS-Agent"), DefaultValueEx("Download WMDS-Agent")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Agent_DownloadWMDSAgent
        {
            get;
            set;
        }
        /// <summary>
        /// "CE/WM" is stored exactly as written, including the slash, and the label equals the
        /// default.
        /// </summary>
        [Category("Agent"), DisplayName("CE/WM"), DefaultValueEx("CE/WM")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Agent_WIN_Title
        {
            get;
            set;
        }
        [Category("Agent"), DisplayName("Android"), DefaultValueEx("Android")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Agent_Android_Title
        {
            get;
            set;
        }
        #endregion Agent Menu
        #region Zip Message
        /// <summary>
        /// ZipMessage_TheFileSizeIsTooBigToOpen is the only entry in Category "Zip Message".
        /// </summary>
        [Category("Zip Message"), DisplayName("The file size is too big to open"), DefaultValueEx("The file size is too big to open")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ZipMessage_TheFileSizeIsTooBigToOpen
        {
            get;
            set;
        }
        #endregion Zip Message
        #region Help Menu
        /// <summary>
        /// Help menu captions.
        /// </summary>
        [Category("Help"), DisplayName("Help Contents"), DefaultValueEx("Help Contents")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Help_HelpContents
        {
            get;
            set;
        }
        [Category("Help"), DisplayName("About"), DefaultValueEx("About")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Help_About
        {
            get;
            set;
        }
        [Category("Help"), DisplayName("Report an issue"), DefaultValueEx("Report an issue")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Help_ReportAnIssue
        {
            get;
            set;
        }

        #endregion Help Menu

        #region Cache Table
        /// <summary>
        /// "Cache Table" labels cover created and updated information.
        /// </summary>
        [Category("Cache Table"), DisplayName("Created Date"), DefaultValueEx("Created Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string CacheTable_CreatedDate
        {
            get;
            set;
        }
        [Category("Cache Table"), DisplayName("Updated"), DefaultValueEx("Updated")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string CacheTable_Updated
        {
            get;
            set;
        }
        [Category("Cache Table"), DisplayName("Updated Count"), DefaultValueEx("Updated Count")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string CacheTable_UpdatedCount
        {
            get;
            set;
        }
        [Category("Cache Table"), DisplayName("Updated Date"), DefaultValueEx("Updated Date")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string CacheTable_UpdatedDate
        {
            get;
            set;
        }
        #endregion Cache Table
        #region Performance Info
        /// <summary>
        /// Both Performance Info entries use the one-line auto-property form, which behaves the
        /// same as the block form.
        /// </summary>
        [Category("Performance Info"), DisplayName("CPU Usage"), DefaultValueEx("CPU Usage")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PerformanceInfo_CpuUsage { get; set; }
        [Category("Performance Info"), DisplayName("Available RAM"), DefaultValueEx("Available RAM")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PerformanceInfo_AvailableRam { get; set; }

        #endregion Performance Info
        #region Task Status Report
        /// <summary>
        /// "Task Status Report" labels. The heading and the shorter "Report" are separate
        /// properties.
        /// </summary>
        [Category("Task Status Report"), DisplayName("Task Status Report"), DefaultValueEx("Task Status Report")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusReport_TaskStatusReport
        {
            get;
            set;
        }
        [Category("Task Status Report"), DisplayName("Report"), DefaultValueEx("Report")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusReport_Report
        {
            get;
            set;
        }
        [Category("Task Status Report"), DisplayName("Others"), DefaultValueEx("Others")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusReport_Others
        {
            get;
            set;
        }

        [Category("Task Status Report"), DisplayName("Open Report"), DefaultValueEx("Open Report")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusReport_OpenReport
        {
            get;
            set;
        }
        [Category("Task Status Report"), DisplayName("Report Format"), DefaultValueEx("Report Format")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string TaskStatusReport_ReportFormat
        {
            get;
            set;
        }
        #endregion Task Status Report
        #region Description
        /// <summary>
        /// {0} is a .NET composite-format placeholder. If the text goes through string.Format, a
        /// translation must keep "{0}", and any literal brace must be doubled, because a lone "{"
        /// throws FormatException. Example: string.Format("No {0} path!", "MDS") gives "No MDS
        /// path!".
        /// </summary>
        [Category("Description"), DisplayName("No {0} path!"), DefaultValueEx("No {0} path!")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Description_NoPath { get; set; }
        /// <summary>
        /// The text has two placeholders. Example: string.Format("Cannot find {0} from {1}",
        /// "a.txt", "C:\\data") gives "Cannot find a.txt from C:\data". If a translation leaves out
        /// {1}, string.Format silently drops the second argument instead of failing.
        /// </summary>
        [Category("Description"), DisplayName("Cannot find {0} from {1}"), DefaultValueEx("Cannot find {0} from {1}")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Description_CannotFindFrom { get; set; }
        /// <summary>
        /// This follows the same {0}/{1} rules as the entry above, in the block form rather than
        /// the one-line form.
        /// </summary>
        [Category("Description"), DisplayName("Cannot load {0} from {1}"), DefaultValueEx("Cannot load {0} from {1}")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Description_CannotLoadFrom
        {
            get;
            set;
        }
        #endregion Description
        #region Update Available
        /// <summary>
        /// "Update Available" entries: a short title and a full notice.
        /// </summary>
        [Category("Update Available"), DisplayName("Application update"), DefaultValueEx("Application update")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string UpdateAvailable_ApplicationUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// The property name ends in _1 and spells out the whole sentence. The label is that same
        /// long sentence, so the grid row is as wide as the text.
        /// </summary>
        [Category("Update Available"), DisplayName("A new version of Wireless Mobile Deployment System is available. Please go to About for upgrade it Now."), DefaultValueEx("A new version of Wireless Mobile Deployment System is available. Please go to About for upgrade it Now.")]
        [Description("-")]
        [Editor(typeof(MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string UpdateAvailable_ANewVersionOfWirelessMobileDeploymentSystemIsAvailablePleaseGotoAboutForUpgradeItNow_1
        {
            get;
            set;
        }
        #endregion Update Available
        #endregion Task Table
        #endregion WMDS
    }
}
