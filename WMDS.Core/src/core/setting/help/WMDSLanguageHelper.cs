/*
 * Works with the language resources listed by WMDSInfo.GetLanguageResourceList and with the
 * WMDSLanguage settings object. InitLanguageResource has each resource create its saved language
 * file. GetLanguageResource finds one resource by name. The last two methods return the shared or
 * a new WMDSLanguage through AbstractXMLSetting.
 */
using System.Collections.Generic;
using WMDS.info;
using log4net;
using DorriLor.commons.help.file;
using DorriLor.commons.help.file.setting;

namespace WMDS.core.setting.help
{
    public class WMDSLanguageHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WMDSLanguageHelper));

        /// <summary>
        /// Returns the number of resources processed, which is 0 for a null or empty list. The
        /// replay flag is passed through to every CreateSavingLanguageFile call.
        /// </summary>
        public static int InitLanguageResource(bool replay)
        {
            //1. Init  Language Resource
            List<LanguageResource> languageResourceList = WMDSInfo.GetLanguageResourceList();
            if (languageResourceList == null)
            {
                return 0;
            }

            if(languageResourceList.Count == 0)
            {
                return 0;
            }

            ////2. loop to init
            int initCount = 0;
            foreach (LanguageResource languageResource in languageResourceList)
            {
                //2.1 create language file
                //2.2 replay = true will replay the language setting file
                languageResource.CreateSavingLanguageFile(replay);
                initCount ++;
            }

            return initCount;
        }

        //get Resource of Language 
        public static LanguageResource GetLanguageResource(string languageName)
        {
            // Returns null for an empty name, an empty list or no match.
            if (string.IsNullOrEmpty(languageName))
            {
                return null;
            }

            //1. Init  Language Resource
            List<LanguageResource> languageResourceList = WMDSInfo.GetLanguageResourceList();
            if (languageResourceList == null)
            {
                return null;
            }
            if (languageResourceList.Count == 0)
            {
                return null;
            }

            ////2. loop to find
            foreach (LanguageResource languageResource in languageResourceList)
            {
                ////2.1 match language name
                if (languageResource.LanguageEquals(languageName))
                {
                    // The first resource whose LanguageEquals accepts the name wins, so list order
                    // decides between duplicates.
                    return languageResource;
                }
            }

            return null;
        }
       
        //-------------------Language---------
        //Get WMDSLanguage
        public static WMDSLanguage GetWMDSLanguage()
        {
            //for Valderia Product
            WMDSProductFactory.IsValderiaProduct();
            // Returns the instance that AbstractXMLSetting keeps for WMDSLanguage.
            return AbstractXMLSetting<WMDSLanguage>.GetInstance();
        }

        //New BaseSetting
        public static WMDSLanguage NewWMDSLanguage(bool bSetDefaultValue)
        {
            //for Valderia Product
            WMDSProductFactory.IsValderiaProduct();
            // Builds a separate WMDSLanguage; bSetDefaultValue is passed to NewInstance.
            return AbstractXMLSetting<WMDSLanguage>.NewInstance(bSetDefaultValue);
        }
    }
};
