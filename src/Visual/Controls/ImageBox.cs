using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Visual.Controls {
    /// <summary>
    /// Shows the image of its ImageSet made for the screen's scale, centred; with Fit it is scaled
    /// to fit the box, keeping its proportions. Bordered draws a frame.
    /// </summary>
    public class ImageBox : Control {
        public ImageSet Image { get; private set; }
        public bool Fit { get; set; }
        public bool Bordered { get; set; }

        public ImageBox() {
            Image = new ImageSet();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Size size;
            var image = Image.GetScreenImage(out size);
            if (image != null && size.Width > 0 && size.Height > 0) {
                if (Fit) {
                    var ratio = Math.Min((float)ClientSize.Width / size.Width, (float)ClientSize.Height / size.Height);
                    size = new Size((int)(size.Width * ratio), (int)(size.Height * ratio));
                }
                e.Graphics.DrawImage(image, new Rectangle((ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2, size.Width, size.Height));
            }
            if (Bordered) {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
