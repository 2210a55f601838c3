/*
 * Lists language names and maps each one to a file in a language folder. The English names come
 * from the .NET neutral cultures. Each name is cut down to letters, digits and single underscores
 * to form its file name. That same mapping decides which languages have a file and which file is
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DorriLor.commons.help.file.setting
{
    /// <summary>
    /// Display languages by their English culture names; each is kept in the language folder as
    /// [simplified name].xml.
    /// </summary>
    public class LanguageHelper
    {
        public static string GetDefaultCultureEnglishName()
        {
            return "English";
        }

        /// <summary>
        /// The name with every run of other characters than letters and digits made one "_",
        /// e.g. "Chinese (Traditional) Legacy" gives "Chinese_Traditional_Legacy".
        /// </summary>
        public static string GetSimplifyLanguageFileName(string languageEnglishName)
        {
            if (StringHelper.IsNullOrEmpty(languageEnglishName)) return null;
            StringBuilder sb = new StringBuilder();
            foreach (char c in languageEnglishName.Trim())
            {
                if (Char.IsLetterOrDigit(c))
                {
                    sb.Append(c);
                }
                else if (sb.Length > 0 && sb[sb.Length - 1] != '_')
                {
                    sb.Append('_');
                }
            }
            // The loop never adds a leading or doubled underscore, so only a trailing one can be
            // left to trim; "English (US)" becomes "English_US".
            return sb.ToString().TrimEnd('_');
        }

        public static List<string> GetLanguageEnglishNameList()
        {
            List<string> names = new List<string>();
            // The neutral cultures include the invariant culture, whose Name is empty; it is left
            // out, and an English name met twice is listed once.
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (culture.Name.Length > 0 && !names.Contains(culture.EnglishName))
                {
                    names.Add(culture.EnglishName);
                }
            }
            // An ordinal sort gives the same order whatever the current culture is.
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        public static List<string> GetExistLanguageEnglishNameList(string languageFolder)
        {
            // A folder that doesn't exist gives null, not an empty list.
            if (!Directory.Exists(languageFolder)) return null;
            List<string> names = new List<string>();
            foreach (string name in GetLanguageEnglishNameList())
            {
                if (File.Exists(GetLanguageFile(languageFolder, name)))
                {
                    names.Add(name);
                }
            }
            return names;
        }

        public static bool DeleteLanguageFile(string languageFolder, string languageEnglishName)
        {
            // True only when FileHelper.Delete returns a number above zero.
            return FileHelper.Delete(GetLanguageFile(languageFolder, languageEnglishName)) > 0;
        }

        private static string GetLanguageFile(string languageFolder, string languageEnglishName)
        {
            // Builds the same path for every lookup and delete, so a name and its file always
            // match.
            return Path.Combine(languageFolder, GetSimplifyLanguageFileName(languageEnglishName) + ".xml");
        }
    }
}
