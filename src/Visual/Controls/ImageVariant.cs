using System.Drawing;

namespace NetSpot.Visual.Controls {
    /// <summary>
    /// One image of an ImageSet and the display scale it is made for (ScaleBase = 100 % = 96 DPI).
    /// </summary>
    public class ImageVariant {
        public Image Image { get; set; }
        public ImageScalePreset ScalePreset { get; set; }
        public ImageVariant() {
            ScalePreset = ImageScalePreset.ScaleBase;
            m_CustomScale = 1.0f;
        }

        public ImageVariant(Image image, ImageScalePreset scalePreset, float customScale) {
            Image = image;
            ScalePreset = scalePreset;
            m_CustomScale = customScale;
        }

        internal float Scale {
            get { return ScalePreset == ImageScalePreset.Custom ? m_CustomScale : (int)ScalePreset / 100f; }
        }

        // The scale used when ScalePreset is Custom.
        private readonly float m_CustomScale;
    }
}
