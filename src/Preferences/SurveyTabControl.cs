/*
 * Shows the survey settings stored in Settings.Default (autosave interval, number of measurements
 * and marker type) and saves each change at once. Two dictionaries map the localized captions
 * shown in the drop-down lists to the stored values, so a selection is turned back into a value by
 * looking up its caption. The constructor must create the controls, fill the lists and only then
 * call Reload, because a selection can only be set once the captions are list items. An autosave
 * change is kept only when the activator allows that feature; otherwise the previous caption is
 * selected again.
 */
namespace NetSpot.Preferences
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using NetSpot.Core.Activation;
	using NetSpot.Localization;
	using NetSpot.Properties;

	/// <summary>
	/// Offers ability to change settings related to the survey.
	/// </summary>
	public class SurveyTabControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Each key is both a list item and the lookup key used by the handler, so the captions
		/// must stay distinct.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, TimeSpan> m_AutosaveTimeSpanDictionary;
		/// <summary>
		/// Same caption-to-value mapping for the marker type, whose stored values are 0, 1 and 2.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, int> m_SamplePointMarkerDictionary;
		/// <summary>
		/// Caption of the last stored interval, reselected when a change is refused.
		/// </summary>
		private string m_AutosaveTimeSpanLastKey;

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SurveyTabControl"/> class.
		/// </summary>
		public SurveyTabControl()
		{
			m_AutosaveTimeSpanDictionary = new Dictionary<string, TimeSpan>(4)
			                               {
			                               	{ Lang.PREF_SRV_CMB_DISABLE_AUTOSAVE, TimeSpan.Zero },
			                               	{ string.Format(Lang.PREF_SRV_CMB_AUTOSAVE_INTERVAL, 1, Lang.GLOB_MIN), TimeSpan.FromMinutes(1) },
			                               	{ string.Format(Lang.PREF_SRV_CMB_AUTOSAVE_INTERVAL, 5, Lang.GLOB_MIN), TimeSpan.FromMinutes(5) },
			                               	{ string.Format(Lang.PREF_SRV_CMB_AUTOSAVE_INTERVAL, 30, Lang.GLOB_MIN), TimeSpan.FromMinutes(30) }
			                               };

			m_SamplePointMarkerDictionary = new Dictionary<string, int>(3)
			                                {
			                                	{ Lang.PREF_SRV_CMB_WITHOUT_MARKERS, 0 },
			                                	{ Lang.PREF_SRV_CMB_SIMPLE_MARKERS, 1 },
			                                	{ Lang.PREF_SRV_CMB_DETAILED_MARKERS, 2 }
			                                };

			// The controls exist only after this call. The English items added by the designer are
			// then cleared and replaced with the dictionary keys.
			this.InitializeComponent();

			this.m_AutosaveTimeSpan_Label.Text = Lang.PREF_SRV_AUTOSAVE_INTERVAL;
			this.m_ScanCount_Label.Text = Lang.PREF_SRV_NUMBER_OF_MEASUREMENTS;
			this.m_SamplePointMarker_Label.Text = Lang.PREF_SRV_MARKER_TYPE;

			this.m_AutosaveTimeSpan_ComboBox.Items.Clear();
			this.m_AutosaveTimeSpan_ComboBox.Items.AddRange(this.m_AutosaveTimeSpanDictionary.Keys.ToArray());

			this.m_SamplePointMarker_ComboBox.Items.Clear();
			this.m_SamplePointMarker_ComboBox.Items.AddRange(this.m_SamplePointMarkerDictionary.Keys.ToArray());

			// Runs last so that SelectedItem can match items that are already in the lists.
			this.Reload();
		}

		#endregion // Constructors

		#region Operations

		/// <summary>
		/// Reloads all settings.
		/// </summary>
		public void Reload()
		{
			var autosaveTimeSpan = Settings.Default.SurveyAutosaveTimeSpan;
			// Single throws if the stored interval is none of the four listed, for example 10
			// minutes, so the setting must stay within the dictionary.
			var autosaveTimeSpanKey = this.m_AutosaveTimeSpanDictionary.Single(o => o.Value == autosaveTimeSpan).Key;
			// This raises SelectedIndexChanged, but the handler finds the stored value unchanged
			// and does nothing.
			this.m_AutosaveTimeSpan_ComboBox.SelectedItem = autosaveTimeSpanKey;
			this.m_AutosaveTimeSpanLastKey = autosaveTimeSpanKey;

			// The track bar accepts only 1 to 5, so a stored count outside that range makes this
			// assignment throw.
			this.m_ScanCount_TrackBar.Value = Settings.Default.SurveyScanCount;
			// Set directly because ValueChanged does not fire when the value is already equal.
			this.m_ScanCountValue_Label.Text = Settings.Default.SurveyScanCount.ToString();

			var ScanPointMarkerType = Settings.Default.ScanPointMarkerType;
			var samplePointMarkerTypeKey = this.m_SamplePointMarkerDictionary.Single(o => o.Value == ScanPointMarkerType).Key;
			this.m_SamplePointMarker_ComboBox.SelectedItem = samplePointMarkerTypeKey;
		}

		#endregion // Operations

		#region Controller Events

		/// <summary>
		/// Handles the SelectedIndexChanged event of the m_AutosaveTimeSpan_ComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void AutosaveTimeSpan_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var comboBox = (ComboBox)sender;
			TimeSpan autosaveTimeSpan;
			var autosaveTimeSpanKey = (string)comboBox.Items[comboBox.SelectedIndex];

			autosaveTimeSpan = this.m_AutosaveTimeSpanDictionary[autosaveTimeSpanKey];

			// Handling only real changes also ends the second event raised when the selection is
			// put back below.
			if(Settings.Default.SurveyAutosaveTimeSpan != autosaveTimeSpan)
			{
				// Example: the stored interval is 5 minutes, the user picks 1 minute and this
				// check fails. The 5-minute caption is reselected, the resulting event sees 5
				// equal to 5 and stops, and the setting stays at 5 minutes.
				if(Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectAutoSavePossibility))
				{
					this.m_AutosaveTimeSpanLastKey = autosaveTimeSpanKey;
					Settings.Default.SurveyAutosaveTimeSpan = autosaveTimeSpan;
					Settings.Default.Save();
				}
				else
				{
					comboBox.SelectedItem = this.m_AutosaveTimeSpanLastKey;
				}
			}
		}

		/// <summary>
		/// Handles the ValueChanged event of the m_ScanCount_TrackBar control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ScanCount_TrackBar_ValueChanged(object sender, EventArgs e)
		{
			var trackBar = (TrackBar)sender;
			// Only updates the displayed number while the value moves. Nothing is stored until
			// ValueFixed.
			this.m_ScanCountValue_Label.Text = trackBar.Value.ToString();
		}

		/// <summary>
		/// Handles the ValueFixed (our custom) event of the m_ScanCount_TrackBar control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ScanCount_TrackBar_ValueFixed(object sender, EventArgs e)
		{	
			var trackBar = (TrackBar)sender;
			// Stores the count only on the custom ValueFixed event, not on each ValueChanged step.
			Settings.Default.SurveyScanCount = trackBar.Value;
			Settings.Default.Save();
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the m_SamplePointMarker_ComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void SamplePointMarker_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var comboBox = (ComboBox)sender;
			int scanPointMarkerType;
			var scanPointMarkerTypeKey = (string)comboBox.Items[comboBox.SelectedIndex];

			scanPointMarkerType = this.m_SamplePointMarkerDictionary[scanPointMarkerTypeKey];

			// Saved on every selection without any feature check, including the selection made by
			// Reload.
			Settings.Default.ScanPointMarkerType = scanPointMarkerType;
			Settings.Default.Save();
		}

		#endregion // Controller Events

		#region Common

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private IContainer components;
		private System.Windows.Forms.TableLayoutPanel m_InnerLayout_TableLayoutPanel;
		private NetSpot.Controls.Label m_AutosaveTimeSpan_Label;
		private System.Windows.Forms.ComboBox m_AutosaveTimeSpan_ComboBox;
		private NetSpot.Controls.Label m_ScanCount_Label;
		private NetSpot.Controls.TrackBar m_ScanCount_TrackBar;
		private NetSpot.Controls.Label m_ScanCountValue_Label;
		private NetSpot.Controls.Label m_SamplePointMarker_Label;
		private System.Windows.Forms.ComboBox m_SamplePointMarker_ComboBox;

		/// <summary>
		/// Lays out a two-column, seven-row table whose last row takes the remaining height. Texts
		/// set here are replaced by the constructor and Reload.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_AutosaveTimeSpan_Label = new NetSpot.Controls.Label();
			this.m_AutosaveTimeSpan_ComboBox = new System.Windows.Forms.ComboBox();
			this.m_ScanCount_Label = new NetSpot.Controls.Label();
			this.m_ScanCount_TrackBar = new NetSpot.Controls.TrackBar();
			this.m_ScanCountValue_Label = new NetSpot.Controls.Label();
			this.m_SamplePointMarker_Label = new NetSpot.Controls.Label();
			this.m_SamplePointMarker_ComboBox = new System.Windows.Forms.ComboBox();
			this.m_InnerLayout_TableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ScanCount_TrackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// m_InnerLayout_TableLayoutPanel
			// 
			this.m_InnerLayout_TableLayoutPanel.ColumnCount = 2;
			this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_AutosaveTimeSpan_Label, 0, 0);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_AutosaveTimeSpan_ComboBox, 0, 1);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ScanCount_Label, 0, 2);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ScanCount_TrackBar, 0, 3);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ScanCountValue_Label, 1, 3);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_SamplePointMarker_Label, 0, 4);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_SamplePointMarker_ComboBox, 0, 5);
			this.m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(20, 20);
			this.m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
			this.m_InnerLayout_TableLayoutPanel.RowCount = 7;
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(560, 230);
			this.m_InnerLayout_TableLayoutPanel.TabIndex = 0;
			// 
			// m_AutosaveTimeSpan_Label
			// 
			this.m_AutosaveTimeSpan_Label.AutoSize = true;
			this.m_AutosaveTimeSpan_Label.BackgroundPicture = null;
			this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_AutosaveTimeSpan_Label, 2);
			this.m_AutosaveTimeSpan_Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_AutosaveTimeSpan_Label.Location = new System.Drawing.Point(5, 5);
			this.m_AutosaveTimeSpan_Label.Margin = new System.Windows.Forms.Padding(5);
			this.m_AutosaveTimeSpan_Label.Name = "m_AutosaveTimeSpan_Label";
			this.m_AutosaveTimeSpan_Label.Size = new System.Drawing.Size(550, 15);
			this.m_AutosaveTimeSpan_Label.TabIndex = 0;
			this.m_AutosaveTimeSpan_Label.Text = "Autosave the survey project:";
			// 
			// m_AutosaveTimeSpan_ComboBox
			// 
			this.m_AutosaveTimeSpan_ComboBox.BackColor = System.Drawing.Color.White;
			this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_AutosaveTimeSpan_ComboBox, 2);
			this.m_AutosaveTimeSpan_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_AutosaveTimeSpan_ComboBox.ForeColor = System.Drawing.Color.Black;
			this.m_AutosaveTimeSpan_ComboBox.FormattingEnabled = true;
			this.m_AutosaveTimeSpan_ComboBox.Items.AddRange(new object[] {
            "No",
            "Every minute",
            "Every 5 minutes",
            "Every 30 minutes"});
			this.m_AutosaveTimeSpan_ComboBox.Location = new System.Drawing.Point(5, 30);
			this.m_AutosaveTimeSpan_ComboBox.Margin = new System.Windows.Forms.Padding(5);
			this.m_AutosaveTimeSpan_ComboBox.Name = "m_AutosaveTimeSpan_ComboBox";
			this.m_AutosaveTimeSpan_ComboBox.Size = new System.Drawing.Size(300, 23);
			this.m_AutosaveTimeSpan_ComboBox.TabIndex = 1;
			this.m_AutosaveTimeSpan_ComboBox.SelectedIndexChanged += new System.EventHandler(this.AutosaveTimeSpan_ComboBox_SelectedIndexChanged);
			// 
			// m_ScanCount_Label
			// 
			this.m_ScanCount_Label.AutoSize = true;
			this.m_ScanCount_Label.BackgroundPicture = null;
			this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_ScanCount_Label, 2);
			this.m_ScanCount_Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ScanCount_Label.Location = new System.Drawing.Point(5, 73);
			this.m_ScanCount_Label.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
			this.m_ScanCount_Label.Name = "m_ScanCount_Label";
			this.m_ScanCount_Label.Size = new System.Drawing.Size(550, 15);
			this.m_ScanCount_Label.TabIndex = 2;
			this.m_ScanCount_Label.Text = "# of scan count:";
			// 
			// m_ScanCount_TrackBar
			// 
			this.m_ScanCount_TrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ScanCount_TrackBar.LargeChange = 1;
			this.m_ScanCount_TrackBar.Location = new System.Drawing.Point(5, 98);
			this.m_ScanCount_TrackBar.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
			this.m_ScanCount_TrackBar.Maximum = 5;
			this.m_ScanCount_TrackBar.Minimum = 1;
			this.m_ScanCount_TrackBar.Name = "m_ScanCount_TrackBar";
			this.m_ScanCount_TrackBar.Size = new System.Drawing.Size(150, 45);
			this.m_ScanCount_TrackBar.TabIndex = 3;
			this.m_ScanCount_TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.m_ScanCount_TrackBar.Value = 3;
			this.m_ScanCount_TrackBar.ValueFixed += new System.EventHandler(this.ScanCount_TrackBar_ValueFixed);
			this.m_ScanCount_TrackBar.ValueChanged += new System.EventHandler(this.ScanCount_TrackBar_ValueChanged);
			// 
			// m_ScanCountValue_Label
			// 
			this.m_ScanCountValue_Label.AutoSize = true;
			this.m_ScanCountValue_Label.BackgroundPicture = null;
			this.m_ScanCountValue_Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ScanCountValue_Label.Location = new System.Drawing.Point(165, 96);
			this.m_ScanCountValue_Label.Margin = new System.Windows.Forms.Padding(5, 3, 5, 5);
			this.m_ScanCountValue_Label.Name = "m_ScanCountValue_Label";
			this.m_ScanCountValue_Label.Size = new System.Drawing.Size(390, 45);
			this.m_ScanCountValue_Label.TabIndex = 4;
			this.m_ScanCountValue_Label.Text = "3";
			this.m_ScanCountValue_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_SamplePointMarker_Label
			// 
			this.m_SamplePointMarker_Label.AutoSize = true;
			this.m_SamplePointMarker_Label.BackgroundPicture = null;
			this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_SamplePointMarker_Label, 2);
			this.m_SamplePointMarker_Label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SamplePointMarker_Label.Location = new System.Drawing.Point(5, 161);
			this.m_SamplePointMarker_Label.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
			this.m_SamplePointMarker_Label.Name = "m_SamplePointMarker_Label";
			this.m_SamplePointMarker_Label.Size = new System.Drawing.Size(550, 15);
			this.m_SamplePointMarker_Label.TabIndex = 5;
			this.m_SamplePointMarker_Label.Text = "Sample point marker:";
			// 
			// m_SamplePointMarker_ComboBox
			// 
			this.m_SamplePointMarker_ComboBox.BackColor = System.Drawing.Color.White;
			this.m_SamplePointMarker_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_SamplePointMarker_ComboBox.ForeColor = System.Drawing.Color.Black;
			this.m_SamplePointMarker_ComboBox.FormattingEnabled = true;
			this.m_SamplePointMarker_ComboBox.Location = new System.Drawing.Point(5, 186);
			this.m_SamplePointMarker_ComboBox.Margin = new System.Windows.Forms.Padding(5);
			this.m_SamplePointMarker_ComboBox.Name = "m_SamplePointMarker_ComboBox";
			this.m_SamplePointMarker_ComboBox.Size = new System.Drawing.Size(150, 23);
			this.m_SamplePointMarker_ComboBox.TabIndex = 6;
			this.m_SamplePointMarker_ComboBox.SelectedIndexChanged += new System.EventHandler(this.SamplePointMarker_ComboBox_SelectedIndexChanged);
			// 
			// SurveyTabControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_InnerLayout_TableLayoutPanel);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ForeColor = System.Drawing.Color.Black;
			this.MinimumSize = new System.Drawing.Size(400, 270);
			this.Name = "SurveyTabControl";
			this.Padding = new System.Windows.Forms.Padding(20);
			this.Size = new System.Drawing.Size(600, 270);
			this.m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
			this.m_InnerLayout_TableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ScanCount_TrackBar)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion // Common
	} // NetSpot.Preferences.SurveyTabControl {Class}
} // NetSpot.Preferences {Namespace}
