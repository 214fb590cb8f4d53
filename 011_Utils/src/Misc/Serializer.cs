/*
 * Writes any object to a file in binary form and reads it back. The static methods take an
 * explicit path, while instances keep one path and reuse it, so Serialize() followed by
 * Deserialize() on the same instance round-trips through the same file.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Utils.Misc {

    [Serializable]
    public class Serializer {

        /// <summary>
        /// By default the file sits in the program's directory and is named after the tick count at
        /// the moment of construction, with the extension .srz.
        /// </summary>
        protected String vPath = ApplicationPath.CommandPath+"\\"+DateTime.Now.Ticks+".srz";

        #region Constructors
        public Serializer() { }
        public Serializer(String _Path) { this.vPath = _Path; }
        #endregion
        #region Static Methods
        /// <summary>
        /// FileMode.Create overwrites an existing file. Any failure is written to the log as an
        /// error and then rethrown unchanged.
        /// </summary>
        public static void Serialize(Object _ToSerialize, String _FilePath) {
            try {
                BinaryFormatter formatteur = new BinaryFormatter();
                FileStream fichier = new
                    FileStream(_FilePath, FileMode.Create, FileAccess.Write);



                formatteur.Serialize(fichier, _ToSerialize);
                fichier.Close();
            }
            catch (SerializationException e)
            {
                Log.Log.Instance.Write(e.Message, "Serializer.Serialize", Log.LogType.Erreur);
                throw;
            }
            catch (ArgumentNullException e)
            {
                Log.Log.Instance.Write(e.Message, "Serializer.Serialize", Log.LogType.Erreur);
                throw;
            }
            catch (Exception e)
            {
                Log.Log.Instance.Write(e.Message, "Serializer.Serialize", Log.LogType.Erreur);
                throw;
            }
        }
        /// <summary>
        /// Reads the whole object graph back through SuiteBinder. Unlike Serialize, it logs nothing
        /// and only passes exceptions on.
        /// </summary>
        public static Object Deserialize(String _FilePath) {
            try {
                BinaryFormatter formatteur = new BinaryFormatter();
                // Each program of the suite compiles its own copy of these classes: a type that
                // another program wrote is read as the type of that name in this program.
                formatteur.Binder = new SuiteBinder();
                FileStream fichier = new
                  FileStream(_FilePath, FileMode.Open, FileAccess.Read);

                Object _Return = formatteur.Deserialize(fichier);

                fichier.Close();
                return _Return;
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (SerializationException)
            {
                throw;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
        }

        /// <summary>
        /// Ignores the assembly name written in the stream and looks the type name up in the
        /// assembly that contains Serializer.
        /// </summary>
        private class SuiteBinder : SerializationBinder {
            public override Type BindToType(String _AssemblyName, String _TypeName) {
                return typeof(Serializer).Assembly.GetType(_TypeName);
            }
        }
        #endregion
        #region Non Static Methodes
        /// <summary>
        /// Uses the path given to the constructor, or the generated default.
        /// </summary>
        public void Serialize(Object _ToSerialize) {
            try {
                Serialize(_ToSerialize, this.vPath);
            }
            catch (SerializationException)
            {
                throw;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
        }
        public Object Deserialize() {
            try {
                return Deserialize(this.vPath);
            }
            catch (SerializationException)
            {
                throw;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
        }
        #endregion
    }
}
