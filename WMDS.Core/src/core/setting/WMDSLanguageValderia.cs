/*
 * Extends WMDSLanguage with more display strings for features, update checks, project properties,
 * registration, device and task tables, agents, help and update notices. Every property is an
 * auto-implemented string marked Browsable(false), so a PropertyGrid bound to a language object
 * does not list them as editable rows. Nothing in this class fills the values; they stay null
 * until whatever loads the WMDSLanguage data sets them. The underscore in each name splits a group
 * prefix, such as Registration or TaskConditionMessage, from the phrase for the text.
 */
using System.ComponentModel;

namespace WMDS.core.setting
{
    public class WMDSLanguageValderia : WMDSLanguage
    {
        /// <summary>
        /// Browsable(false) keeps the property out of designer and PropertyGrid views while leaving
        /// it readable and settable from code.
        /// </summary>
        [Browsable(false)]
        public string Features_Security { get; set; }
        [Browsable(false)]
        public string Features_Registration { get; set; }
        [Browsable(false)]
        public string Features_Help { get; set; }

        [Browsable(false)]
        public string AboutUpdateMessage_RestartApplicationToUpdate { get; set; }
        [Browsable(false)]
        public string AboutUpdateMessage_TheApplicationIsUpToDate { get; set; }
        [Browsable(false)]
        public string AboutUpdateMessage_CheckApplicationVersion { get; set; }

        /// <summary>
        /// Names for the project and its editable properties, grouped under the Project and
        /// ProjectProperty prefixes.
        /// </summary>
        [Browsable(false)]
        public string Project_MDSProject { get; set; }
        [Browsable(false)]
        public string ProjectProperty_FileEncryption { get; set; }
        [Browsable(false)]
        public string ProjectProperty_TimeSynchronization { get; set; }
        [Browsable(false)]
        public string ProjectProperty_UpdateOSImage { get; set; }
        [Browsable(false)]
        public string ProjectProperty_UpdateHiddenPartition { get; set; }
        [Browsable(false)]
        public string ProjectProperty_UpdateSplash { get; set; }
        [Browsable(false)]
        public string ProjectProperty_ComPort { get; set; }

        [Browsable(false)]
        public string PreferencesGeneral_MDSLocation { get; set; }

        [Browsable(false)]
        public string Registration_ServerID { get; set; }
        [Browsable(false)]
        public string Registration_ActivatedDate { get; set; }
        [Browsable(false)]
        public string Registration_ExpiredDate { get; set; }
        [Browsable(false)]
        public string Registration_Expired { get; set; }

        /// <summary>
        /// Registration messages shown to the user; each is plain text with no formatting logic
        /// here.
        /// </summary>
        [Browsable(false)]
        public string RegistrationMessage_RegistrationFileDragAndDropRegistrationFile { get; set; }        
        [Browsable(false)]
        public string RegistrationMessage_PleasGetANewRegistration { get; set; }        
        [Browsable(false)]
        public string RegistrationMessage_DefaultRegistration { get; set; }
        [Browsable(false)]
        public string RegistrationMessage_RegisterToGetMoreDevicesConnectedRegistrationIsFree { get; set; }        
        [Browsable(false)]
        public string RegistrationMessage_LoginToGetYourAccount { get; set; }        
        [Browsable(false)]
        public string RegistrationMessage_PleaseClickHereToRegister { get; set; }        
        [Browsable(false)]
        public string RegistrationMessage_PleaseClickHereToLogin { get; set; }

        [Browsable(false)]
        public string DeviceTableMessage_OffLineNotAllowed { get; set; }



        [Browsable(false)]
        public string TaskTable_TaskSchedule { get; set; }

        /// <summary>
        /// Text for unmet task preconditions, covering the update folder, the SD card being absent
        /// and the SD card lacking free space.
        /// </summary>
        [Browsable(false)]
        public string TaskConditionMessage_TheOSUpdateFolderInCP55DoesNotExist { get; set; }
        [Browsable(false)]
        public string TaskConditionMessage_PleaseInsertSD_Card { get; set; }
        [Browsable(false)]
        public string TaskConditionMessage_SD_CardDoesNotHaveEnoughSpace { get; set; }

        [Browsable(false)]
        public string Agent_InstallThroughUSB { get; set; }

        [Browsable(false)]
        public string Agent_WIN_Title { get; set; }

        [Browsable(false)]
        public string Help_HelpContents { get; set; }
        [Browsable(false)]
        public string Help_ReportAnIssue { get; set; }

        [Browsable(false)]
        public string UpdateAvailable_ApplicationUpdate { get; set; }
        /// <summary>
        /// Only this property carries a numeric suffix after its phrase; the class gives that
        /// suffix no meaning of its own.
        /// </summary>
        [Browsable(false)]
        public string UpdateAvailable_ANewVersionOfWirelessMobileDeploymentSystemIsAvailablePleaseGotoAboutForUpgradeItNow_1 { get; set; }

    }
}
