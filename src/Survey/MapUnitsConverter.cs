using System;
using System.ComponentModel;

namespace NetSpot.Survey {
	/// <summary>
	/// Converts lengths between map units and gives the default guess area of a blueprint preset.
	/// </summary>
	public static class MapUnitsConverter {

		/// <summary>
		/// Meters in one foot.
		/// </summary>
		private const Double METERS_PER_FOOT = 0.3048;

		/// <summary>
		/// Converts a length.
		/// </summary>
		public static Double Convert(Double value, MapUnits from, MapUnits to) {
			Double meters = (from == MapUnits.Feet) ? value * METERS_PER_FOOT : value;
			return (to == MapUnits.Feet) ? meters / METERS_PER_FOOT : meters;
		}

		/// <summary>
		/// Returns the diameter of the area that one scan point covers for a kind of site: the more open the site, the larger.
		/// </summary>
		public static Double GetGuessAreaDiameterFromPreset(BluePrintPreset preset, MapUnits units) {
			Double meters;
			switch(preset) {
				case BluePrintPreset.ClosedOfficeSpaceOrAppartment:
					meters = 6;
					break;
				case BluePrintPreset.OfficeWithPrivacyWalls:
					meters = 9;
					break;
				case BluePrintPreset.LargeOpenIndoorArea:
					meters = 14;
					break;
				case BluePrintPreset.OutdoorRestrainedUrbanArea:
					meters = 20;
					break;
				case BluePrintPreset.OutdoorAreaWithMediumHousingDensity:
					meters = 30;
					break;
				case BluePrintPreset.LargeOpenOutdoorArea:
					meters = 45;
					break;
				default:
					throw new InvalidEnumArgumentException("preset", (Int32)preset, typeof(BluePrintPreset));
			}
			return Convert(meters, MapUnits.Meters, units);
		}
	}
}
