using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Editeur de l'UI pour type de médicament.
    /// </summary>
    class UIDrugsTypeEditor : UITypeEditor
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
                fr_DrugsTypeSeeker frSeeker = new fr_DrugsTypeSeeker();
                if (frSeeker.ShowDialog() == DialogResult.OK)
                    value = frSeeker.SelectedItem;
                frSeeker.Dispose();
            }
            return value;
        }
    }
}
