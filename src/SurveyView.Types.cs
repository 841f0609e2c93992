/*
 * Nested types for the SurveyView control: a uint-backed enum of result groupings, one of control
 * modes, and delegate signatures for updating the list and a control's state.
 */
using System.Windows.Forms;
using System.Resources;
using System.Windows;
using Microsoft.VisualBasic;
using NetSpot.Properties;
using NetSpot.Survey;

namespace NetSpot
{
	public partial class SurveyView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Members are numbered from Ssid as 0 up to Custom as 6, so reordering them changes each
		/// numeric value.
		/// </summary>
		public enum GroupingType : uint
		{
			Ssid,
			PhyMode,
			Channel,
			Vendor,
			Security,
			FrequencyBand,
			Custom
		}

		public enum Mode : uint
		{
			Empty,
			SurveySettings,
			Calibration,
			Work
		}

		private delegate void UpdateListWithDataDelegate(SurveyData aData, WlanScanResult aResult);

		private delegate void UpdateControlStateDelegate(System.Windows.Forms.Control aControl, bool aState);
	}
}
