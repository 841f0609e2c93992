/*
 * Selects the length unit for map measurements: meters or feet.
 */
namespace NetSpot.Survey {
    public enum MapUnits {
        Meters,
        Feet
    }
}
