/*
 * Design-time property editor that edits a string by picking a file. It opens as a modal editor
 * and paints no value preview. EditValue shows a file dialog only when the property browser
 * supplies the editor service, and returns the chosen file name. When the service is missing or
 * the dialog is cancelled, the incoming value is returned unchanged.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

using System.ComponentModel;

namespace Components.TypeEditors
{
    public class UIPathEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal style makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                // Access the Property Browser's UI display service
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                // The service is used only as a check; the dialog itself is shown directly, not
                // through the service.
                if (svc != null)
                {
                    OpenFileDialog _dialog = new OpenFileDialog();
                    
                    DialogResult _result = _dialog.ShowDialog();
                    // Any result other than OK leaves value as it came in.
                    if (_result == DialogResult.OK)
                        value = _dialog.FileName;
                }
            }

            return value;
        }
    }
}
