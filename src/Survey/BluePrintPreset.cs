/*
 * Enumerates environment presets for a blueprint, from closed indoor office spaces to large open
 * outdoor areas.
 */
namespace NetSpot.Survey {
    public enum BluePrintPreset {
        ClosedOfficeSpaceOrAppartment,
        OfficeWithPrivacyWalls,
        LargeOpenIndoorArea,
        OutdoorRestrainedUrbanArea,
        OutdoorAreaWithMediumHousingDensity,
        LargeOpenOutdoorArea
    }
}
