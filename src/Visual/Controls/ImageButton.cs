/*
 * A NetSpot.Controls.Button whose picture comes from an ImageSet, which picks the variant for the
 * screen's DPI. Its colour, alignment and focus-cue settings are re-exposed under underscore-style
 * names that read and write the same base properties. The protected overrides give the base class
 * its image, the font for the current mouse state and whether to draw a border.
 */
using System.Drawing;

namespace NetSpot.Visual.Controls {
    /// <summary>
    /// A flat button (NetSpot.Controls.Button) showing the image of its ImageSet made for the
    /// screen's scale, with its colours under this family's names.
    /// </summary>
    public class ImageButton : NetSpot.Controls.Button {
        /// <summary>
        /// Hides the base Image with new, so code that holds this control as a
        /// NetSpot.Controls.Button does not see this set.
        /// </summary>
        public new ImageSet Image { get; private set; }
        public bool Bordered { get; set; }
        public Font Font_Hovered { get; set; }

        public Color BackColor_Disabled { get { return BackColorOnDisabled; } set { BackColorOnDisabled = value; } }
        public Color BackColor_Focused { get { return BackColorOnFocus; } set { BackColorOnFocus = value; } }
        public Color BackColor_Hovered { get { return BackColorOnMouseHover; } set { BackColorOnMouseHover = value; } }
        public Color BackColor_Pressed { get { return BackColorOnMouseDown; } set { BackColorOnMouseDown = value; } }
        public Color BorderColor_Disabled { get { return BorderColorOnDisabled; } set { BorderColorOnDisabled = value; } }
        public Color BorderColor_Focused { get { return BorderColorOnFocus; } set { BorderColorOnFocus = value; } }
        public Color BorderColor_Hovered { get { return BorderColorOnMouseHover; } set { BorderColorOnMouseHover = value; } }
        public Color BorderColor_Pressed { get { return BorderColorOnMouseDown; } set { BorderColorOnMouseDown = value; } }
        public Color FocusCuesColor { get { return BorderColorOnFocusCues; } set { BorderColorOnFocusCues = value; } }
        public Color ForeColor_Disabled { get { return ForeColorOnDisabled; } set { ForeColorOnDisabled = value; } }
        public ContentAlignment PrimaryAlignment { get { return TextAlign; } set { TextAlign = value; } }

        public ImageButton() {
            Image = new ImageSet();
            Bordered = true;
            PictureTextSpace = 4;
        }

        protected override System.Drawing.Image GetImage(out Size size) {
            // Gives null and an empty size when no variant has an image.
            return Image.GetScreenImage(out size);
        }

        protected override Font CurrentFont {
            // The hover font applies only while the control is enabled and under the mouse, and
            // only once it has been set.
            get { return (IsMouseOver && Enabled && Font_Hovered != null) ? Font_Hovered : Font; }
        }

        protected override bool IsBordered {
            get { return Bordered; }
        }
    }
}
