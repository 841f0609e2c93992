/*
 * Collects the settings for a new project or zone and exposes them through properties. Name boxes
 * keep the last non-blank entry and restore it on validation, so a stored name is never replaced
 * by a blank one. One shared handler keeps the three map-source radio buttons exclusive across
 * their containers and enables the size controls only for the blank blueprint. Blueprint sides are
 * rounded and clamped to per-unit limits whenever they are set here, and a unit switch converts
 * them before clamping again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using NetSpot.Localization;
using NetSpot.Properties;

namespace NetSpot.Survey
{
	/// <summary>
	/// The page that sets up a new project or zone: names, the map source (an image file, the sample map
	/// or a blank blueprint of a given size) and the kind of area.
	/// </summary>
	public class ZoneCreationPageControl : UserControl
	{
		/// <summary>
		/// Whether the page creates a whole project (with its name) or one more zone.
		/// </summary>
		public enum AppearanceType
		{
			ForProject,
			ForZone
		}

		// A blueprint side is at least 1 m (4 ft is the least whole number of feet that still makes 1 m)
		// and at most 100 m, which keeps the blank bitmap (100 px/m) within memory.
		private static readonly decimal[] MinimumSide = { 1, 4 };
		/// <summary>
		/// Both arrays are indexed by (int)m_MapUnits, which equals the units combo box index, so
		/// entry 0 is meters and entry 1 feet, as in the combo box item order.
		/// </summary>
		private static readonly decimal[] MaximumSide = { 100, 328 };

		private AppearanceType m_Appearance;
		private string m_ProjectName;
		private string m_ZoneName;
		private Image m_MapImage;
		private MapUnits m_MapUnits;

		private TableLayoutPanel m_InnerLayout_TableLayoutPanel;
		private Label m_Header_Label;
		private Label m_ProjectName_Label;
		private TextBox m_ProjectName_TextBox;
		private Label m_ZoneName_Label;
		private TextBox m_ZoneName_TextBox;
		private Label m_MapSource_Label;
		private FlowLayoutPanel m_LocalFile_FlowLayoutPanel;
		private RadioButton m_LocalFile_RadioButton;
		private System.Windows.Forms.Button m_Browse_Button;
		private Label m_File_Label;
		private RadioButton m_Sample_RadioButton;
		private FlowLayoutPanel m_Blueprint_FlowLayoutPanel;
		private RadioButton m_Blueprint_RadioButton;
		private NumericUpDown m_Width_NumericUpDown;
		private Label m_By_Label;
		private NumericUpDown m_Height_NumericUpDown;
		private ComboBox m_Units_ComboBox;
		private Label m_Preset_Label;
		private ComboBox m_Preset_ComboBox;
		private OpenFileDialog m_Map_OpenFileDialog;

		public ZoneCreationPageControl()
		{
			InitializeComponent();

			m_Units_ComboBox.Items.AddRange(new object[] { Lang.GLOB_METERS, Lang.GLOB_FEET });
			// Set before the first SelectedIndex assignment, so the change handler raised by the
			// next line finds the units unchanged and converts nothing.
			m_MapUnits = MapUnits.Meters;
			m_Units_ComboBox.SelectedIndex = 0;
			Appearance = AppearanceType.ForProject;
			Reset();
		}

		public AppearanceType Appearance
		{
			get { return m_Appearance; }
			set
			{
				m_Appearance = value;
				m_Header_Label.Text = (value == AppearanceType.ForProject) ? "New project" : "New zone";
				m_ProjectName_Label.Visible = (value == AppearanceType.ForProject);
				m_ProjectName_TextBox.Visible = (value == AppearanceType.ForProject);
			}
		}

		/// <summary>
		/// The project name; never empty, since the page refuses an empty one.
		/// </summary>
		public string ProjectName
		{
			get { return m_ProjectName; }
		}

		public string ZoneName
		{
			get { return m_ZoneName; }
			// Goes through the text box, so the TextChanged handler applies the same non-blank
			// rule; a blank value leaves ZoneName as it was.
			set { m_ZoneName_TextBox.Text = value; }
		}

		public MapSourceType CurrentMapSourceType
		{
			get
			{
				if (m_Sample_RadioButton.Checked) {
					return MapSourceType.Sample;
				}
				return m_Blueprint_RadioButton.Checked ? MapSourceType.Blank : MapSourceType.LocalFile;
			}
		}

		/// <summary>
		/// The image of the chosen map file, or null while none is chosen.
		/// </summary>
		public Image MapImage
		{
			get { return m_MapImage; }
		}

		/// <summary>
		/// The blueprint width in <see cref="CurrentMapUnits"/>.
		/// </summary>
		public double MapWidth
		{
			get { return (double)m_Width_NumericUpDown.Value; }
		}

		/// <summary>
		/// The blueprint height in <see cref="CurrentMapUnits"/>.
		/// </summary>
		public double MapHeight
		{
			get { return (double)m_Height_NumericUpDown.Value; }
		}

		public MapUnits CurrentMapUnits
		{
			get { return m_MapUnits; }
		}

		public BluePrintPreset CurrentBluePrintPreset
		{
			// The combo box index is cast straight to the enum, so the items added in
			// InitializeComponent must stay in the enum's order.
			get { return (BluePrintPreset)m_Preset_ComboBox.SelectedIndex; }
		}

		/// <summary>
		/// Brings the page back to its defaults: default project name, no zone name, no map file, a 20 x 15 m blueprint.
		/// </summary>
		public void Reset()
		{
			m_ProjectName = Lang.SRV_DEFAULT_PROJECT_NAME;
			m_ProjectName_TextBox.Text = m_ProjectName;
			m_ZoneName_TextBox.Text = String.Empty;
			m_MapImage = null;
			m_File_Label.Text = "No file chosen";
			m_LocalFile_RadioButton.Checked = true;
			// If ViewUnits picks feet, the change handler converts the current sides and switches
			// m_MapUnits before the defaults below are set, so they are converted into feet: 20 m,
			// roughly 65.6 ft, is shown as 66.
			m_Units_ComboBox.SelectedIndex = (Settings.Default.ViewUnits == 0) ? 0 : 1;
			SetSide(m_Width_NumericUpDown, MapUnitsConverter.Convert(20, MapUnits.Meters, m_MapUnits));
			SetSide(m_Height_NumericUpDown, MapUnitsConverter.Convert(15, MapUnits.Meters, m_MapUnits));
			m_Preset_ComboBox.SelectedIndex = (int)BluePrintPreset.OfficeWithPrivacyWalls;
		}

		/// <summary>
		/// Lets the user choose the map image file.
		/// </summary>
		public void PerformBrowseMapFile()
		{
			if (m_Map_OpenFileDialog.ShowDialog(FindForm()) == DialogResult.OK) {
				LoadMapFile(m_Map_OpenFileDialog.FileName);
			}
		}

		private void LoadMapFile(string path)
		{
			try {
				// A copy, so the file is not kept locked.
				using (Image image = Image.FromFile(path)) {
					m_MapImage = new Bitmap(image);
				}
				// Reached only when the copy succeeded; a failed load keeps the previous image and
				// label.
				m_File_Label.Text = Path.GetFileName(path);
				m_LocalFile_RadioButton.Checked = true;
			} catch (Exception ex) when (ex is OutOfMemoryException || ex is IOException || ex is ArgumentException) {
				// GDI+ reports a file that is no image as OutOfMemoryException.
				MsgBox.Show(FindForm(), MsgBox.IconType.Error, Lang.SRV_MB_CAPT_FILE_NOT_SUPPORTED, Lang.SRV_MB_FILE_NOT_SUPPORTED);
			}
		}

		private void SetSide(NumericUpDown box, double value)
		{
			// The limits are set before Value so the clamp below uses the current units' range.
			box.Minimum = MinimumSide[(int)m_MapUnits];
			box.Maximum = MaximumSide[(int)m_MapUnits];
			// Math.Round rounds halves to even before the clamp: 0.4 m gives 0 and becomes the 1 m
			// minimum, 150 m becomes 100, and 2.5 rounds to 2.
			box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)Math.Round(value)));
		}

		private void ProjectName_TextBox_TextChanged(object sender, EventArgs args)
		{
			// Blank text is not stored, so m_ProjectName keeps the last non-blank name for
			// Validating to restore.
			if (!String.IsNullOrWhiteSpace(m_ProjectName_TextBox.Text)) {
				m_ProjectName = m_ProjectName_TextBox.Text;
			}
		}

		private void ProjectName_TextBox_Validating(object sender, CancelEventArgs args)
		{
			// An empty name is refused: the last one given comes back.
			if (String.IsNullOrWhiteSpace(m_ProjectName_TextBox.Text)) {
				m_ProjectName_TextBox.Text = m_ProjectName;
			}
		}

		private void ZoneName_TextBox_TextChanged(object sender, EventArgs args)
		{
			// Same rule as the project name; m_ZoneName stays null until a non-blank name is
			// typed.
			if (!String.IsNullOrWhiteSpace(m_ZoneName_TextBox.Text)) {
				m_ZoneName = m_ZoneName_TextBox.Text;
			}
		}

		private void ZoneName_TextBox_Validating(object sender, CancelEventArgs args)
		{
			// An empty name is refused: the last one given comes back.
			if (String.IsNullOrWhiteSpace(m_ZoneName_TextBox.Text)) {
				m_ZoneName_TextBox.Text = m_ZoneName;
			}
		}

		private void Units_ComboBox_SelectedIndexChanged(object sender, EventArgs args)
		{
			MapUnits units = (MapUnits)m_Units_ComboBox.SelectedIndex;
			if (units != m_MapUnits) {
				// Sides are converted while m_MapUnits still holds the old units, and it is
				// switched before SetSide so the new limits apply: 100 m becomes roughly 328 ft,
				// within the feet maximum.
				double width = MapUnitsConverter.Convert(MapWidth, m_MapUnits, units);
				double height = MapUnitsConverter.Convert(MapHeight, m_MapUnits, units);
				m_MapUnits = units;
				SetSide(m_Width_NumericUpDown, width);
				SetSide(m_Height_NumericUpDown, height);
			}
		}

		private void MapSource_RadioButton_CheckedChanged(object sender, EventArgs args)
		{
			// The three choices sit in different panels, so they are kept exclusive here.
			RadioButton radio = (RadioButton)sender;
			// Setting Checked on the others re-enters this handler; those calls see an unchecked
			// button and only refresh the enabled states.
			if (radio.Checked) {
				foreach (RadioButton other in new[] { m_LocalFile_RadioButton, m_Sample_RadioButton, m_Blueprint_RadioButton }) {
					other.Checked = (other == radio);
				}
			}
			// Runs for checks and unchecks alike; only the blank blueprint uses the side boxes and
			// units.
			m_Width_NumericUpDown.Enabled = m_Blueprint_RadioButton.Checked;
			m_Height_NumericUpDown.Enabled = m_Blueprint_RadioButton.Checked;
			m_Units_ComboBox.Enabled = m_Blueprint_RadioButton.Checked;
		}

		private void Browse_Button_Click(object sender, EventArgs args)
		{
			PerformBrowseMapFile();
		}

		private static Label NewLabel(string text)
		{
			Label label = new Label();
			label.Anchor = AnchorStyles.Left;
			label.AutoSize = true;
			label.Margin = new Padding(5, 8, 5, 8);
			label.Text = text;
			return label;
		}

		/// <summary>
		/// Not static, because it hooks the instance handler that keeps the three choices
		/// exclusive.
		/// </summary>
		private RadioButton NewRadioButton(string text)
		{
			RadioButton radio = new RadioButton();
			radio.AutoSize = true;
			radio.CheckedChanged += new EventHandler(MapSource_RadioButton_CheckedChanged);
			radio.Margin = new Padding(3, 6, 3, 3);
			radio.Text = text;
			return radio;
		}

		private static NumericUpDown NewSideBox()
		{
			NumericUpDown box = new NumericUpDown();
			box.Enabled = false;
			box.Margin = new Padding(5, 3, 3, 3);
			box.Width = 60;
			return box;
		}

		private static FlowLayoutPanel NewRow()
		{
			FlowLayoutPanel row = new FlowLayoutPanel();
			row.AutoSize = true;
			row.Dock = DockStyle.Fill;
			row.Margin = new Padding(0);
			row.WrapContents = false;
			return row;
		}

		/// <summary>
		/// Builds the two-column layout: seven auto-sized rows for the header, names, the three map
		/// choices and the area type, plus a last percent row that takes the spare height.
		/// </summary>
		private void InitializeComponent()
		{
			m_InnerLayout_TableLayoutPanel = new TableLayoutPanel();
			m_Header_Label = NewLabel("New project");
			m_ProjectName_Label = NewLabel("Project name:");
			m_ProjectName_TextBox = new TextBox();
			m_ZoneName_Label = NewLabel("Zone name:");
			m_ZoneName_TextBox = new TextBox();
			m_MapSource_Label = NewLabel("Map:");
			m_LocalFile_FlowLayoutPanel = NewRow();
			m_LocalFile_RadioButton = NewRadioButton("Image file");
			m_Browse_Button = new System.Windows.Forms.Button();
			m_File_Label = NewLabel("No file chosen");
			m_Sample_RadioButton = NewRadioButton("Sample map");
			m_Blueprint_FlowLayoutPanel = NewRow();
			m_Blueprint_RadioButton = NewRadioButton("Blank blueprint:");
			m_Width_NumericUpDown = NewSideBox();
			m_By_Label = NewLabel("x");
			m_Height_NumericUpDown = NewSideBox();
			m_Units_ComboBox = new ComboBox();
			m_Preset_Label = NewLabel("Area type:");
			m_Preset_ComboBox = new ComboBox();
			m_Map_OpenFileDialog = new OpenFileDialog();
			m_InnerLayout_TableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// m_InnerLayout_TableLayoutPanel
			// 
			m_InnerLayout_TableLayoutPanel.ColumnCount = 2;
			m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_Header_Label, 0, 0);
			m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_Header_Label, 2);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_ProjectName_Label, 0, 1);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_ProjectName_TextBox, 1, 1);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_ZoneName_Label, 0, 2);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_ZoneName_TextBox, 1, 2);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_MapSource_Label, 0, 3);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_LocalFile_FlowLayoutPanel, 1, 3);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_Sample_RadioButton, 1, 4);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_Blueprint_FlowLayoutPanel, 1, 5);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_Preset_Label, 0, 6);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_Preset_ComboBox, 1, 6);
			m_InnerLayout_TableLayoutPanel.Dock = DockStyle.Fill;
			m_InnerLayout_TableLayoutPanel.Padding = new Padding(30, 20, 30, 20);
			m_InnerLayout_TableLayoutPanel.RowCount = 8;
			for (int i = 0; i < 7; i++) {
				m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
			}
			m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			// 
			// m_Header_Label
			// 
			m_Header_Label.Font = new Font("Segoe UI Semibold", 14F);
			m_Header_Label.Margin = new Padding(5, 5, 5, 15);
			// 
			// m_ProjectName_TextBox, m_ZoneName_TextBox
			// 
			m_ProjectName_TextBox.Anchor = AnchorStyles.Left;
			m_ProjectName_TextBox.Width = 300;
			m_ProjectName_TextBox.TextChanged += new EventHandler(ProjectName_TextBox_TextChanged);
			m_ProjectName_TextBox.Validating += new CancelEventHandler(ProjectName_TextBox_Validating);
			m_ZoneName_TextBox.Anchor = AnchorStyles.Left;
			m_ZoneName_TextBox.Width = 300;
			m_ZoneName_TextBox.TextChanged += new EventHandler(ZoneName_TextBox_TextChanged);
			m_ZoneName_TextBox.Validating += new CancelEventHandler(ZoneName_TextBox_Validating);
			// 
			// m_LocalFile_FlowLayoutPanel
			// 
			m_LocalFile_FlowLayoutPanel.Controls.Add(m_LocalFile_RadioButton);
			m_LocalFile_FlowLayoutPanel.Controls.Add(m_Browse_Button);
			m_LocalFile_FlowLayoutPanel.Controls.Add(m_File_Label);
			m_Browse_Button.AutoSize = true;
			m_Browse_Button.Text = "&Browse...";
			m_Browse_Button.Click += new EventHandler(Browse_Button_Click);
			m_File_Label.AutoEllipsis = true;
			m_File_Label.MaximumSize = new Size(300, 0);
			// 
			// m_Blueprint_FlowLayoutPanel
			// 
			m_Blueprint_FlowLayoutPanel.Controls.Add(m_Blueprint_RadioButton);
			m_Blueprint_FlowLayoutPanel.Controls.Add(m_Width_NumericUpDown);
			m_Blueprint_FlowLayoutPanel.Controls.Add(m_By_Label);
			m_Blueprint_FlowLayoutPanel.Controls.Add(m_Height_NumericUpDown);
			m_Blueprint_FlowLayoutPanel.Controls.Add(m_Units_ComboBox);
			m_By_Label.Margin = new Padding(3, 6, 3, 3);
			m_Units_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_Units_ComboBox.Enabled = false;
			m_Units_ComboBox.Width = 90;
			m_Units_ComboBox.SelectedIndexChanged += new EventHandler(Units_ComboBox_SelectedIndexChanged);
			// 
			// m_Preset_ComboBox
			// 
			m_Preset_ComboBox.Anchor = AnchorStyles.Left;
			m_Preset_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_Preset_ComboBox.Items.AddRange(new object[] {
				"Closed office space or apartment",
				"Office with privacy walls",
				"Large open indoor area",
				"Outdoor restrained urban area",
				"Outdoor area with medium housing density",
				"Large open outdoor area"});
			m_Preset_ComboBox.Width = 300;
			// 
			// m_Map_OpenFileDialog
			// 
			m_Map_OpenFileDialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff|" + Lang.GLOB_ALL_FILES_FILTER + "|*.*";
			// 
			// ZoneCreationPageControl
			// 
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(m_InnerLayout_TableLayoutPanel);
			Name = "ZoneCreationPageControl";
			Size = new Size(638, 474);
			m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
			m_InnerLayout_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
