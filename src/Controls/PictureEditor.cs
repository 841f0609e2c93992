/*
 * Edits Picture values from a property grid through a modal dialog. EditValue hands
 * PictureEditorForm a copy of the current value and writes the edited images back only when the
 * dialog returns OK.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace NetSpot.Controls
{
    public class PictureEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // No preview is drawn beside the value in the grid.
            return false;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            System.ComponentModel.ISite site = (context?.Instance as System.ComponentModel.IComponent)?.Site;
            Picture copyValue;
            PictureEditorForm ieditor;

            // Without the editor service no dialog can be shown, so the value comes back
            // unchanged.
            if (edSvc != null)
            {
                if (value is Picture picture)
                {
                    // Editing a copy leaves the original untouched if the dialog is cancelled.
                    copyValue = new Picture(picture);
                }
                else
                {
                    copyValue = new Picture();
                }

                ieditor = new PictureEditorForm(site, copyValue);
                if (edSvc.ShowDialog(ieditor) == DialogResult.OK)
                {
                    // An existing Picture is updated in place, so other references to it see the
                    // new images. A null or non-Picture value is replaced by the copy instead.
                    if (value is Picture pic)
                    {
                        pic.Image_96 = copyValue.Image_96;
                        pic.Image_120 = copyValue.Image_120;
                        pic.Image_144 = copyValue.Image_144;
                        pic.Image_192 = copyValue.Image_192;
                        pic.Image_240 = copyValue.Image_240;
                        pic.Image_288 = copyValue.Image_288;
                        pic.Image_384 = copyValue.Image_384;
                        pic.Image_480 = copyValue.Image_480;
                    }
                    else
                    {
                        value = copyValue;
                    }
                }
            }
            return value;
        }
    }
}
