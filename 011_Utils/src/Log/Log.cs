using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Utils.Log
{
    /// <summary>
    /// Single instance that appends "|"-separated lines to the files in the Log folder beside the
    /// program.
    /// </summary>
    public class Log
    {
        #region Variables & Constructeur
        private static readonly Log refLog = new Log();

        private FileInfo vFileToLog;
        #endregion

        #region Constructeur & Initialisation
        protected Log()
        {
        }

        /// <summary>
        /// Vérifie le fichier de log et retourne l'instance unique
        /// </summary>
        /// <returns>L'instance unique de la classe</returns>
        public static Log GetInstance()
        {
            // Runs on every access, so each Log.Instance call re-checks the folder and may switch
            // to a new file.
            refLog.TestFile();
            return refLog;
        }

        #endregion

        #region Write
        /// <summary>
        /// Ecrit un log dans votre fichier CSV
        /// </summary>
        /// <param name="_Msg">Le message détaillé du log</param>
        public void Write(string _Msg)
        {
            try
            {
                /* Je met à vide le titre et je me débarrasse du temps de traitement des tests dans la fonction WRITE(3 param) */
                Write(_Msg, "", LogType.Divers);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Ecrit un log dans votre fichier CSV
        /// </summary>
        /// <param name="_Msg">Le message détaillé du log</param>
        /// <param name="_Title">Le titre de votre log</param>
        public void Write(string _Msg, string _Title)
        {
            try
            {
                Write(_Msg, _Title, LogType.Divers);
                
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Ecrit un log dans votre fichier CSV
        /// </summary>
        /// <param name="_Msg">Le message détaillé du log</param>
        /// <param name="_Title">Le titre de votre log</param>
        /// <param name="_Type">Le type du log</param>
        public void Write(String _Msg, String _Title, LogType _Type)
        {
            #region Création de la ligne à inserer dans le fichier CSV

            String _TempLogType = _Type.ToString();
            // Pads the type to the length of "Information" (11), the longest name. For example,
            // "Debug" gets 6 spaces.
            int DiffWithSizeObject = LogType.Information.ToString().Length - _TempLogType.Length;
            String Spaces = "";
            for (int i = 0; i < DiffWithSizeObject; i++)
                Spaces += " ";

            _TempLogType += Spaces;
            
            // Titles are padded to 50 characters. Longer ones are kept whole, so the columns only
            // line up below that length.
            Spaces = "";  DiffWithSizeObject = 50 - _Title.Length;
            for (int i = 0; i < DiffWithSizeObject; i++)
                Spaces += " ";

            _Title += Spaces;

            // Keeps the message in one cell and one line. Only the message is cleaned of
            // separators.
            _Msg = _Msg.Replace(CellSeparator, " ");
            _Msg = _Msg.Replace(LineSeparator, " ");            
            String _myLine = DateTime.Now.ToString() + CellSeparator + _TempLogType + CellSeparator + _Title + CellSeparator + _Msg + CellSeparator;

            #endregion

            try
            {
                // The file is opened and closed for each line, so no handle is held between
                // writes.
                StreamWriter wI = vFileToLog.AppendText();
                wI.WriteLine(_myLine);
                wI.Close();
            }
            catch (ThreadStateException e)
            {
                // Goes through Log.Instance, which re-runs TestFile before writing.
                Log.Instance.Write(e.Message, "Log.Write()", LogType.Erreur);                
            }
            catch (ThreadAbortException)
            {
                /* User cut Thread */
            }            
            catch (Exception e)
            {
                // Callers receive a plain Exception whose text carries the original message.
                throw new Exception("Erreur dans l'écriture des logs"+e.Message);
            }
        }
        #endregion

        #region Private methodes

        /// <summary>
        /// Teste le fichier et créer si non existant
        /// 
        /// Vérifie l'existence du repertoire Log
        /// Vérifie l'existence du fichier log actuel
        /// Vérifie la taille du fichier actuel
        /// Crée un nouveau fichier si besoin
        /// </summary>
        private void TestFile()
        {
            try
            {
                #region Test de l'existance du repertoire Log
                if (!Directory.Exists(CommandPath + @"\Log"))
                {
                    string path = CommandPath + @"\Log";
                    Console.WriteLine(path);
                    Directory.CreateDirectory(path);
                }
                #endregion

                // Every file in the folder counts, not only .wlg files, both for choosing the
                // current file and for numbering.
                if (Directory.GetFiles(CommandPath + @"\Log\").Length != 0) /* Il existe non vide*/
                {
                    string[] FilesInDirectory = Directory.GetFiles(CommandPath + @"\Log\");
                    // The file written last is the current one: the names (Log_10 before Log_2) do not give that order.
                    Array.Sort(Array.ConvertAll(FilesInDirectory, File.GetLastWriteTime), FilesInDirectory);
                    /*
                     Récupération du fichier correspondant au processus type:
                    Log_1
                    Log_2
                    .
                    .
                    .
                    Log_X
                     */
                    FileInfo _File = new FileInfo(FilesInDirectory[FilesInDirectory.Length - 1]);

                    // Above 250000 bytes a new file is started, named after the file count. With
                    // only Log.wlg present, it is Log_1.wlg.
                    if (_File.Length > 250000)
                    {
                        string filelog = CommandPath + @"\Log\Log_" + FilesInDirectory.Length + ".wlg";
                        FileInfo _NewFile = new FileInfo(filelog);
                        // The stream returned by Create must be closed before AppendText opens the
                        // same file.
                        _NewFile.Create().Close();
                        StreamWriter wI = _NewFile.AppendText();
                        wI.WriteLine(WLogTag);
                        wI.Close();
                        vFileToLog = _NewFile;
                    }
                    else
                    {
                        vFileToLog = _File;
                    }
                }
                else
                {
                    string filelog = CommandPath + @"\Log\Log.wlg";
                    FileInfo _NewFile = new FileInfo(filelog);
                    _NewFile.Create().Close();
                    StreamWriter wI = _NewFile.AppendText();
                    wI.WriteLine(WLogTag);
                    // Only the very first file gets this opening entry.
                    wI.WriteLine(DateTime.Now.ToString() + CellSeparator + LogType.Information + CellSeparator + "First Log" + CellSeparator + "First Log" + CellSeparator);
                    wI.Close();
                    vFileToLog = _NewFile;
                }

            }
            catch (Exception)
            {
                throw;
            }
            
        }
        #endregion

        #region Private Properties
        
        /// <summary>
        /// Retourn le caractère de séparation des cellules considéré comme un séparateur
        /// </summary>
        protected string CellSeparator
        {
            get { return "|"; }
        }
        /// <summary>
        /// Retourn les caractère de séparations des lignes 
        /// </summary>
        protected string LineSeparator
        {
            get { return "\r\n"; }            
        }

        /// <summary>
        /// Retourn l'étiquette de reconnaissance des fichier Log
        /// </summary>
        private string WLogTag
        {
            get{ return "<WLoG File>"; }
        }

        private string CommandPath
        {
            get { return Utils.Misc.ApplicationPath.CommandPath; }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Retourn le chemin du fichier en cours pour enregistré les log (en lecture seule)
        /// </summary>
        public string FileToLog
        {
            get { return vFileToLog.FullName; }
        }

        /// <summary>
        /// Propriété retournant l'instance unique de la classe
        /// </summary>
        public static Log Instance
        {
            get { return GetInstance(); }
        }

        #endregion
    }

    #region Log Type static class
    public enum LogType
    {
        Divers,
        Debug,
        Erreur,
        Information,
        Rapport,
        Critique,
        Exception
    }
    #endregion

}
