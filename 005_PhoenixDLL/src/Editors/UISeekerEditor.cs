using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur modal de l'UI qui ouvre un formulaire de recherche et rend l'élément choisi.
    /// </summary>
    abstract class UISeekerEditor<TSeeker> : UITypeEditor where TSeeker : Form, new()
    {
        /// <summary>
        /// Donne le type d'édition.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Invoque la boite de dialog.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null && provider.GetService(typeof(IWindowsFormsEditorService)) != null)
            {
                TSeeker frSeeker = new TSeeker();
                if (frSeeker.ShowDialog() == DialogResult.OK)
                    value = SelectedItem(frSeeker);
                frSeeker.Dispose();
            }
            return value;
        }

        /// <summary>
        /// L'élément choisi dans le formulaire de recherche.
        /// </summary>
        protected abstract object SelectedItem(TSeeker _Seeker);
    }
}
