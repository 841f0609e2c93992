namespace NetSpot.Core.Activation
{
	/// <summary>
	/// Features that KeyActivator grants or refuses by licence type.
	/// </summary>
	public enum AppFeature
	{
		Empty,
		DiscoverExportPossibility,
		SurveyProjectCreationPossibility,
		SurveyProjectChangePossibility,
		SurveyZoneCreationPossibility,
		SurveySnapshotCreationPossibility,
		SurveySnapshotMergingPosibility,
		SurveyScanPointCreationPossibility,
		SurveyActiveScanPossibility,
		SurveyVisualizationsSwitchingPossibility,
		SurveyNetworkSelectingPossibility,
		SurveyNetworkCustomGroupingPossibility,
		SurveyProjectAutoSavePossibility,
		SurveyGuessRangeCalibrationPossibility,
		SurveyProjectImportPossibility,
		SurveyExportPossibility,
		HiddenNetworksScanPossibility,
		AliasCreationPossibility,
		PreferencesSharingPossiblility,

		/// <summary>
		/// The zone count limit checked from the zone list; the same gate as zone creation.
		/// </summary>
		SurveyZonesNumberOverage = SurveyZoneCreationPossibility
	}
}
