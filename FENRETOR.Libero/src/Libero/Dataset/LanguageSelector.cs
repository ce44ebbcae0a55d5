/*
 * Converts between culture codes and language display names by scanning every culture the runtime
 * knows, and builds a sorted list of languages found as satellite resource folders.
 * GetAvailableLanguages joins each folder's native name from GetLanguageName and English name from
 * GetEnglishLanguageName with the same "  -  " separator that GetLanguageCode strips before
 * matching, so a list entry can be turned back into a code. English "en" is always in the list.
 */
using System;
using System.Globalization;
using System.Collections;
using System.IO;

namespace FENRETOR.Libero.Dataset
{
    public static class LanguageSelector
    {
        public static string GetLanguageCode(string LanguageName)
        {
            string LanguageNameTemp;

            // Only the text before the first "  -  " is matched, so an entry shaped like "X  -  Y"
            // is looked up by X alone.
            if (LanguageName.Contains("  -  "))
            {
                LanguageNameTemp = LanguageName.Substring(0, LanguageName.IndexOf("  -  "));
            }
            else
            {
                LanguageNameTemp = LanguageName;
            }
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // The match ignores case and outer spaces, and the first matching culture wins;
                // with no match the caller gets an empty string.
                if (ci.NativeName.ToLower().Trim() == LanguageNameTemp.ToLower().Trim())
                {
                    return ci.Name;
                }
            }
            return string.Empty;
        }

        public static string GetLanguageName(string LanguageCode)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (ci.Name.ToLower().Trim() == LanguageCode.ToLower().Trim())
                {
                    string LanguageString = ci.NativeName;
                    // Only the first character is upper-cased; the rest stays as the culture data
                    // gives it.
                    LanguageString = LanguageString.Substring(0, 1).ToUpper() + LanguageString.Substring(1, LanguageString.Length - 1);
                    return LanguageString;
                }
            }
            return string.Empty;
        }

        public static string GetEnglishLanguageName(string LanguageCode)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (ci.Name.ToLower().Trim() == LanguageCode.ToLower().Trim())
                {
                    string LanguageString = ci.EnglishName;
                    LanguageString = LanguageString.Substring(0, 1).ToUpper() + LanguageString.Substring(1, LanguageString.Length - 1);
                    return LanguageString;
                }
            }
            return string.Empty;
        }

        public static string[] GetAvailableLanguages(string Path, string Filename)
        {
            ArrayList AvailableLanguages = new ArrayList();
            bool standard = false;
            string CultureStandard = "en";
            try
            {
                //check if English culture
                DirectoryInfo dirInfo = new DirectoryInfo(Path);
                DirectoryInfo[] dirinfos = dirInfo.GetDirectories();
                foreach (DirectoryInfo dirfound in dirinfos)
                {
                    // A subfolder counts as a language only if it holds Filename plus
                    // ".resources.dll", and its name is taken as the culture code.
                    if ((File.Exists(Path + "\\" + dirfound + "\\" + Filename + ".resources.dll")) && (LanguageSelector.GetLanguageName(dirfound.Name.Trim()) != null))
                    {
                        AvailableLanguages.Add(dirfound.Name);
                        // Tracks whether English was found so it is not added a second time below.
                        if (dirfound.Name.ToLower().Trim() == CultureStandard)
                        {
                            standard = true;
                        }
                    }
                }
            }
            catch
            {
                // Any error while reading the folders drops the partial results, which leaves
                // English as the only entry.
                AvailableLanguages.Clear();
                standard = false;
            }

            //if not, then add en
            if (!standard)
            {
                AvailableLanguages.Add(CultureStandard);
            }

            string[] Languages = new string[AvailableLanguages.Count];
            for (int x = 0; x < AvailableLanguages.Count; x++)
            {
                // A folder name that matches no culture produces an entry made of the separator
                // alone.
                Languages[x] = GetLanguageName(AvailableLanguages[x].ToString()) + "  -  " + GetEnglishLanguageName(AvailableLanguages[x].ToString());
            }
            // Sorting orders the entries by native name, since that comes first in each string.
            Array.Sort(Languages);
            return Languages;
        }
    }
}
