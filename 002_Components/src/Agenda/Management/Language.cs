/*
 * Supplies the names of days, months and meeting types. By default these come from built-in French
 * lists, and when a file path is set they are read from an XML file. Load reads that file,
 * treating each child of the root element as one language whose first attribute is its name.
 * Within a language node, the first three children hold comma-separated days, months and meeting
 * types. The Get methods look up the selected language by name. They return the built-in list when
 * there is no file or the language is not found. Setting SelectedLanguage reloads the file and
 * accepts only a listed name.
 */
using System;
using System.IO;
using System.Xml;

namespace Components.Agenda.Management
{
    public class Language
    {
        #region Private Attribute

        private string[] vNameOfDays = new string[7] { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
        private string[] vNameOfMonths = new string[12] { "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Août", "Septembre", "Octobre", "Novembre", "Décembre" };
        private string[] vMeetingType = new string[3] { "Important", "Travail", "Personnel" };
        private string[] vLanguages = new string[]{"français"};

        /// <summary>
        /// Null until a path is given; when it is null, Load does nothing and the Get methods use
        /// the built-in lists.
        /// </summary>
        private string vPath;
        /// <summary>
        /// Must match one of vLanguages for the file data to be used.
        /// </summary>
        private string vSelectedLanguage = "français";
        private XmlDocument vDoc;
        private XmlNodeList vLanguagesNodes;
        #endregion

        #region Cycle de la Vie

        // Default constructor.
        public Language()
        {
            // vPath is still null here, so this keeps the built-in French lists.
            Load();
        }

        public Language(string _Path)
        {
            if (File.Exists(_Path))
            {
                // The path is kept only when the file exists; otherwise vPath stays null and the
                // file is never read.
                vPath = _Path;
                this.Load();
            }
            else
            {
                // Falling back to library.

                this.vNameOfDays = new string[7] { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
                this.vNameOfMonths = new string[12] { "Janvier", "Février", "Mars", "Avril", "Mai", "Juin", "Juillet", "Août", "Septembre", "Octobre", "Novembre", "Décembre" };
                this.vLanguages = new string[1] { "français" };
            }
        }
        #endregion

        #region Function

        public void Load()
        {
            try
            {
                if (this.vPath != null)
                {
                    vDoc = new XmlDocument();
                    // Stops the parser from fetching external resources such as DTDs while
                    // loading.
                    vDoc.XmlResolver = null;
                    vDoc.Load(vPath);
                    // Treats the document's second top-level node as the root, which expects one
                    // node, such as the XML declaration, to come before it.
                    vLanguagesNodes = vDoc.ChildNodes[1].ChildNodes;
                    vLanguages = new string[vLanguagesNodes.Count];
                    for (int i = 0; i < vLanguages.Length; i++)
                        vLanguages[i] = vLanguagesNodes[i].Attributes[0].Value;
                }
            }
            catch (XmlException)
            {
                // XML parse errors are rethrown unchanged to the caller.
                throw;
            }
        }

        public string[] GetDayData()
        {
            if (vLanguages == null)
                return vNameOfDays;
            int index = -1;
            // Keeps the last matching index; -1 means the selected language is not in the file.
            for (int i = 0; i < vLanguages.Length; i++)
                if (vLanguages[i] == vSelectedLanguage)
                    index = i;
            
            // File.Exists returns false for a null path, so without a file this falls through to
            // the built-in days.
            if (File.Exists(vPath) && index != -1)
            {
                string _NameOfDays = vLanguagesNodes[index].ChildNodes[0].InnerText;
                // Empty entries are dropped, but the text is not trimmed, so "Lundi, Mardi" yields
                // "Lundi" and " Mardi".
                string[] _NameOfDaysSplitted = _NameOfDays.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                return _NameOfDaysSplitted;
            }
            return vNameOfDays;
        }
        public string[] GetMonthData()
        {
            if (vLanguages == null)
                return vNameOfMonths;
            int index = -1;
            for (int i = 0; i < vLanguages.Length; i++)
                if (vLanguages[i] == vSelectedLanguage)
                    index = i;

            if (File.Exists(vPath) && index != -1)
            {
                string _info = vLanguagesNodes[index].ChildNodes[1].InnerText;
                // Trimming removes only the outer whitespace; spaces after commas stay inside the
                // entries.
                _info = _info.Trim();
                string[] _infoSplitted = _info.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                return _infoSplitted;
            }
            return vNameOfMonths;
        }

        public string[] GetMeetingType()
        {
            if (vLanguages == null)
            {
                return vMeetingType;
            }
            int index = -1;
            for (int i = 0; i < vLanguages.Length; i++)
            {
                if (vLanguages[i] == vSelectedLanguage)
                {
                    index = i;
                }
            }

            if (File.Exists(vPath) && index != -1)
            {
                // The third child of the language node holds the meeting types.
                string _info = vLanguagesNodes[index].ChildNodes[2].InnerText;
                _info = _info.Trim();
                string[] _infoSplitted = _info.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                return _infoSplitted;
            }
            return vMeetingType;
        }
        #endregion

        #region Property

        /// <summary>
        /// Access the path of the .xml file.
        /// </summary>
        public string Path
        {
            get{return vPath;}
            set
            {
                vPath = value;
                // Reloads straight away, so a malformed file raises its error at assignment.
                Load();
            }
        }
        /// <summary>
        /// Get all language supported.
        /// </summary>
        public string[] Languages
        {
            get{return vLanguages;}
        }
        /// <summary>
        /// Gets or set the selected language
        /// </summary>
        public string SelectedLanguage
        {
            get{return vSelectedLanguage;}
            set
            {
                // Reloads first, so the check runs against the language names currently in the
                // file.
                Load();
                bool _IsOk = false;

                // Vérification de la langue
                foreach (string s in vLanguages)
                    if (s == value)
                    {
                        _IsOk = true;
                        break;
                    }
                // An unknown name is ignored and the previous selection is kept.
                if (_IsOk == true)
                    vSelectedLanguage = value;

            }
        }
        #endregion


    }
}
