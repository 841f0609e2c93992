namespace NetSpot
{
	partial class NetSpotMainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			NetSpot.Controls.Picture picture1 = new NetSpot.Controls.Picture();
			NetSpot.Controls.Picture picture2 = new NetSpot.Controls.Picture();
			NetSpot.Controls.Picture picture3 = new NetSpot.Controls.Picture();
			NetSpot.Controls.Picture picture4 = new NetSpot.Controls.Picture();
			NetSpot.Controls.Picture picture5 = new NetSpot.Controls.Picture();
			NetSpot.Controls.Picture picture6 = new NetSpot.Controls.Picture();
			NetSpot.Controls.Picture picture7 = new NetSpot.Controls.Picture();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetSpot.NetSpotMainForm));
			this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
			this.LeftCommandPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.DiscoverBtn = new NetSpot.Controls.RadioButton();
			this.SurveyBtn = new NetSpot.Controls.RadioButton();
			this.SurveyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Srv_New_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_Open_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_OpenRecent_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_2_MenuSeparator = new NetSpot.Controls.MenuSeparator();
			this.Srv_ClearRecent_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_OpenSample_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_FirstSample_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_SecondSample_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_0_MenuSeparator = new NetSpot.Controls.MenuSeparator();
			this.Srv_Save_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_SaveAs_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_1_MenuSeparator = new NetSpot.Controls.MenuSeparator();
			this.Srv_Project_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_RenameProject_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_ChangeProjectDescription_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_Zone_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_AddZone_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_RenameZone_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_ChangeZoneDescription_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_RemoveZone_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_View_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_ZoomIn_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_ZoomOut_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_FitToView_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_ZoomToMeasurementArea_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_3_Separator = new NetSpot.Controls.MenuSeparator();
			this.Srv_ViewUnits_MenuItem = new NetSpot.Controls.MenuItem();
			this.ViewUnitsMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Srv_Meters_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_Feet_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_Autosave_MenuItem = new NetSpot.Controls.MenuItem();
			this.AutosaveMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Srv_AutosaveOff_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_AutosaveShortInterval_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_AutosaveMediumInterval_MenuItem = new NetSpot.Controls.MenuItem();
			this.Srv_AutosaveLongInterval_MenuItem = new NetSpot.Controls.MenuItem();
			this.WorkPanel = new System.Windows.Forms.Panel();
			this.SurveyView = new NetSpot.SurveyView();
			this.DiscoverView = new NetSpot.Discover.DiscoverView();
			this.RightCommandPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.TopMenuBtn = new NetSpot.Controls.Button();
			this.AboutMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Msc_PreferencesMenuItem = new NetSpot.Controls.MenuItem();
			this.Msc_ActivateMenuItem = new NetSpot.Controls.MenuItem();
			this.Msc_CheckForUpdatesMenuItem = new NetSpot.Controls.MenuItem();
			this.Msc_FeedbackMenuItem = new NetSpot.Controls.MenuItem();
			this.Msc_UserGuideMenuItem = new NetSpot.Controls.MenuItem();
			this.Msc_AboutMenuItem = new NetSpot.Controls.MenuItem();
			this.ActiveScanBtn = new NetSpot.Controls.ToggleButton();
			this.ExportBtn = new NetSpot.Controls.Button();
			this.DiscoverExportFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.ApplicationUpdater = new NetSpot.Update.Checker(this.components);
			this.InnerLayout.SuspendLayout();
			this.LeftCommandPanel.SuspendLayout();
			this.SurveyMenuStrip.SuspendLayout();
			this.ViewUnitsMenuStrip.SuspendLayout();
			this.AutosaveMenuStrip.SuspendLayout();
			this.WorkPanel.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			this.AboutMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// InnerLayout
			// 
			this.InnerLayout.ColumnCount = 2;
			this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.InnerLayout.Controls.Add(this.LeftCommandPanel, 0, 0);
			this.InnerLayout.Controls.Add(this.WorkPanel, 0, 1);
			this.InnerLayout.Controls.Add(this.RightCommandPanel, 1, 0);
			this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InnerLayout.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
			this.InnerLayout.Location = new System.Drawing.Point(0, 0);
			this.InnerLayout.Name = "InnerLayout";
			this.InnerLayout.RowCount = 2;
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.InnerLayout.Size = new System.Drawing.Size(1280, 720);
			this.InnerLayout.TabIndex = 5;
			// 
			// LeftCommandPanel
			// 
			this.LeftCommandPanel.AutoSize = true;
			this.LeftCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LeftCommandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.LeftCommandPanel.Controls.Add(this.DiscoverBtn);
			this.LeftCommandPanel.Controls.Add(this.SurveyBtn);
			this.LeftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LeftCommandPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftCommandPanel.Margin = new System.Windows.Forms.Padding(0);
			this.LeftCommandPanel.Name = "LeftCommandPanel";
			this.LeftCommandPanel.Size = new System.Drawing.Size(254, 46);
			this.LeftCommandPanel.TabIndex = 7;
			this.LeftCommandPanel.WrapContents = false;
			// 
			// DiscoverBtn
			// 
			this.DiscoverBtn.AutoSize = true;
			this.DiscoverBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.DiscoverBtn.BackColorOnDisabled = System.Drawing.Color.Transparent;
			this.DiscoverBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
			this.DiscoverBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.DiscoverBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.DiscoverBtn.BackColorOnToggled = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(195)))), ((int)(((byte)(217)))));
			this.DiscoverBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.DiscoverBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
			this.DiscoverBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
			this.DiscoverBtn.BorderColorOnFocusCues = System.Drawing.Color.Transparent;
			this.DiscoverBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.DiscoverBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.DiscoverBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(195)))), ((int)(((byte)(217)))));
			this.DiscoverBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.DiscoverBtn.ForeColor = System.Drawing.Color.Black;
			this.DiscoverBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.DiscoverBtn.ForeColorOnFocus = System.Drawing.Color.Black;
			this.DiscoverBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
			this.DiscoverBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
			this.DiscoverBtn.ForeColorOnToggled = System.Drawing.Color.Black;
			this.DiscoverBtn.Location = new System.Drawing.Point(0, 0);
			this.DiscoverBtn.Margin = new System.Windows.Forms.Padding(0);
			this.DiscoverBtn.Menu = null;
			this.DiscoverBtn.MinimumSize = new System.Drawing.Size(125, 44);
			this.DiscoverBtn.Name = "DiscoverBtn";
			this.DiscoverBtn.Padding = new System.Windows.Forms.Padding(10, 3, 2, 2);
			picture1.Image_192 = global::NetSpot.Properties.Resources.Btn_Discover_64x64;
			picture1.Image_96 = global::NetSpot.Properties.Resources.Btn_Discover_32x32;
			this.DiscoverBtn.Picture = picture1;
			this.DiscoverBtn.PictureTextSpace = 4;
			this.DiscoverBtn.Size = new System.Drawing.Size(129, 46);
			this.DiscoverBtn.TabIndex = 1;
			this.DiscoverBtn.Text = "DISCOVER";
			this.DiscoverBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DiscoverBtn.Toggled = false;
			this.DiscoverBtn.ToggledPicture = null;
			this.DiscoverBtn.ToggledChanging += new System.ComponentModel.CancelEventHandler(this.DiscoverBtn_ToggledChanging);
			this.DiscoverBtn.ToggledChanged += new System.EventHandler(this.DiscoverBtn_ToggledChanged);
			// 
			// SurveyBtn
			// 
			this.SurveyBtn.AutoSize = true;
			this.SurveyBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.SurveyBtn.BackColorOnDisabled = System.Drawing.Color.Transparent;
			this.SurveyBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
			this.SurveyBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.SurveyBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.SurveyBtn.BackColorOnToggled = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(195)))), ((int)(((byte)(217)))));
			this.SurveyBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.SurveyBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
			this.SurveyBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
			this.SurveyBtn.BorderColorOnFocusCues = System.Drawing.Color.Transparent;
			this.SurveyBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.SurveyBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.SurveyBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(195)))), ((int)(((byte)(217)))));
			this.SurveyBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.SurveyBtn.ForeColor = System.Drawing.Color.Black;
			this.SurveyBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.SurveyBtn.ForeColorOnFocus = System.Drawing.Color.Black;
			this.SurveyBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
			this.SurveyBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
			this.SurveyBtn.ForeColorOnToggled = System.Drawing.Color.Black;
			this.SurveyBtn.Location = new System.Drawing.Point(129, 0);
			this.SurveyBtn.Margin = new System.Windows.Forms.Padding(0);
			this.SurveyBtn.Menu = this.SurveyMenuStrip;
			this.SurveyBtn.MinimumSize = new System.Drawing.Size(125, 44);
			this.SurveyBtn.Name = "SurveyBtn";
			this.SurveyBtn.Padding = new System.Windows.Forms.Padding(10, 3, 2, 2);
			picture2.Image_192 = global::NetSpot.Properties.Resources.Btn_Survey_64x64;
			picture2.Image_96 = global::NetSpot.Properties.Resources.Btn_Survey_32x32;
			this.SurveyBtn.Picture = picture2;
			this.SurveyBtn.PictureTextSpace = 4;
			this.SurveyBtn.Size = new System.Drawing.Size(125, 46);
			this.SurveyBtn.TabIndex = 2;
			this.SurveyBtn.Text = "SURVEY";
			this.SurveyBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SurveyBtn.Toggled = false;
			this.SurveyBtn.ToggledPicture = null;
			this.SurveyBtn.ToggledChanging += new System.ComponentModel.CancelEventHandler(this.SurveyBtn_ToggledChanging);
			this.SurveyBtn.ToggledChanged += new System.EventHandler(this.SurveyBtn_ToggledChanged);
			// 
			// SurveyMenuStrip
			// 
			this.SurveyMenuStrip.BackColor = System.Drawing.Color.White;
			this.SurveyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_New_MenuItem,
            this.Srv_Open_MenuItem,
            this.Srv_OpenRecent_MenuItem,
            this.Srv_OpenSample_MenuItem,
            this.Srv_0_MenuSeparator,
            this.Srv_Save_MenuItem,
            this.Srv_SaveAs_MenuItem,
            this.Srv_1_MenuSeparator,
            this.Srv_Project_MenuItem,
            this.Srv_Zone_MenuItem,
            this.Srv_View_MenuItem,
            this.Srv_Autosave_MenuItem});
			this.SurveyMenuStrip.Name = "SurveyMenuStrip";
			this.SurveyMenuStrip.ShowImageMargin = false;
			this.SurveyMenuStrip.Size = new System.Drawing.Size(169, 230);
			this.SurveyMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.SurveyMenuStrip_Opening);
			// 
			// Srv_New_MenuItem
			// 
			this.Srv_New_MenuItem.Name = "Srv_New_MenuItem";
			this.Srv_New_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_New_MenuItem.Picture = picture3;
			this.Srv_New_MenuItem.ShortcutKeyDisplayString = "Ctrl+N";
			this.Srv_New_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.Srv_New_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_New_MenuItem.Text = "New";
			this.Srv_New_MenuItem.Click += new System.EventHandler(this.Srv_New_MenuItem_Click);
			// 
			// Srv_Open_MenuItem
			// 
			this.Srv_Open_MenuItem.Name = "Srv_Open_MenuItem";
			this.Srv_Open_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Open_MenuItem.ShortcutKeyDisplayString = "Ctrl+O";
			this.Srv_Open_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.Srv_Open_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_Open_MenuItem.Text = "Open...";
			this.Srv_Open_MenuItem.Click += new System.EventHandler(this.Srv_Open_MenuItem_Click);
			// 
			// Srv_OpenRecent_MenuItem
			// 
			this.Srv_OpenRecent_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_2_MenuSeparator,
            this.Srv_ClearRecent_MenuItem});
			this.Srv_OpenRecent_MenuItem.Name = "Srv_OpenRecent_MenuItem";
			this.Srv_OpenRecent_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_OpenRecent_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_OpenRecent_MenuItem.Text = "Open recent";
			// 
			// Srv_2_MenuSeparator
			// 
			this.Srv_2_MenuSeparator.BackColor = System.Drawing.Color.White;
			this.Srv_2_MenuSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.Srv_2_MenuSeparator.Name = "Srv_2_MenuSeparator";
			this.Srv_2_MenuSeparator.Padding = new System.Windows.Forms.Padding(8, 1, 1, 1);
			this.Srv_2_MenuSeparator.Size = new System.Drawing.Size(116, 3);
			// 
			// Srv_ClearRecent_MenuItem
			// 
			this.Srv_ClearRecent_MenuItem.BackColor = System.Drawing.Color.White;
			this.Srv_ClearRecent_MenuItem.Name = "Srv_ClearRecent_MenuItem";
			this.Srv_ClearRecent_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ClearRecent_MenuItem.Size = new System.Drawing.Size(120, 22);
			this.Srv_ClearRecent_MenuItem.Text = "Clear list";
			this.Srv_ClearRecent_MenuItem.Click += new System.EventHandler(this.Srv_ClearRecent_MenuItem_Click);
			// 
			// Srv_OpenSample_MenuItem
			// 
			this.Srv_OpenSample_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_FirstSample_MenuItem,
            this.Srv_SecondSample_MenuItem});
			this.Srv_OpenSample_MenuItem.Name = "Srv_OpenSample_MenuItem";
			this.Srv_OpenSample_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_OpenSample_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_OpenSample_MenuItem.Text = "Open sample";
			// 
			// Srv_FirstSample_MenuItem
			// 
			this.Srv_FirstSample_MenuItem.Name = "Srv_FirstSample_MenuItem";
			this.Srv_FirstSample_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_FirstSample_MenuItem.Size = new System.Drawing.Size(233, 22);
			this.Srv_FirstSample_MenuItem.Text = "Home office and family space";
			this.Srv_FirstSample_MenuItem.Click += new System.EventHandler(this.Srv_FirstSample_MenuItem_Click);
			// 
			// Srv_SecondSample_MenuItem
			// 
			this.Srv_SecondSample_MenuItem.Name = "Srv_SecondSample_MenuItem";
			this.Srv_SecondSample_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_SecondSample_MenuItem.Size = new System.Drawing.Size(233, 22);
			this.Srv_SecondSample_MenuItem.Text = "Single family house";
			this.Srv_SecondSample_MenuItem.Click += new System.EventHandler(this.Srv_SecondSample_MenuItem_Click);
			// 
			// Srv_0_MenuSeparator
			// 
			this.Srv_0_MenuSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.Srv_0_MenuSeparator.Name = "Srv_0_MenuSeparator";
			this.Srv_0_MenuSeparator.Padding = new System.Windows.Forms.Padding(8, 1, 1, 1);
			this.Srv_0_MenuSeparator.Size = new System.Drawing.Size(165, 3);
			// 
			// Srv_Save_MenuItem
			// 
			this.Srv_Save_MenuItem.Name = "Srv_Save_MenuItem";
			this.Srv_Save_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Save_MenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			this.Srv_Save_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.Srv_Save_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_Save_MenuItem.Text = "Save";
			this.Srv_Save_MenuItem.Click += new System.EventHandler(this.Srv_Save_MenuItem_Click);
			// 
			// Srv_SaveAs_MenuItem
			// 
			this.Srv_SaveAs_MenuItem.Name = "Srv_SaveAs_MenuItem";
			this.Srv_SaveAs_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_SaveAs_MenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+S";
			this.Srv_SaveAs_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.Srv_SaveAs_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_SaveAs_MenuItem.Text = "Save as...";
			this.Srv_SaveAs_MenuItem.Click += new System.EventHandler(this.Srv_SaveAs_MenuItem_Click);
			// 
			// Srv_1_MenuSeparator
			// 
			this.Srv_1_MenuSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.Srv_1_MenuSeparator.Name = "Srv_1_MenuSeparator";
			this.Srv_1_MenuSeparator.Padding = new System.Windows.Forms.Padding(8, 1, 1, 1);
			this.Srv_1_MenuSeparator.Size = new System.Drawing.Size(165, 3);
			// 
			// Srv_Project_MenuItem
			// 
			this.Srv_Project_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_RenameProject_MenuItem,
            this.Srv_ChangeProjectDescription_MenuItem});
			this.Srv_Project_MenuItem.Name = "Srv_Project_MenuItem";
			this.Srv_Project_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Project_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_Project_MenuItem.Text = "Project";
			// 
			// Srv_RenameProject_MenuItem
			// 
			this.Srv_RenameProject_MenuItem.Name = "Srv_RenameProject_MenuItem";
			this.Srv_RenameProject_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_RenameProject_MenuItem.Size = new System.Drawing.Size(187, 22);
			this.Srv_RenameProject_MenuItem.Text = "Rename...";
			this.Srv_RenameProject_MenuItem.Click += new System.EventHandler(this.Srv_RenameProject_MenuItem_Click);
			// 
			// Srv_ChangeProjectDescription_MenuItem
			// 
			this.Srv_ChangeProjectDescription_MenuItem.Name = "Srv_ChangeProjectDescription_MenuItem";
			this.Srv_ChangeProjectDescription_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ChangeProjectDescription_MenuItem.Size = new System.Drawing.Size(187, 22);
			this.Srv_ChangeProjectDescription_MenuItem.Text = "Change description...";
			this.Srv_ChangeProjectDescription_MenuItem.Click += new System.EventHandler(this.Srv_ChangeProjectDescription_MenuItem_Click);
			// 
			// Srv_Zone_MenuItem
			// 
			this.Srv_Zone_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_AddZone_MenuItem,
            this.Srv_RenameZone_MenuItem,
            this.Srv_ChangeZoneDescription_MenuItem,
            this.Srv_RemoveZone_MenuItem});
			this.Srv_Zone_MenuItem.Name = "Srv_Zone_MenuItem";
			this.Srv_Zone_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Zone_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_Zone_MenuItem.Text = "Zone";
			// 
			// Srv_AddZone_MenuItem
			// 
			this.Srv_AddZone_MenuItem.Name = "Srv_AddZone_MenuItem";
			this.Srv_AddZone_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_AddZone_MenuItem.Size = new System.Drawing.Size(187, 22);
			this.Srv_AddZone_MenuItem.Text = "Add zone";
			this.Srv_AddZone_MenuItem.Click += new System.EventHandler(this.Srv_AddZone_MenuItem_Click);
			// 
			// Srv_RenameZone_MenuItem
			// 
			this.Srv_RenameZone_MenuItem.Name = "Srv_RenameZone_MenuItem";
			this.Srv_RenameZone_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_RenameZone_MenuItem.Size = new System.Drawing.Size(187, 22);
			this.Srv_RenameZone_MenuItem.Text = "Rename...";
			this.Srv_RenameZone_MenuItem.Click += new System.EventHandler(this.Srv_RenameZone_MenuItem_Click);
			// 
			// Srv_ChangeZoneDescription_MenuItem
			// 
			this.Srv_ChangeZoneDescription_MenuItem.Name = "Srv_ChangeZoneDescription_MenuItem";
			this.Srv_ChangeZoneDescription_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ChangeZoneDescription_MenuItem.Size = new System.Drawing.Size(187, 22);
			this.Srv_ChangeZoneDescription_MenuItem.Text = "Change description...";
			this.Srv_ChangeZoneDescription_MenuItem.Click += new System.EventHandler(this.Srv_ChangeZoneDescription_MenuItem_Click);
			// 
			// Srv_RemoveZone_MenuItem
			// 
			this.Srv_RemoveZone_MenuItem.Name = "Srv_RemoveZone_MenuItem";
			this.Srv_RemoveZone_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_RemoveZone_MenuItem.Size = new System.Drawing.Size(187, 22);
			this.Srv_RemoveZone_MenuItem.Text = "Remove";
			this.Srv_RemoveZone_MenuItem.Click += new System.EventHandler(this.Srv_RemoveZone_MenuItem_Click);
			// 
			// Srv_View_MenuItem
			// 
			this.Srv_View_MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_ZoomIn_MenuItem,
            this.Srv_ZoomOut_MenuItem,
            this.Srv_FitToView_MenuItem,
            this.Srv_ZoomToMeasurementArea_MenuItem,
            this.Srv_3_Separator,
            this.Srv_ViewUnits_MenuItem});
			this.Srv_View_MenuItem.Name = "Srv_View_MenuItem";
			this.Srv_View_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_View_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_View_MenuItem.Text = "View";
			// 
			// Srv_ZoomIn_MenuItem
			// 
			this.Srv_ZoomIn_MenuItem.Name = "Srv_ZoomIn_MenuItem";
			this.Srv_ZoomIn_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ZoomIn_MenuItem.ShortcutKeyDisplayString = "Ctrl++";
			this.Srv_ZoomIn_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control)));
			this.Srv_ZoomIn_MenuItem.Size = new System.Drawing.Size(222, 22);
			this.Srv_ZoomIn_MenuItem.Text = "Zoom in";
			this.Srv_ZoomIn_MenuItem.Click += new System.EventHandler(this.Srv_ZoomIn_MenuItem_Click);
			// 
			// Srv_ZoomOut_MenuItem
			// 
			this.Srv_ZoomOut_MenuItem.Name = "Srv_ZoomOut_MenuItem";
			this.Srv_ZoomOut_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ZoomOut_MenuItem.ShortcutKeyDisplayString = "Ctrl+-";
			this.Srv_ZoomOut_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control)));
			this.Srv_ZoomOut_MenuItem.Size = new System.Drawing.Size(222, 22);
			this.Srv_ZoomOut_MenuItem.Text = "Zoom out";
			this.Srv_ZoomOut_MenuItem.Click += new System.EventHandler(this.Srv_ZoomOut_MenuItem_Click);
			// 
			// Srv_FitToView_MenuItem
			// 
			this.Srv_FitToView_MenuItem.Name = "Srv_FitToView_MenuItem";
			this.Srv_FitToView_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_FitToView_MenuItem.ShortcutKeyDisplayString = "Ctrl+0";
			this.Srv_FitToView_MenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.NumPad0 | System.Windows.Forms.Keys.Control)));
			this.Srv_FitToView_MenuItem.Size = new System.Drawing.Size(222, 22);
			this.Srv_FitToView_MenuItem.Text = "Fit to view";
			this.Srv_FitToView_MenuItem.Click += new System.EventHandler(this.Srv_FitToView_MenuItem_Click);
			// 
			// Srv_ZoomToMeasurementArea_MenuItem
			// 
			this.Srv_ZoomToMeasurementArea_MenuItem.Name = "Srv_ZoomToMeasurementArea_MenuItem";
			this.Srv_ZoomToMeasurementArea_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ZoomToMeasurementArea_MenuItem.Size = new System.Drawing.Size(222, 22);
			this.Srv_ZoomToMeasurementArea_MenuItem.Text = "Zoom to measurement area";
			this.Srv_ZoomToMeasurementArea_MenuItem.Visible = false;
			this.Srv_ZoomToMeasurementArea_MenuItem.Click += new System.EventHandler(this.Srv_ZoomToMeasurementArea_MenuItem_Click);
			// 
			// Srv_3_Separator
			// 
			this.Srv_3_Separator.BackColor = System.Drawing.Color.White;
			this.Srv_3_Separator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.Srv_3_Separator.Name = "Srv_3_Separator";
			this.Srv_3_Separator.Padding = new System.Windows.Forms.Padding(8, 1, 1, 1);
			this.Srv_3_Separator.Size = new System.Drawing.Size(218, 3);
			// 
			// Srv_ViewUnits_MenuItem
			// 
			this.Srv_ViewUnits_MenuItem.DropDown = this.ViewUnitsMenuStrip;
			this.Srv_ViewUnits_MenuItem.Name = "Srv_ViewUnits_MenuItem";
			this.Srv_ViewUnits_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_ViewUnits_MenuItem.Size = new System.Drawing.Size(222, 22);
			this.Srv_ViewUnits_MenuItem.Text = "View units";
			// 
			// ViewUnitsMenuStrip
			// 
			this.ViewUnitsMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_Meters_MenuItem,
            this.Srv_Feet_MenuItem});
			this.ViewUnitsMenuStrip.Name = "ViewUnitsMenuStrip";
			this.ViewUnitsMenuStrip.OwnerItem = this.Srv_ViewUnits_MenuItem;
			this.ViewUnitsMenuStrip.ShowCheckMargin = true;
			this.ViewUnitsMenuStrip.ShowImageMargin = false;
			this.ViewUnitsMenuStrip.Size = new System.Drawing.Size(111, 48);
			this.ViewUnitsMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ViewUnitsMenuStrip_ItemClicked);
			// 
			// Srv_Meters_MenuItem
			// 
			this.Srv_Meters_MenuItem.Checked = true;
			this.Srv_Meters_MenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Srv_Meters_MenuItem.Name = "Srv_Meters_MenuItem";
			this.Srv_Meters_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Meters_MenuItem.Size = new System.Drawing.Size(111, 22);
			this.Srv_Meters_MenuItem.Tag = "0";
			this.Srv_Meters_MenuItem.Text = "Meters";
			// 
			// Srv_Feet_MenuItem
			// 
			this.Srv_Feet_MenuItem.Name = "Srv_Feet_MenuItem";
			this.Srv_Feet_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Feet_MenuItem.Size = new System.Drawing.Size(111, 22);
			this.Srv_Feet_MenuItem.Tag = "1";
			this.Srv_Feet_MenuItem.Text = "Feet";
			// 
			// Srv_Autosave_MenuItem
			// 
			this.Srv_Autosave_MenuItem.DropDown = this.AutosaveMenuStrip;
			this.Srv_Autosave_MenuItem.Name = "Srv_Autosave_MenuItem";
			this.Srv_Autosave_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Srv_Autosave_MenuItem.Size = new System.Drawing.Size(169, 22);
			this.Srv_Autosave_MenuItem.Text = "Autosave";
			// 
			// AutosaveMenuStrip
			// 
			this.AutosaveMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Srv_AutosaveOff_MenuItem,
            this.Srv_AutosaveShortInterval_MenuItem,
            this.Srv_AutosaveMediumInterval_MenuItem,
            this.Srv_AutosaveLongInterval_MenuItem});
			this.AutosaveMenuStrip.Name = "AutosaveMenuStrip";
			this.AutosaveMenuStrip.OwnerItem = this.Srv_Autosave_MenuItem;
			this.AutosaveMenuStrip.ShowCheckMargin = true;
			this.AutosaveMenuStrip.ShowImageMargin = false;
			this.AutosaveMenuStrip.Size = new System.Drawing.Size(164, 92);
			this.AutosaveMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.AutosaveMenuStrip_ItemClicked);
			// 
			// Srv_AutosaveOff_MenuItem
			// 
			this.Srv_AutosaveOff_MenuItem.Checked = true;
			this.Srv_AutosaveOff_MenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Srv_AutosaveOff_MenuItem.Name = "Srv_AutosaveOff_MenuItem";
			this.Srv_AutosaveOff_MenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.Srv_AutosaveOff_MenuItem.Size = new System.Drawing.Size(164, 22);
			this.Srv_AutosaveOff_MenuItem.Tag = "0";
			this.Srv_AutosaveOff_MenuItem.Text = "No";
			// 
			// Srv_AutosaveShortInterval_MenuItem
			// 
			this.Srv_AutosaveShortInterval_MenuItem.Name = "Srv_AutosaveShortInterval_MenuItem";
			this.Srv_AutosaveShortInterval_MenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.Srv_AutosaveShortInterval_MenuItem.Size = new System.Drawing.Size(164, 22);
			this.Srv_AutosaveShortInterval_MenuItem.Tag = "1";
			this.Srv_AutosaveShortInterval_MenuItem.Text = "Every minute";
			// 
			// Srv_AutosaveMediumInterval_MenuItem
			// 
			this.Srv_AutosaveMediumInterval_MenuItem.Name = "Srv_AutosaveMediumInterval_MenuItem";
			this.Srv_AutosaveMediumInterval_MenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.Srv_AutosaveMediumInterval_MenuItem.Size = new System.Drawing.Size(164, 22);
			this.Srv_AutosaveMediumInterval_MenuItem.Tag = "5";
			this.Srv_AutosaveMediumInterval_MenuItem.Text = "Every 5 minutes";
			// 
			// Srv_AutosaveLongInterval_MenuItem
			// 
			this.Srv_AutosaveLongInterval_MenuItem.Name = "Srv_AutosaveLongInterval_MenuItem";
			this.Srv_AutosaveLongInterval_MenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.Srv_AutosaveLongInterval_MenuItem.Size = new System.Drawing.Size(164, 22);
			this.Srv_AutosaveLongInterval_MenuItem.Tag = "30";
			this.Srv_AutosaveLongInterval_MenuItem.Text = "Every 30 minutes";
			// 
			// WorkPanel
			// 
			this.InnerLayout.SetColumnSpan(this.WorkPanel, 2);
			this.WorkPanel.Controls.Add(this.SurveyView);
			this.WorkPanel.Controls.Add(this.DiscoverView);
			this.WorkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WorkPanel.Location = new System.Drawing.Point(0, 46);
			this.WorkPanel.Margin = new System.Windows.Forms.Padding(0);
			this.WorkPanel.Name = "WorkPanel";
			this.WorkPanel.Size = new System.Drawing.Size(1280, 674);
			this.WorkPanel.TabIndex = 5;
			// 
			// SurveyView
			// 
			this.SurveyView.CanExport = false;
			this.SurveyView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SurveyView.Location = new System.Drawing.Point(0, 0);
			this.SurveyView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.SurveyView.Name = "SurveyView";
			this.SurveyView.Size = new System.Drawing.Size(1280, 674);
			this.SurveyView.TabIndex = 3;
			this.SurveyView.ViewMode = NetSpot.SurveyView.Mode.Empty;
			this.SurveyView.Visible = false;
			this.SurveyView.WlanScanner = null;
			// 
			// DiscoverView
			// 
			this.DiscoverView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DiscoverView.BackColor = System.Drawing.SystemColors.Window;
			this.DiscoverView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DiscoverView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DiscoverView.Location = new System.Drawing.Point(0, 0);
			this.DiscoverView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.DiscoverView.Name = "DiscoverView";
			this.DiscoverView.Size = new System.Drawing.Size(1280, 674);
			this.DiscoverView.TabIndex = 2;
			this.DiscoverView.WlanScanner = null;
			// 
			// RightCommandPanel
			// 
			this.RightCommandPanel.AutoSize = true;
			this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RightCommandPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
			this.RightCommandPanel.Controls.Add(this.TopMenuBtn);
			this.RightCommandPanel.Controls.Add(this.ActiveScanBtn);
			this.RightCommandPanel.Controls.Add(this.ExportBtn);
			this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RightCommandPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.RightCommandPanel.Location = new System.Drawing.Point(254, 0);
			this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
			this.RightCommandPanel.Name = "RightCommandPanel";
			this.RightCommandPanel.Size = new System.Drawing.Size(1026, 46);
			this.RightCommandPanel.TabIndex = 6;
			this.RightCommandPanel.WrapContents = false;
			// 
			// TopMenuBtn
			// 
			this.TopMenuBtn.AutoSize = true;
			this.TopMenuBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TopMenuBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.TopMenuBtn.BackColorOnDisabled = System.Drawing.Color.Transparent;
			this.TopMenuBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
			this.TopMenuBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.TopMenuBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.TopMenuBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.TopMenuBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
			this.TopMenuBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
			this.TopMenuBtn.BorderColorOnFocusCues = System.Drawing.Color.Transparent;
			this.TopMenuBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.TopMenuBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.TopMenuBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
			this.TopMenuBtn.ForeColor = System.Drawing.Color.Black;
			this.TopMenuBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.TopMenuBtn.ForeColorOnFocus = System.Drawing.Color.Black;
			this.TopMenuBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
			this.TopMenuBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
			this.TopMenuBtn.IsArrowVisible = false;
			this.TopMenuBtn.IsMenuRtl = true;
			this.TopMenuBtn.IsMenuShowingOnClick = true;
			this.TopMenuBtn.Location = new System.Drawing.Point(995, 10);
			this.TopMenuBtn.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
			this.TopMenuBtn.Menu = this.AboutMenuStrip;
			this.TopMenuBtn.MinimumSize = new System.Drawing.Size(24, 24);
			this.TopMenuBtn.Name = "TopMenuBtn";
			picture4.Image_120 = global::NetSpot.Properties.Resources.Btn_TopOptions_30x30;
			picture4.Image_144 = global::NetSpot.Properties.Resources.Btn_TopOptions_36x36;
			picture4.Image_192 = global::NetSpot.Properties.Resources.Btn_TopOptions_48x48;
			picture4.Image_96 = global::NetSpot.Properties.Resources.Btn_TopOptions_24x24;
			this.TopMenuBtn.Picture = picture4;
			this.TopMenuBtn.PictureTextSpace = 0;
			this.TopMenuBtn.Size = new System.Drawing.Size(26, 26);
			this.TopMenuBtn.TabIndex = 5;
			// 
			// AboutMenuStrip
			// 
			this.AboutMenuStrip.BackColor = System.Drawing.Color.White;
			this.AboutMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Msc_PreferencesMenuItem,
            this.Msc_ActivateMenuItem,
            this.Msc_CheckForUpdatesMenuItem,
            this.Msc_FeedbackMenuItem,
            this.Msc_UserGuideMenuItem,
            this.Msc_AboutMenuItem});
			this.AboutMenuStrip.Name = "AboutMenuStrip";
			this.AboutMenuStrip.ShowImageMargin = false;
			this.AboutMenuStrip.Size = new System.Drawing.Size(155, 136);
			// 
			// Msc_PreferencesMenuItem
			// 
			this.Msc_PreferencesMenuItem.Name = "Msc_PreferencesMenuItem";
			this.Msc_PreferencesMenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Msc_PreferencesMenuItem.Size = new System.Drawing.Size(155, 22);
			this.Msc_PreferencesMenuItem.Text = "Preferences...";
			this.Msc_PreferencesMenuItem.Click += new System.EventHandler(this.Msc_PreferencesMenuItem_Click);
			// 
			// Msc_ActivateMenuItem
			// 
			this.Msc_ActivateMenuItem.Name = "Msc_ActivateMenuItem";
			this.Msc_ActivateMenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Msc_ActivateMenuItem.Size = new System.Drawing.Size(155, 22);
			this.Msc_ActivateMenuItem.Text = "Activate NetSpot...";
			this.Msc_ActivateMenuItem.Click += new System.EventHandler(this.Msc_ActivateMenuItem_Click);
			// 
			// Msc_CheckForUpdatesMenuItem
			// 
			this.Msc_CheckForUpdatesMenuItem.Name = "Msc_CheckForUpdatesMenuItem";
			this.Msc_CheckForUpdatesMenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Msc_CheckForUpdatesMenuItem.Size = new System.Drawing.Size(155, 22);
			this.Msc_CheckForUpdatesMenuItem.Text = "Check for updates...";
			this.Msc_CheckForUpdatesMenuItem.Click += new System.EventHandler(this.Msc_CheckForUpdatesMenuItem_Click);
			// 
			// Msc_FeedbackMenuItem
			// 
			this.Msc_FeedbackMenuItem.Name = "Msc_FeedbackMenuItem";
			this.Msc_FeedbackMenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Msc_FeedbackMenuItem.Size = new System.Drawing.Size(155, 22);
			this.Msc_FeedbackMenuItem.Text = "Ask a question...";
			this.Msc_FeedbackMenuItem.Click += new System.EventHandler(this.Msc_FeedbackMenuItem_Click);
			// 
			// Msc_UserGuideMenuItem
			// 
			this.Msc_UserGuideMenuItem.Name = "Msc_UserGuideMenuItem";
			this.Msc_UserGuideMenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Msc_UserGuideMenuItem.Size = new System.Drawing.Size(155, 22);
			this.Msc_UserGuideMenuItem.Text = "User guide";
			this.Msc_UserGuideMenuItem.Click += new System.EventHandler(this.Msc_UserGuideMenuItem_Click);
			// 
			// Msc_AboutMenuItem
			// 
			this.Msc_AboutMenuItem.Name = "Msc_AboutMenuItem";
			this.Msc_AboutMenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
			this.Msc_AboutMenuItem.Size = new System.Drawing.Size(155, 22);
			this.Msc_AboutMenuItem.Text = "About...";
			this.Msc_AboutMenuItem.Click += new System.EventHandler(this.Msc_AboutMenuItem_Click);
			// 
			// ActiveScanBtn
			// 
			this.ActiveScanBtn.AutoSize = true;
			this.ActiveScanBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.ActiveScanBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.ActiveScanBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
			this.ActiveScanBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ActiveScanBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ActiveScanBtn.BackColorOnToggled = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(195)))), ((int)(((byte)(217)))));
			this.ActiveScanBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.ActiveScanBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
			this.ActiveScanBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
			this.ActiveScanBtn.BorderColorOnFocusCues = System.Drawing.Color.Transparent;
			this.ActiveScanBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ActiveScanBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ActiveScanBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(195)))), ((int)(((byte)(217)))));
			this.ActiveScanBtn.CausesValidation = false;
			this.ActiveScanBtn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ActiveScanBtn.Enabled = false;
			this.ActiveScanBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.ActiveScanBtn.ForeColor = System.Drawing.Color.Black;
			this.ActiveScanBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ActiveScanBtn.ForeColorOnFocus = System.Drawing.Color.Black;
			this.ActiveScanBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
			this.ActiveScanBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
			this.ActiveScanBtn.ForeColorOnToggled = System.Drawing.Color.Black;
			this.ActiveScanBtn.Location = new System.Drawing.Point(842, 0);
			this.ActiveScanBtn.Margin = new System.Windows.Forms.Padding(0);
			this.ActiveScanBtn.Menu = null;
			this.ActiveScanBtn.Name = "ActiveScanBtn";
			this.ActiveScanBtn.Padding = new System.Windows.Forms.Padding(6, 3, 10, 2);
			picture5.Image_120 = global::NetSpot.Properties.Resources.SrvAs_Off_48x30;
			picture5.Image_144 = global::NetSpot.Properties.Resources.SrvAs_Off_57x36;
			picture5.Image_192 = global::NetSpot.Properties.Resources.SrvAs_Off_76x48;
			picture5.Image_96 = global::NetSpot.Properties.Resources.SrvAs_Off_38x24;
			this.ActiveScanBtn.Picture = picture5;
			this.ActiveScanBtn.PictureTextSpace = 2;
			this.ActiveScanBtn.Size = new System.Drawing.Size(148, 46);
			this.ActiveScanBtn.TabIndex = 4;
			this.ActiveScanBtn.Text = "ACTIVE SCAN";
			this.ActiveScanBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ActiveScanBtn.Toggled = false;
			picture6.Image_120 = global::NetSpot.Properties.Resources.SrvAs_On_48x30;
			picture6.Image_144 = global::NetSpot.Properties.Resources.SrvAs_On_57x36;
			picture6.Image_192 = global::NetSpot.Properties.Resources.SrvAs_On_76x48;
			picture6.Image_96 = global::NetSpot.Properties.Resources.SrvAs_On_38x24;
			this.ActiveScanBtn.ToggledPicture = picture6;
			this.ActiveScanBtn.UseMnemonic = false;
			this.ActiveScanBtn.ToggledChanging += new System.ComponentModel.CancelEventHandler(this.ActiveScanBtn_ToggledChanging);
			// 
			// ExportBtn
			// 
			this.ExportBtn.AutoSize = true;
			this.ExportBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.ExportBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.ExportBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
			this.ExportBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ExportBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ExportBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
			this.ExportBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
			this.ExportBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
			this.ExportBtn.BorderColorOnFocusCues = System.Drawing.Color.Transparent;
			this.ExportBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ExportBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(225)))), ((int)(((byte)(236)))));
			this.ExportBtn.Enabled = false;
			this.ExportBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
			this.ExportBtn.ForeColor = System.Drawing.Color.Black;
			this.ExportBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.ExportBtn.ForeColorOnFocus = System.Drawing.Color.Black;
			this.ExportBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
			this.ExportBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
			this.ExportBtn.Location = new System.Drawing.Point(743, 0);
			this.ExportBtn.Margin = new System.Windows.Forms.Padding(0);
			this.ExportBtn.Menu = null;
			this.ExportBtn.MinimumSize = new System.Drawing.Size(0, 44);
			this.ExportBtn.Name = "ExportBtn";
			this.ExportBtn.Padding = new System.Windows.Forms.Padding(6, 3, 10, 2);
			picture7.Image_120 = global::NetSpot.Properties.Resources.Btn_Back_30x30;
			picture7.Image_144 = global::NetSpot.Properties.Resources.Btn_Back_36x36;
			picture7.Image_192 = global::NetSpot.Properties.Resources.Btn_Back_48x48;
			picture7.Image_96 = global::NetSpot.Properties.Resources.Btn_Back_24x24;
			this.ExportBtn.Picture = picture7;
			this.ExportBtn.PictureTextSpace = 2;
			this.ExportBtn.Size = new System.Drawing.Size(99, 46);
			this.ExportBtn.TabIndex = 3;
			this.ExportBtn.Text = "EXPORT";
			this.ExportBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
			// 
			// ApplicationUpdater
			// 
			this.ApplicationUpdater.ParentForm = this;
			this.ApplicationUpdater.IsBusyChanged += new System.EventHandler(this.ApplicationUpdater_IsBusyChanged);
			// 
			// NetSpotMainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1280, 720);
			this.Controls.Add(this.InnerLayout);
			this.DataBindings.Add(new System.Windows.Forms.Binding("FormState", global::NetSpot.Properties.Settings.Default, "MainFormState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.DoubleBuffered = true;
			this.FormState = global::NetSpot.Properties.Settings.Default.MainFormState;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(80, 80);
			this.MinimumSize = new System.Drawing.Size(916, 569);
			this.Name = "NetSpotMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "NetSpot";
			this.InnerLayout.ResumeLayout(false);
			this.InnerLayout.PerformLayout();
			this.LeftCommandPanel.ResumeLayout(false);
			this.LeftCommandPanel.PerformLayout();
			this.SurveyMenuStrip.ResumeLayout(false);
			this.ViewUnitsMenuStrip.ResumeLayout(false);
			this.AutosaveMenuStrip.ResumeLayout(false);
			this.WorkPanel.ResumeLayout(false);
			this.RightCommandPanel.ResumeLayout(false);
			this.RightCommandPanel.PerformLayout();
			this.AboutMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private NetSpot.Discover.DiscoverView DiscoverView;
        public NetSpot.SurveyView SurveyView;
        public NetSpot.Update.Checker ApplicationUpdater;
		private System.Windows.Forms.TableLayoutPanel InnerLayout;
		private System.Windows.Forms.Panel WorkPanel;
		private System.Windows.Forms.FlowLayoutPanel RightCommandPanel;
		private NetSpot.Controls.Button TopMenuBtn;
		private System.Windows.Forms.ContextMenuStrip AboutMenuStrip;
		private NetSpot.Controls.MenuItem Msc_AboutMenuItem;
		private NetSpot.Controls.MenuItem Msc_CheckForUpdatesMenuItem;
		private System.Windows.Forms.FlowLayoutPanel LeftCommandPanel;
		private NetSpot.Controls.RadioButton DiscoverBtn;
		private NetSpot.Controls.RadioButton SurveyBtn;
		private System.Windows.Forms.ContextMenuStrip SurveyMenuStrip;
		private NetSpot.Controls.MenuItem Srv_New_MenuItem;
		private NetSpot.Controls.MenuItem Srv_Open_MenuItem;
		private NetSpot.Controls.MenuItem Srv_Save_MenuItem;
		private NetSpot.Controls.MenuItem Srv_SaveAs_MenuItem;
		private NetSpot.Controls.MenuSeparator Srv_0_MenuSeparator;
		private NetSpot.Controls.MenuItem Srv_OpenRecent_MenuItem;
		private NetSpot.Controls.MenuSeparator Srv_2_MenuSeparator;
		private NetSpot.Controls.MenuItem Srv_ClearRecent_MenuItem;
		private NetSpot.Controls.MenuItem Msc_ActivateMenuItem;
		private NetSpot.Controls.Button ExportBtn;
		private System.Windows.Forms.FolderBrowserDialog DiscoverExportFolderBrowserDialog;
		private NetSpot.Controls.ToggleButton ActiveScanBtn;
		private NetSpot.Controls.MenuItem Msc_FeedbackMenuItem;
		private NetSpot.Controls.MenuItem Msc_UserGuideMenuItem;
		private NetSpot.Controls.MenuItem Srv_Project_MenuItem;
		private NetSpot.Controls.MenuItem Srv_Zone_MenuItem;
		private NetSpot.Controls.MenuSeparator Srv_1_MenuSeparator;
		private NetSpot.Controls.MenuItem Srv_RenameProject_MenuItem;
		private NetSpot.Controls.MenuItem Srv_ChangeProjectDescription_MenuItem;
		private NetSpot.Controls.MenuItem Srv_RenameZone_MenuItem;
		private NetSpot.Controls.MenuItem Srv_ChangeZoneDescription_MenuItem;
		private NetSpot.Controls.MenuItem Srv_RemoveZone_MenuItem;
		private NetSpot.Controls.MenuItem Srv_Autosave_MenuItem;
		private NetSpot.Controls.MenuItem Srv_AutosaveOff_MenuItem;
		private NetSpot.Controls.MenuItem Srv_AutosaveShortInterval_MenuItem;
		private NetSpot.Controls.MenuItem Srv_AutosaveMediumInterval_MenuItem;
		private NetSpot.Controls.MenuItem Srv_AutosaveLongInterval_MenuItem;
		private System.Windows.Forms.ContextMenuStrip AutosaveMenuStrip;
		private NetSpot.Controls.MenuItem Srv_OpenSample_MenuItem;
		private NetSpot.Controls.MenuItem Srv_FirstSample_MenuItem;
		private NetSpot.Controls.MenuItem Srv_SecondSample_MenuItem;
		private NetSpot.Controls.MenuItem Srv_AddZone_MenuItem;
		private NetSpot.Controls.MenuItem Msc_PreferencesMenuItem;
		private NetSpot.Controls.MenuItem Srv_View_MenuItem;
		private NetSpot.Controls.MenuItem Srv_ZoomIn_MenuItem;
		private NetSpot.Controls.MenuItem Srv_ZoomOut_MenuItem;
		private NetSpot.Controls.MenuItem Srv_FitToView_MenuItem;
		private NetSpot.Controls.MenuItem Srv_ZoomToMeasurementArea_MenuItem;
		private NetSpot.Controls.MenuSeparator Srv_3_Separator;
		private NetSpot.Controls.MenuItem Srv_ViewUnits_MenuItem;
		private System.Windows.Forms.ContextMenuStrip ViewUnitsMenuStrip;
		private NetSpot.Controls.MenuItem Srv_Meters_MenuItem;
		private NetSpot.Controls.MenuItem Srv_Feet_MenuItem;
	}
}
