using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de l'UI pour docteur.
    /// </summary>
    class UIDoctorEditor : UITypeEditor
    {
        /// <summary>
        /// Mémorise les valeurs sélectionnées.
        /// </summary>
        protected DoctorManager dm;

        /// <summary>
        /// Donne le type d'édition.
        /// </summary>
        /// <param name="context">Environnement.</param>
        /// <returns>Editeur modal ou non.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal: the property grid shows a "..." button that opens the doctor picker.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Donne si la peinture est supporté ou non.
        /// </summary>
        /// <param name="context">Environnement.</param>
        /// <returns>True si supportée.</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Invoque la boite de dialog.
        /// </summary>
        /// <param name="context">Description du Contexte.</param>
        /// <param name="provider">Environement.</param>
        /// <param name="value">Objet à éditer.</param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                // Without the editor service the value comes back unchanged.
                IWindowsFormsEditorService e = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (e != null)
                {
                    fr_DoctorSeeker ds = new fr_DoctorSeeker();

                    // Only an OK result replaces the value and records the doctor for ToString.
                    DialogResult a = ds.ShowDialog();
                    if (a == DialogResult.OK)
                    {
                        value = ds.SelectedItem;
                        dm = ds.SelectedItem;
                    }
                    ds.Dispose();
                }
            }
            return value;
        }

        /// <summary>
        /// Liste le nom du médecin.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Throws if no doctor has been picked yet, since dm is then null.
            return dm.Prenom + " " + dm.Nom.ToString();
        }
    }
}
