using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using PhoenixDLL.GUI.Seekers;
using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de l'UI pour moutuelle.
    /// </summary>
    class UIMutuelleEditor : UITypeEditor
    {
        /// <summary>
        /// Stores the last selection; it is never read back in this class.
        /// </summary>
        private MutuelleManager vHonoraire = new MutuelleManager();

        /// <summary>
        /// Donne le type d'édition.
        /// </summary>
        /// <param name="context">Environnement.</param>
        /// <returns>Editeur modal ou non.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal: the property grid shows a "..." button that opens the insurer picker.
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
                // Without the editor service, for example outside a property grid, the value comes
                // back unchanged.
                IWindowsFormsEditorService e = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (e != null)
                {
                    fr_MutuelleSeeker ms = new fr_MutuelleSeeker();

                    // Cancelling the dialog leaves the edited value as it was.
                    DialogResult a = ms.ShowDialog();
                    if (a == DialogResult.OK)
                    {
                        value = ms.SelectedItem;
                        vHonoraire = ms.SelectedItem;
                    }

                }
            }
            return value;
        }

        /// <summary>
        /// Non implémentée : lève une exception.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Any call to ToString throws, including one made implicitly by a debugger or string
            // concatenation.
            throw new Exception("A implémenter");
        }

    }
}
