using System;

using Microsoft.Win32;
using Utils.Misc;

using PhoenixDLL.Class;

namespace PhoenixDLL.RegistryConfiguration
{
    /// <summary>
    /// Gestionnaire de la base de registre
    /// </summary>
    public class RegistryManager
    {
        #region Attribut(s)

        /// <summary>
        /// Chemin d'accès à la base de registre.
        /// </summary>
        private static readonly string RegistryPath = @"Software\Phoenix\";
        /// <summary>
        /// Mémorise le chemin complet d'accès à la base de registre.
        /// </summary>
        private string FullPath = "";

        /// <summary>
        /// Mémorise les paramètres de la machine.
        /// </summary>
        private PhoenixSuite vPhoenixSuite;
        /// <summary>
        /// Contient les différentes clés de la base de registre.
        /// </summary>
        private RegistryKey RKey;

        #endregion

        #region Constructeur(s)

        /// <summary>
        /// Lance le processus de base de registre.
        /// </summary>
        /// <param name="_Applic">Nom de l'application utilisant la DLL.</param>
        public RegistryManager(PhoenixSuite _Applic)
        {
            vPhoenixSuite = _Applic;
            // The subkey under HKCU is named after the product, for example Software\Phoenix\
            // followed by the enum name.
            FullPath = RegistryPath + _Applic.ToString();

            RegistryKey PhoenixRK = Registry.CurrentUser;
            // Opened writable; null when the key does not exist yet, which ProcessRegistry takes
            // as a first start.
            RKey = PhoenixRK.OpenSubKey(FullPath, true);
        }

        /// <summary>
        /// Constructeur à ne pas utiliser ... juste une sécu pour ne pas oublier de mettre vPhoenixSuite = PhoenixSuite.None;
        /// </summary>
        public RegistryManager()
        {
            // Without a product, FullPath stays empty and RKey null, so ResetPath does nothing.
            vPhoenixSuite = PhoenixSuite.None;
        }
        #endregion

        #region Méthode(s)

        /// <summary>
        /// Vérifie l'existance de la clé ou la créer si elle n'existe pas.
        /// </summary>
        /// <returns>True si tout ok et false si la base est corrompue.</returns>
        public bool ProcessRegistry()
        {
            // Premier démarrage après installation.
            if (RKey == null)
            {
                // On a first start the key is created and both the install folder and the options
                // file path are saved.
                RKey = Registry.CurrentUser.CreateSubKey(FullPath, RegistryKeyPermissionCheck.Default);

                string Path = ApplicationPath.CommandPath;
                RKey.SetValue("Path", Path);

                RKey.SetValue("Options", (Path + @"\Options.srz"));

                // The database path is set only for the first instance, then the flag is cleared
                // so it is not set again.
                if (Options.Instance.IsFirstInstance == true)
                {
                    try
                    {
                        // Mémorisation du chemin de la base de données

                        Options.Instance.Path = Path + @"\GestionPatient.mdb";
                        Options.Instance.IsFirstInstance = false;


                    }
                    catch (Exception)
                    {
                        throw;
                    }

                }
            }
            // Pas le premier démarrage.
            else
            {


                // Returns false when the stored folder differs from the current one, meaning the
                // program was moved; ResetPath can then update it.
                string sPath = (string)RKey.GetValue("Path");
                if (sPath != null && sPath != ApplicationPath.CommandPath)
                    return false;


            }
            return true;

        }
        /// <summary>
        /// Permet de resetter le chemin s'il a changé.
        /// </summary>
        public void ResetPath()
        {
            // RKey is null when the product is None, so the guard avoids using it.
            if (vPhoenixSuite != PhoenixSuite.None)
                RKey.SetValue("Path", ApplicationPath.CommandPath);
        }
        #endregion

        #region Méthode(s) Statique(s)
        /// <summary>
        /// Méthode statique permettant d'avoir accès aux Options facilement, renvoi le Path complet d'accès aux Options.
        /// </summary>
        /// <returns>Le chemin des Options.</returns>
        public static string GetOptionsPath()
        {
            RegistryKey PhoenixRK = Registry.CurrentUser;
            // Reads from the shared Software\Phoenix key, not the per-product subkey.
            RegistryKey RKey = PhoenixRK.OpenSubKey(RegistryPath, true);

            if (RKey == null)
            {
                RKey = Registry.CurrentUser.CreateSubKey(RegistryPath, RegistryKeyPermissionCheck.Default);
                string sPath = ApplicationPath.CommandPath + @"\Options.srz";
                RKey.SetValue("Options", (ApplicationPath.CommandPath + @"\Options.srz"));
                return sPath;
            }
            else
            {
                string sPath = (string)RKey.GetValue("Options");
                // A missing Options value is filled with the default file in the install folder
                // and returned.
                if (sPath == null)
                {
                    RKey.SetValue("Options", (ApplicationPath.CommandPath + @"\Options.srz"));
                    sPath = ApplicationPath.CommandPath + @"\Options.srz";
                }
                return sPath;
            }


        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Propriété permettant de changer le produit spécifié avec la création.
        /// </summary>
        public PhoenixSuite PhoenixSuite
        {
            get { return vPhoenixSuite; }
            set
            {
                vPhoenixSuite = value;
                // The product's key is opened as in the constructor (null when it does not exist
                // yet).
                FullPath = RegistryPath + value.ToString();
                RKey = Registry.CurrentUser.OpenSubKey(FullPath, true);
            }
        }

        #endregion

    }
}
