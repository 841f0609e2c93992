/*
 * Lists where a survey map comes from: blank, sample or local file.
 */
namespace NetSpot.Survey {
    public enum MapSourceType {
        Blank,
        Sample,
        LocalFile
    }
}
