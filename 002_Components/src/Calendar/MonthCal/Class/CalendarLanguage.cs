using System;
using System.Xml;
using System.IO;

using Utils.Misc;
using Utils.Logs;

namespace Components.Calendar.MonthCal.Class
{
    /// <summary>
    /// Calendar language is pretty self explaining
    /// </summary>
    public class CalendarLanguage
    {
        //Private variables
        /// <summary>
        /// The path of the xml file
        /// </summary>
        private string vXmlPath;

        /// <summary>
        /// The selected language
        /// </summary>
        public int vSelectedLanguage;

        /// <summary>
        /// Result of the xmlDocument load
        /// </summary>
        private XmlDocument vXmlDocument;
        /// <summary>
        /// The languages in form of a choice
        /// </summary>
        private XmlNodeList vLanguagesNodes;
        /// <summary>
        /// Name of the days in case of critical error
        /// </summary>
        private string[] vNameOfDays = { "Monday", 
                            "Tuesday", 
                            "Wednesday", 
                            "Thrusday", 
                            "Friday", 
                            "Saterday", 
                            "Sunday" };
        /// <summary>
        /// Name of the months in case of critical error
        /// </summary>
        private string[] vNameOfMonths = { "January", 
                              "February", 
                              "March", 
                              "April", 
                              "May",
                              "June", 
                              "July", 
                              "August", 
                              "September", 
                              "October",
                              "November", 
                              "December" };
        /// <summary>
        /// Array of the language supported
        /// </summary>
        private string[] vLanguages = { "English" };

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="_XMLPath">The xml path</param>
        public CalendarLanguage(string _XMLPath)
        {
            // A failed load is not reported here; the built-in English names stay in use.
            vXmlPath = _XMLPath;
            TryLoad();
        }
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CalendarLanguage() { }

        /// <summary>
        /// Method that fills a CalendarLanguage component of an other language
        /// </summary>
        /// <param name="_CalendarLanguage">The language to copy</param>
        public void FillFrom(CalendarLanguage _CalendarLanguage)
        {
            // Only the path is copied; the selected language index is kept.
            vXmlPath = _CalendarLanguage.XmlPath;

            TryLoad();
        }

        /// <summary>
        /// Method that try to load the language file
        /// </summary>
        /// <returns>True if successful, false otherwise which a call to the LoadDefault should occur</returns>
        public bool TryLoad()
        {
            if (this.vXmlPath == null || 
                !File.Exists(this.vXmlPath))
            { return false; }
            try
            {
                this.vXmlDocument = new XmlDocument();
                // No resolver, so external DTDs and entities in the language file are not fetched.
                this.vXmlDocument.XmlResolver = null;
                this.vXmlDocument.Load(this.vXmlPath);

                //Set the everything else to default
                this.vLanguagesNodes = this.vXmlDocument.ChildNodes[1].SelectNodes("*");
                // Each child element of the second top-level node is one language, named by its
                // first attribute; comments and text between them are skipped. The code assumes that the first top-level node is the XML
                // declaration.
                this.vLanguages = new string[this.vLanguagesNodes.Count];             // The square brackets where handled in the xml document

                for (int i = 0; i < this.vLanguages.Length; i++)
                {
                    this.vLanguages[i] = this.vLanguagesNodes[i].Attributes[0].Value.FirstUpper();
                }
                ;
                return true;
            }
            catch (Exception e)
            {
                this.vXmlDocument = null;
                // Any failure is logged and reported as false; vLanguages may already hold the new
                // array, partly filled.
                Log.Instance.Write(e.Message, this, LogType.Warning);
                return false;
            }
        }

        /// <summary>
        /// Method that load the language file
        /// </summary>
        public void Load()
        {
            if (this.vXmlPath == null||
                !File.Exists(this.vXmlPath))
            { throw new FileNotFoundException("The Xml language file was not found!"); }
            try
            {
                this.vXmlDocument = new XmlDocument();
                this.vXmlDocument.XmlResolver = null;
                this.vXmlDocument.Load(this.vXmlPath);

                //Set the everything else to default
                this.vLanguagesNodes = this.vXmlDocument.ChildNodes[1].SelectNodes("*");
                this.vLanguages = new string[this.vLanguagesNodes.Count];             // The square brackets where handled in the xml document

                for (int i = 0; i < this.vLanguages.Length; i++)
                {
                    this.vLanguages[i] = this.vLanguagesNodes[i].Attributes[0].Value.FirstUpper();
                }
            }
            catch (XmlException e)
            {
                this.vXmlDocument = null;
                Log.Instance.Write(e.Message, this, LogType.Warning);
                // The document is cleared before rethrowing, so Months and Days return the default
                // names; throw e resets the stack trace.
                throw e;
            }
            catch (Exception e)
            {
                this.vXmlDocument = null;
                Log.Instance.Write(e.Message, this, LogType.Warning);
                throw e;
            }
        }

        /// <summary>
        /// Method that load the default
        /// </summary>
        public void LoadDefault()
        {
            // Restores the built-in English names; vXmlDocument is not cleared, so Months and Days
            // still read the file if one was loaded.
            this.vLanguages = new string[] { "English" };
            this.vNameOfDays = new string[] { "Monday", 
                                               "Tuesday", 
                                               "Wednesday", 
                                               "Thrusday", 
                                               "Friday", 
                                               "Saterday", 
                                               "Sunday" };
            this.vNameOfMonths = new string[] { "January", 
                                                "February", 
                                                "March" , 
                                                "April", 
                                                "May",
                                                "June", 
                                                "July", 
                                                "August", 
                                                "September", 
                                                "October",
                                                "November", 
                                                "December" };
        }

        /// <summary>
        /// Method that try to select a language
        /// </summary>
        /// <param name="_Index">Index of the languge to select</param>
        /// <returns>true if succesful. false otherwise.</returns>
        public bool TrySelectLanguage(int _Index)
        {
            // Unlike SelectLanguage, this does not raise LanguageChanged.
            if (_Index < 0 ||
                 _Index >= this.vLanguages.Length)
            { return false; }

            this.vSelectedLanguage = _Index;
            return true;
        }

        /// <summary>
        /// Method that try to select a language
        /// </summary>
        /// <param name="_CalendarLanguage">Calendar language to select</param>
        /// <returns>True if succesful. False otherwise</returns>
        public bool TrySelectLanguage(string _CalendarLanguage)
        {
            int i = -1;

            // Exact match after upper-casing the first letter; a null argument throws here.
            _CalendarLanguage = _CalendarLanguage.FirstUpper();

            for (int t = 0; t < this.vLanguages.Length; t++)
            {
                if (this.vLanguages[t] == _CalendarLanguage)
                {
                    i = t;
                    break;
                }
            }
            if (i < 0) { return false; }

            this.vSelectedLanguage = i;
            return true;
        }

        /// <summary>
        /// Method that selcet a language
        /// </summary>
        /// <param name="_Index">The index of the language to select</param>
        public void SelectLanguage(int _Index)
        {
            // This raises IndexOutOfRangeException instead of ArgumentOutOfRangeException.
            if(_Index < 0 ||
                _Index >= this.vLanguages.Length)
            {
                throw new IndexOutOfRangeException("The language index is out of range or less than zero");
            }

            this.vSelectedLanguage = _Index;
            this.OnLanguageChanged();
        }

        /// <summary>
        /// Method that select a language
        /// </summary>
        /// <param name="_CalendarLanguage">The language to select</param>
        public void SelectLanguage(string _CalendarLanguage)
        {
            int i = -1;
            // vLanguages starts as { "English" }, so this is only null if set elsewhere; Load
            // throws when the file is missing.
            if(this.vLanguages == null)
            { this.Load(); }

            for (int t = 0; t < this.vLanguages.Length; t++)
            {
                // Matching ignores case.
                if (this.vLanguages[t].ToLower() == _CalendarLanguage.ToLower())
                {
                    i = t;
                    break;
                }
            }
            if (i < 0)
            {
                throw new ArgumentException("The language \"" + _CalendarLanguage + "\" is not supported!");
            }

            this.vSelectedLanguage = i;
            this.OnLanguageChanged();
        }
        /// <summary>
        /// Method that is exactly equal to the one in SelectedLanguage
        /// </summary>
        /// <returns>The selected language</returns>
        public override string ToString()
        {
            return this.vLanguages[vSelectedLanguage].FirstUpper();
        }

        //Properties
        #region Properties

        /// <summary>
        /// The path of the language document
        /// </summary>
        public string XmlPath
        {
            get { return this.vXmlPath; }
            set { this.vXmlPath = value; }
        }
        /// <summary>
        /// The name of the months in the selected language
        /// </summary>
        public string[] Months
        {
            get
            {
                if (this.vXmlDocument == null)
                    return this.vNameOfMonths;
                else if (this.vLanguagesNodes == null)
                    return this.vNameOfMonths;
                else if (this.vSelectedLanguage < 0 ||
                         this.vSelectedLanguage >= this.vLanguages.Length)
                    return this.vNameOfMonths;
                ;

                // Each language node holds days in child 0 and months in child 1, as a
                // comma-separated list.
                string str = this.vLanguagesNodes[vSelectedLanguage].ChildNodes[1].InnerText;
                // Spaces and line breaks around the names are trimmed.
                str = str.Trim();

                // RemoveEmptyEntries drops a trailing comma, so the result can have fewer than 12
                // names.
                return Array.ConvertAll(str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), _Name => _Name.Trim());
            }
        }
        /// <summary>
        /// The name of the days in the selected language
        /// </summary>
        public string[] Days
        {
            get
            {
                if (this.vXmlDocument == null)
                    return this.vNameOfDays;
                else if (this.vLanguagesNodes == null)
                    return this.vNameOfDays;
                else if (this.vSelectedLanguage < 0 ||
                         this.vSelectedLanguage >= this.vLanguages.Length)
                    return this.vNameOfDays;
                ;

                string str = this.vLanguagesNodes[vSelectedLanguage].ChildNodes[0].InnerText;
                str = str.Trim();

                return Array.ConvertAll(str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), _Name => _Name.Trim());
            }
        }
        /// <summary>
        /// Return every valid language available in the current XmlFile
        /// </summary>
        public string[] Languages { get { return this.vLanguages; } }
        /// <summary>
        /// Name of the selected language
        /// </summary>
        public string SelectedLanguage { get { return this.vLanguages[this.vSelectedLanguage]; } }
        /// <summary>
        /// The selected index of the langauge
        /// </summary>
        public int SelectedLanguageIndex
        {
            get { return this.vSelectedLanguage; }
        }
        /// <summary>
        /// Says true if it has been load sucessfully
        /// </summary>
        public bool AlreadySet
        {
            get
            {
                try
                {
                    // Load and TryLoad keep the document only when it was read.
                    if (this.vXmlDocument != null)
                        return true;
                    else
                        return false;
                }
                catch(Exception e)
                {
                    Log.Instance.Write(e.Message, this, LogType.Warning);
                    return false;
                }
            }
        }
        #endregion

        #region Event Raiser
        /// <summary>
        /// Event raised when the language is changed
        /// </summary>
        public event EventHandler LanguageChanged;
        /// <summary>
        /// Event raiser
        /// </summary>
        protected virtual void OnLanguageChanged()
        {
            // The handler is read twice, so a subscriber removed on another thread between the
            // check and the call can leave it null.
            if (this.LanguageChanged != null) { this.LanguageChanged(this, new EventArgs()); }
        }
        #endregion
    }
}
