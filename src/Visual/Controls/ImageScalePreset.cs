/*
 * Image scale presets whose values equal the percentage, so 150 means 150 percent; Custom is zero
 * and stands outside this scale.
 */
namespace NetSpot.Visual.Controls {
    public enum ImageScalePreset {
        Custom,
        ScaleBase = 100,
        ScalePercentage125 = 125,
        ScalePercentage150 = 150,
        ScalePercentage200 = 200,
        ScalePercentage250 = 250,
        ScalePercentage300 = 300,
        ScalePercentage400 = 400,
        ScalePercentage500 = 500
    }
}
