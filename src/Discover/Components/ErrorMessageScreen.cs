/*
 * Draws a full-size message panel: it fills the background, tiles a strip image along the bottom
 * edge, centres an icon and a localized message side by side, and draws a one-pixel border along
 * the top. The constructor sets scale-1 images, font and text offsets. ScaleControl later replaces
 * them with sizes chosen from the scaling factor. The message font family is loaded from embedded
 * font bytes into a private font collection, and Dispose frees that unmanaged memory after the
 * collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using NetSpot.Properties;
using NetSpot.Localization;

namespace NetSpot.Discover.Components
{
    public class ErrorMessageScreen : UserControl
    {
        /// <summary>
        /// NotSet draws no icon or text, only the background, the bottom strip and the top border.
        /// </summary>
        public enum Types
        {
            NotSet = 0,
            NoConnetionMessage,
            NoNetworksMessage,
        }

        [Category("Appearance")]
        public Types AppearanceType { get; set; }

        [Category("Appearance")]
        public Color BorderColor { get; set; } = Color.FromArgb(255, 225, 225, 225);

        /// <summary>
        /// Pixel size at scale 1; ScaleControl multiplies it by the smaller scale factor.
        /// </summary>
        private const float MESSAGE_FONT_SIZE = 24.0f;
        private Image BottomBackgroundImage;
        private Image NoConnectionMessageImage;
        private Image NoNetworksMessageImage;
        private Font MessageFont;
        /// <summary>
        /// X is the gap between the icon and the text, and Y shifts the text down; both are
        /// per-axis scaled copies of the defaults below.
        /// </summary>
        private PointF NoConnectionTextOffset;
        private PointF NoNetworksTextOffset;
        private IContainer components;

        private readonly PointF NoConnectionTextOffsetDefault = new PointF(15.0f, 6.0f);
        private readonly PointF NoNetworksTextOffsetDefault = new PointF(10.0f, 6.0f);

        private PrivateFontCollection FontCollection = new PrivateFontCollection();
        private FontFamily MessageFontFamily = new FontFamily(@"Arial");
        /// <summary>
        /// Kept so Dispose can free the unmanaged copy of the font bytes, which the collection
        /// reads from while it is alive.
        /// </summary>
        private IntPtr FontMemoryPtr = IntPtr.Zero;

        public ErrorMessageScreen()
        {
            InitializeComponent();

            // ResizeRedraw makes the content re-centre whenever the size changes; double buffering
            // avoids flicker from the several fill and draw calls in OnPaint.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            LoadCustomFontFamilies();

            // Scale-1 defaults; a later ScaleControl call replaces all of them.
            if (MessageFont == null)
            {
                BottomBackgroundImage = Properties.Resources.Dscv_Clouds_1430x200;
                NoConnectionMessageImage = Properties.Resources.Dscv_NoInterfaces_64x64;
                NoNetworksMessageImage = Properties.Resources.Dscv_NoNetworks_64x64;
                MessageFont = new Font(MessageFontFamily, MESSAGE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Pixel);
                NoConnectionTextOffset = NoConnectionTextOffsetDefault;
                NoNetworksTextOffset = NoNetworksTextOffsetDefault;
            }
        }

        private void LoadCustomFontFamilies()
        {
            // Replaces the Arial family set by the field initializer.
            MessageFontFamily = GetFontFamily(NetSpot.Properties.Resources.Font_HelveticaNeue_Thin);
        }

        /// <summary>
        /// Copies the bytes into unmanaged memory, registers them with the collection, and returns
        /// the last family, which is the one just added.
        /// </summary>
        private FontFamily GetFontFamily(byte[] resource)
        {
            var fontPtr = Marshal.AllocCoTaskMem(resource.Length);
            Marshal.Copy(resource, 0, fontPtr, resource.Length);
            FontCollection.AddMemoryFont(fontPtr, resource.Length);
            FontMemoryPtr = fontPtr;
            return FontCollection.Families[FontCollection.Families.Count() - 1];
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // The smaller axis decides, so a factor of (1.5, 1.25) uses the 1.25 branch and 80x80
            // connection icons.
            float minFactor = Math.Min(factor.Width, factor.Height);
            if (2.0f <= minFactor)
            {
                BottomBackgroundImage = Properties.Resources.Dscv_Clouds_2860x400;
                NoConnectionMessageImage = Properties.Resources.Dscv_NoInterfaces_128x128;
                NoNetworksMessageImage = Properties.Resources.Dscv_NoNetworks_128x128;
            }
            else
            if (1.5f <= minFactor)
            {
                BottomBackgroundImage = Properties.Resources.Dscv_Clouds_2860x400;
                NoConnectionMessageImage = Properties.Resources.Dscv_NoInterfaces_96x96;
                NoNetworksMessageImage = Properties.Resources.Dscv_NoNetworks_128x128;
            }
            else
            if (1.25f <= minFactor)
            {
                BottomBackgroundImage = Properties.Resources.Dscv_Clouds_1430x200;
                NoConnectionMessageImage = Properties.Resources.Dscv_NoInterfaces_80x80;
                NoNetworksMessageImage = Properties.Resources.Dscv_NoNetworks_64x64;
            }
            else
            {
                BottomBackgroundImage = Properties.Resources.Dscv_Clouds_1430x200;
                NoConnectionMessageImage = Properties.Resources.Dscv_NoInterfaces_64x64;
                NoNetworksMessageImage = Properties.Resources.Dscv_NoNetworks_64x64;
            }
            // Uses pixel units so the 24 px base is multiplied by the scale factor, giving 36 px
            // at 1.5. The constructor sets the unscaled default when no scaling pass has run.
            MessageFont = new Font(MessageFontFamily, minFactor * MESSAGE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Pixel);
            // Offsets scale per axis, unlike the font; at a factor of 1.5 the connection offset
            // becomes (22.5, 9).
            NoConnectionTextOffset = new PointF(factor.Width * this.NoConnectionTextOffsetDefault.X, factor.Height * this.NoConnectionTextOffsetDefault.Y);
            NoNetworksTextOffset = new PointF(factor.Width * this.NoNetworksTextOffsetDefault.X, factor.Height * this.NoNetworksTextOffsetDefault.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = String.Empty;
            Image messageImage = null;
            PointF offset = new PointF(0.0f, 0.0f);
            // Centre of the control; the icon and text are laid out symmetrically around it.
            PointF center = new PointF(0.5f * Width, 0.5f * Height);
            switch (AppearanceType)
            {
                case Types.NoConnetionMessage:
                    text = Lang.DSCV_NO_HARDWARE_ADAPTERS;
                    messageImage = NoConnectionMessageImage;
                    offset = NoConnectionTextOffset;
                    break;
                case Types.NoNetworksMessage:
                    text = Lang.DSCV_NO_NETWORKS;
                    messageImage = NoNetworksMessageImage;
                    offset = NoNetworksTextOffset;
                    break;
            }

            using (Brush backBrush = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            }

            using (TextureBrush textureBrush = new TextureBrush(BottomBackgroundImage, WrapMode.Tile))
            {
                // Moves the tile origin to the top of the strip so the image starts at its first
                // row there instead of wherever the default tile grid falls.
                textureBrush.TranslateTransform(0, Height - BottomBackgroundImage.Height);
                e.Graphics.FillRectangle(textureBrush, new RectangleF(0, Height - BottomBackgroundImage.Height, Width, BottomBackgroundImage.Height));
            }

            if (text != String.Empty)
            {
                // The text width is needed before drawing the icon, because both are centred as
                // one block.
                SizeF textSize = e.Graphics.MeasureString(text, MessageFont);
                if (messageImage != null)
                {
                    // Icon, gap and text form one block centred horizontally, so the icon starts
                    // half the block's width left of centre; icon 64, gap 15, text 200 gives a
                    // block of 279 and an icon at center.X - 139.5.
                    e.Graphics.DrawImage(messageImage, new RectangleF(center.X - 0.5f * (messageImage.Width + offset.X + textSize.Width), center.Y - 0.5f * messageImage.Height, messageImage.Width, messageImage.Height));
                }
                using (Brush textBrush = new SolidBrush(this.ForeColor))
                using (StringFormat textFormat = new StringFormat()
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Center,
                    FormatFlags = StringFormatFlags.NoWrap
                })
                {
                    // The text starts after the icon and gap; with the numbers above this gives
                    // center.X + 0.5 * (79 - 200) = center.X - 60.5, which is -139.5 + 79. It is
                    // centred vertically, then shifted by offset.Y.
                    e.Graphics.DrawString(text, MessageFont, textBrush, new RectangleF(center.X + 0.5f * (messageImage.Width + offset.X - textSize.Width), center.Y - 0.5f * textSize.Height + offset.Y, textSize.Width, textSize.Height), textFormat);
                }
            }

            using (Pen pen = new Pen(BorderColor))
            {
                // Top border only; the other edges get no line.
                e.Graphics.DrawLine(pen, 0, 0, this.Width, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The collection is disposed before the memory it reads from is freed, and the pointer
            // is cleared so a second Dispose skips the free.
            if (disposing)
            {
                FontCollection.Dispose();
                if (FontMemoryPtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(FontMemoryPtr);
                    FontMemoryPtr = IntPtr.Zero;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With font auto-scaling against a 6x13 base, a container font that differs from that base
        /// produces a ScaleControl call with a factor other than 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ErrorMessageScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.Name = "ErrorMessageScreen";
            this.ResumeLayout(false);

        }
    }
}
