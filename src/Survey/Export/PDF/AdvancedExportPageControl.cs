/*
 * Builds a page that gathers report details for a PDF export: seven text fields and an optional
 * logo image, plus Cancel, Options and Export buttons that only raise events for the host to act
 * on. The ReportInformation property is the exchange point: its getter reads the current fields
 * and logo, and its setter fills them. The logo box starts with browse placeholder images from
 * InitializeComponent. The constructor saves these in m_InitialLogoImageSet, so clearing the logo
 * (by right-click, a failed load, or a null Logo) can put them back. Left-clicking the box opens a
 * file dialog and shows the chosen image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Controls;
using NetSpot.Core.Diagnostics;
using NetSpot.Visual.Controls;
using NetSpot.Localization;
using NetSpot.Properties;


namespace NetSpot.Survey.Export.PDF
{
	public class AdvancedExportPageControl : UserControl
	{
		/// <summary>
		/// Filled once by the constructor with the box's placeholder variants, then used to restore
		/// the placeholder whenever the logo is cleared.
		/// </summary>
		private ImageSet m_InitialLogoImageSet = new ImageSet();
		/// <summary>
		/// Image returned as Logo by the getter; null means no logo is chosen. It is the same Image
		/// object shown in the box.
		/// </summary>
		private Image m_Logo = null;

		private IContainer components = null;
		private TableLayoutPanel InnerLayout;
		private TableLayoutPanel BottomLayout;
		private FlowLayoutPanel BottomLeftLayout;
		private FlowLayoutPanel BottomRightLayout;
		private NetSpot.Controls.Button CancelButton;
		private NetSpot.Controls.Button ExportButton;
		private NetSpot.Controls.Button OptionsButton;
		private TableLayoutPanel TopLayout;
		private TableLayoutPanel TopLeftLayout;
		private TableLayoutPanel TopRightLayout;
		private NetSpot.Controls.Label NameLabel;
		private NetSpot.Controls.TextBox NameTextBox;
		private NetSpot.Controls.TextBox DescriptionTextBox;
		private NetSpot.Controls.TextBox DateTextBox;
		private NetSpot.Controls.TextBox LocationTextBox;
		private NetSpot.Controls.Label DateLabel;
		private NetSpot.Controls.Label LocationLabel;
		private NetSpot.Controls.Label DescriptionLabel;
		private NetSpot.Controls.Label CompanyLabel;
		private NetSpot.Controls.Label CustomerLabel;
		private NetSpot.Controls.Label SurveyorLabel;
		private NetSpot.Controls.Label LogoLabel;
		private NetSpot.Controls.TextBox CompanyTextBox;
		private NetSpot.Controls.TextBox CustomerTextBox;
		private NetSpot.Controls.TextBox SurveyorTextBox;
		private OpenFileDialog m_Logo_OpenFileDialog;
		private ImageBox m_Logo_ImageBox;

		/// <summary>
		/// The getter builds a new ReportInformation on each read from the live control values. The
		/// setter fills the fields and the logo box from the given object.
		/// </summary>
		[Browsable(false)]
		public ReportInformation ReportInformation
		{
			get
			{
				ReportInformation L_RI = new ReportInformation();
				L_RI.Name = NameTextBox.Text;
				L_RI.Description = DescriptionTextBox.Text;
				L_RI.Date = DateTextBox.Text;
				L_RI.Location = LocationTextBox.Text;
				L_RI.Logo = m_Logo;
				L_RI.Company = CompanyTextBox.Text;
				L_RI.Customer = CustomerTextBox.Text;
				L_RI.Surveyor = SurveyorTextBox.Text;
				return L_RI;
			}
			set
			{
				// Null strings become empty text, so a partly filled object clears the fields it
				// leaves unset.
				NameTextBox.Text = ((value.Name != null) ? value.Name : string.Empty);
				DescriptionTextBox.Text = ((value.Description != null) ? value.Description : string.Empty);
				DateTextBox.Text = ((value.Date != null) ? value.Date : string.Empty);
				LocationTextBox.Text = ((value.Location != null) ? value.Location : string.Empty);
				CompanyTextBox.Text = ((value.Company != null) ? value.Company : string.Empty);
				CustomerTextBox.Text = ((value.Customer != null) ? value.Customer : string.Empty);
				SurveyorTextBox.Text = ((value.Surveyor != null) ? value.Surveyor : string.Empty);
				// A null Logo brings back the placeholder unscaled (Fit false). A real image
				// becomes the box's only variant, with Fit true so it is scaled into the box.
				if (value.Logo == null)
				{
					m_Logo = null;
					
					// Clear first; otherwise the placeholder variants would be appended to
					// whatever the box showed before.
					m_Logo_ImageBox.Image.Variants.Clear();
					m_Logo_ImageBox.Image.Variants.AddRange(m_InitialLogoImageSet.Variants);

					m_Logo_ImageBox.Fit = false;
					m_Logo_ImageBox.Invalidate();
				}
				else
				{
					m_Logo = value.Logo;
					
					ImageVariant L_LogoImageVariant = new ImageVariant();
					L_LogoImageVariant.Image = value.Logo;
					m_Logo_ImageBox.Image.Variants.Clear();
					m_Logo_ImageBox.Image.Variants.Add(L_LogoImageVariant);

					m_Logo_ImageBox.Fit = true;
					m_Logo_ImageBox.Invalidate();
				} // if
			}
		}

		/// <summary>
		/// The three events carry no data. The host reads ReportInformation itself when Export or
		/// Options is requested.
		/// </summary>
		[Browsable(false)]
		public event EventHandler Canceled;
		[Browsable(false)]
		public event EventHandler OptionsRequested;
		[Browsable(false)]
		public event EventHandler ExportRequested;

		/// <summary>
		/// Raises the event only if someone has subscribed; with no handlers the click does
		/// nothing.
		/// </summary>
		protected virtual void OnCanceled(EventArgs e)
		{
			if(Canceled != null) Canceled(this, e);
		}
		protected virtual void OnOptionsRequested(EventArgs e)
		{
			if (OptionsRequested != null) OptionsRequested(this, e);
		}
		protected virtual void OnExportRequested(EventArgs e)
		{
			if (ExportRequested != null) ExportRequested(this, e);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			OnCanceled(EventArgs.Empty);
		}

		private void OptionsButton_Click(object sender, EventArgs e)
		{
			OnOptionsRequested(EventArgs.Empty);
		}

		private void ExportButton_Click(object sender, EventArgs e)
		{
			OnExportRequested(EventArgs.Empty);
		}

		/// <summary>
		/// Left click picks a logo through the dialog; right click removes it. Other buttons are
		/// ignored, and cancelling the dialog leaves the current logo unchanged.
		/// </summary>
		private void Logo_ImageBox_MouseClick(object sender, MouseEventArgs args)
		{
			if (args.Button == MouseButtons.Left)
			{
				if (m_Logo_OpenFileDialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						
						// Image.FromFile throws for missing files or formats it cannot decode,
						// which the catch below handles.
						Image L_Image = Image.FromFile(m_Logo_OpenFileDialog.FileName);

						m_Logo = L_Image;

						ImageVariant L_LogoImageVariant = new ImageVariant();
						L_LogoImageVariant.Image = L_Image;
						m_Logo_ImageBox.Image.Variants.Clear();
						m_Logo_ImageBox.Image.Variants.Add(L_LogoImageVariant);

						m_Logo_ImageBox.Fit = true;
						m_Logo_ImageBox.Invalidate();
					}
					catch (Exception exc)
					{
						
						// A failed load clears any earlier logo as well, so the box and m_Logo
						// stay in agreement.
						m_Logo = null;

						m_Logo_ImageBox.Image.Variants.Clear();
						m_Logo_ImageBox.Image.Variants.AddRange(m_InitialLogoImageSet.Variants);

						m_Logo_ImageBox.Fit = false;
						m_Logo_ImageBox.Invalidate();

						// Logs the exception, then shows an error box owned by the parent form.
						Program.Debugger.Log(ImportanceType.Warning, exc, "Unable to open image for PDF-logo.");
						MsgBox.Show(this.ParentForm, MsgBox.IconType.Error, Lang.SRV_MB_CAPT_FILE_NOT_SUPPORTED, Lang.SRV_MB_FILE_NOT_SUPPORTED, MsgBox.Buttons.Ok);
					} // try-catch
				} // if
			}
			else
				if (args.Button == MouseButtons.Right)
				{
					// Right click clears the logo without asking, the same reset as a null Logo in
					// the setter.
					m_Logo = null;

					m_Logo_ImageBox.Image.Variants.Clear();
					m_Logo_ImageBox.Image.Variants.AddRange(m_InitialLogoImageSet.Variants);

					m_Logo_ImageBox.Fit = false;
					m_Logo_ImageBox.Invalidate();
				} // if
		}

		public AdvancedExportPageControl()
		{
			InitializeComponent();

			// Must run after InitializeComponent, since that is where the box gets its four
			// placeholder variants.
			m_InitialLogoImageSet.Variants.AddRange(m_Logo_ImageBox.Image.Variants);

			// Localized strings replace the placeholder texts that InitializeComponent set.
			NameLabel.Text = Lang.SRV_EXP_PROJECT_NAME;
			DescriptionLabel.Text = Lang.SRV_EXP_PROJECT_DESCRIPTION;
			DateLabel.Text = Lang.SRV_EXP_DATE;
			LocationLabel.Text = Lang.SRV_EXP_LOCATION;
			LogoLabel.Text = Lang.SRV_EXP_COMPANY_LOGO;
			CompanyLabel.Text = Lang.SRV_EXP_COMPANY_NAME;
			CustomerLabel.Text = Lang.SRV_EXP_CUSTOMER_NAME;
			SurveyorLabel.Text = Lang.SRV_EXP_SURVEYOR_NAME;
			CancelButton.Text = Lang.SRV_EXP_BTN_CANCEL;
			OptionsButton.Text = Lang.SRV_EXP_BTN_OPTIONS;
			ExportButton.Text = Lang.SRV_EXP_BTN_ADVANCED_DEFAULT_EXPORT;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gives every button the same look: a grey base with blue tints for focus, hover and
		/// mouse-down, plus auto-size and padding.
		/// </summary>
		private static void ApplyButtonStyle(NetSpot.Controls.Button button)
		{
			button.AutoSize = true;
			button.BackColor = Color.FromArgb(235, 235, 235);
			button.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			button.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			button.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			button.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			button.BorderColor = Color.FromArgb(230, 230, 230);
			button.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			button.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			button.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			button.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			button.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			button.CausesValidation = false;
			button.Font = new Font("Segoe UI", 9F);
			button.ForeColor = Color.Black;
			button.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			button.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			button.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			button.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			button.ImeMode = ImeMode.NoControl;
			button.Margin = new Padding(5);
			button.Menu = null;
			button.Padding = new Padding(8, 3, 8, 2);
			button.Picture = null;
			button.PictureTextSpace = 2;
		}

		/// <summary>
		/// Docks the text box to fill its table cell. The 15-pixel bottom margin separates it from
		/// the next label. maxLength caps input, for example 128 characters for the description and
		/// 32 for the name.
		/// </summary>
		private static void ApplyTextBoxStyle(NetSpot.Controls.TextBox textBox, string name, Point location, Size size, int maxLength, int tabIndex)
		{
			textBox.CausesValidation = false;
			textBox.Dock = DockStyle.Fill;
			textBox.Location = location;
			textBox.Margin = new Padding(5, 2, 5, 15);
			textBox.MaxLength = maxLength;
			textBox.Name = name;
			textBox.Size = size;
			textBox.TabIndex = tabIndex;
		}

		/// <summary>
		/// Shared label setup. Each label is auto-sized and docked into its row above the matching
		/// text box or logo box.
		/// </summary>
		private static void ApplyLabelStyle(NetSpot.Controls.Label label, string name, Point location, int tabIndex, string text)
		{
			label.AutoSize = true;
			label.BackgroundPicture = null;
			label.CausesValidation = false;
			label.Dock = DockStyle.Fill;
			label.ImeMode = ImeMode.NoControl;
			label.Location = location;
			label.Margin = new Padding(5, 2, 5, 2);
			label.Name = name;
			label.Size = new Size(320, 15);
			label.TabIndex = tabIndex;
			label.Text = text;
		}

		/// <summary>
		/// InnerLayout puts a two-column TopLayout above an auto-sized button bar. The left column
		/// holds Name, Description, Date and Location; Description's row takes the spare height.
		/// The right column holds the logo box, which takes the spare height, then Company,
		/// Customer and Surveyor. The bottom-right flow runs right to left, so Export ends up
		/// rightmost with Options to its left. Layout stays suspended until everything is added,
		/// then resumes once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			ImageVariant browseVariant100 = new ImageVariant();
			ImageVariant browseVariant125 = new ImageVariant();
			ImageVariant browseVariant150 = new ImageVariant();
			ImageVariant browseVariant200 = new ImageVariant();
			this.InnerLayout = new TableLayoutPanel();
			this.BottomLayout = new TableLayoutPanel();
			this.BottomLeftLayout = new FlowLayoutPanel();
			this.BottomRightLayout = new FlowLayoutPanel();
			this.TopLayout = new TableLayoutPanel();
			this.TopLeftLayout = new TableLayoutPanel();
			this.TopRightLayout = new TableLayoutPanel();
			this.m_Logo_OpenFileDialog = new OpenFileDialog();
			this.CancelButton = new NetSpot.Controls.Button();
			this.ExportButton = new NetSpot.Controls.Button();
			this.OptionsButton = new NetSpot.Controls.Button();
			this.DescriptionTextBox = new NetSpot.Controls.TextBox();
			this.DateTextBox = new NetSpot.Controls.TextBox();
			this.LocationTextBox = new NetSpot.Controls.TextBox();
			this.DateLabel = new NetSpot.Controls.Label();
			this.LocationLabel = new NetSpot.Controls.Label();
			this.DescriptionLabel = new NetSpot.Controls.Label();
			this.NameLabel = new NetSpot.Controls.Label();
			this.NameTextBox = new NetSpot.Controls.TextBox();
			this.CompanyTextBox = new NetSpot.Controls.TextBox();
			this.CustomerTextBox = new NetSpot.Controls.TextBox();
			this.SurveyorTextBox = new NetSpot.Controls.TextBox();
			this.CompanyLabel = new NetSpot.Controls.Label();
			this.CustomerLabel = new NetSpot.Controls.Label();
			this.SurveyorLabel = new NetSpot.Controls.Label();
			this.LogoLabel = new NetSpot.Controls.Label();
			this.m_Logo_ImageBox = new ImageBox();
			this.InnerLayout.SuspendLayout();
			this.BottomLayout.SuspendLayout();
			this.BottomLeftLayout.SuspendLayout();
			this.BottomRightLayout.SuspendLayout();
			this.TopLayout.SuspendLayout();
			this.TopLeftLayout.SuspendLayout();
			this.TopRightLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// InnerLayout
			// 
			this.InnerLayout.CausesValidation = false;
			this.InnerLayout.ColumnCount = 1;
			this.InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.InnerLayout.Controls.Add(this.BottomLayout, 0, 1);
			this.InnerLayout.Controls.Add(this.TopLayout, 0, 0);
			this.InnerLayout.Dock = DockStyle.Fill;
			this.InnerLayout.Location = new Point(0, 0);
			this.InnerLayout.Margin = new Padding(0);
			this.InnerLayout.Name = "InnerLayout";
			this.InnerLayout.RowCount = 2;
			this.InnerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.InnerLayout.RowStyles.Add(new RowStyle());
			this.InnerLayout.Size = new Size(680, 430);
			this.InnerLayout.TabIndex = 0;
			// 
			// BottomLayout
			// 
			this.BottomLayout.AutoSize = true;
			this.BottomLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BottomLayout.CausesValidation = false;
			this.BottomLayout.ColumnCount = 2;
			this.BottomLayout.ColumnStyles.Add(new ColumnStyle());
			this.BottomLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.BottomLayout.Controls.Add(this.BottomLeftLayout, 0, 0);
			this.BottomLayout.Controls.Add(this.BottomRightLayout, 1, 0);
			this.BottomLayout.Dock = DockStyle.Fill;
			this.BottomLayout.Location = new Point(0, 380);
			this.BottomLayout.Margin = new Padding(0);
			this.BottomLayout.Name = "BottomLayout";
			this.BottomLayout.RowCount = 1;
			this.BottomLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.BottomLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
			this.BottomLayout.Size = new Size(680, 50);
			this.BottomLayout.TabIndex = 0;
			// 
			// BottomLeftLayout
			// 
			this.BottomLeftLayout.AutoSize = true;
			this.BottomLeftLayout.CausesValidation = false;
			this.BottomLeftLayout.Controls.Add(this.CancelButton);
			this.BottomLeftLayout.Dock = DockStyle.Fill;
			this.BottomLeftLayout.Location = new Point(5, 5);
			this.BottomLeftLayout.Margin = new Padding(5);
			this.BottomLeftLayout.Name = "BottomLeftLayout";
			this.BottomLeftLayout.Size = new Size(100, 40);
			this.BottomLeftLayout.TabIndex = 1;
			this.BottomLeftLayout.WrapContents = false;
			// 
			// BottomRightLayout
			// 
			this.BottomRightLayout.AutoSize = true;
			this.BottomRightLayout.CausesValidation = false;
			this.BottomRightLayout.Controls.Add(this.ExportButton);
			this.BottomRightLayout.Controls.Add(this.OptionsButton);
			this.BottomRightLayout.Dock = DockStyle.Fill;
			this.BottomRightLayout.FlowDirection = FlowDirection.RightToLeft;
			this.BottomRightLayout.Location = new Point(115, 5);
			this.BottomRightLayout.Margin = new Padding(5);
			this.BottomRightLayout.Name = "BottomRightLayout";
			this.BottomRightLayout.Size = new Size(560, 40);
			this.BottomRightLayout.TabIndex = 0;
			this.BottomRightLayout.WrapContents = false;
			// 
			// TopLayout
			// 
			this.TopLayout.CausesValidation = false;
			this.TopLayout.ColumnCount = 2;
			this.TopLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.TopLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.TopLayout.Controls.Add(this.TopLeftLayout, 0, 0);
			this.TopLayout.Controls.Add(this.TopRightLayout, 1, 0);
			this.TopLayout.Dock = DockStyle.Fill;
			this.TopLayout.Location = new Point(0, 0);
			this.TopLayout.Margin = new Padding(0);
			this.TopLayout.Name = "TopLayout";
			this.TopLayout.RowCount = 1;
			this.TopLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.TopLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 380F));
			this.TopLayout.Size = new Size(680, 380);
			this.TopLayout.TabIndex = 1;
			// 
			// TopLeftLayout
			// 
			this.TopLeftLayout.CausesValidation = false;
			this.TopLeftLayout.ColumnCount = 1;
			this.TopLeftLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.TopLeftLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.TopLeftLayout.Controls.Add(this.DescriptionTextBox, 0, 3);
			this.TopLeftLayout.Controls.Add(this.DateTextBox, 0, 5);
			this.TopLeftLayout.Controls.Add(this.LocationTextBox, 0, 7);
			this.TopLeftLayout.Controls.Add(this.DateLabel, 0, 4);
			this.TopLeftLayout.Controls.Add(this.LocationLabel, 0, 6);
			this.TopLeftLayout.Controls.Add(this.DescriptionLabel, 0, 2);
			this.TopLeftLayout.Controls.Add(this.NameLabel, 0, 0);
			this.TopLeftLayout.Controls.Add(this.NameTextBox, 0, 1);
			this.TopLeftLayout.Dock = DockStyle.Fill;
			this.TopLeftLayout.Location = new Point(5, 5);
			this.TopLeftLayout.Margin = new Padding(5);
			this.TopLeftLayout.Name = "TopLeftLayout";
			this.TopLeftLayout.RowCount = 8;
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.RowStyles.Add(new RowStyle());
			this.TopLeftLayout.Size = new Size(330, 370);
			this.TopLeftLayout.TabIndex = 0;
			// 
			// TopRightLayout
			// 
			this.TopRightLayout.CausesValidation = false;
			this.TopRightLayout.ColumnCount = 1;
			this.TopRightLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.TopRightLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.TopRightLayout.Controls.Add(this.CompanyTextBox, 0, 3);
			this.TopRightLayout.Controls.Add(this.CustomerTextBox, 0, 5);
			this.TopRightLayout.Controls.Add(this.SurveyorTextBox, 0, 7);
			this.TopRightLayout.Controls.Add(this.CompanyLabel, 0, 2);
			this.TopRightLayout.Controls.Add(this.CustomerLabel, 0, 4);
			this.TopRightLayout.Controls.Add(this.SurveyorLabel, 0, 6);
			this.TopRightLayout.Controls.Add(this.LogoLabel, 0, 0);
			this.TopRightLayout.Controls.Add(this.m_Logo_ImageBox, 0, 1);
			this.TopRightLayout.Dock = DockStyle.Fill;
			this.TopRightLayout.Location = new Point(345, 5);
			this.TopRightLayout.Margin = new Padding(5);
			this.TopRightLayout.Name = "TopRightLayout";
			this.TopRightLayout.RowCount = 8;
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle());
			this.TopRightLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.TopRightLayout.Size = new Size(330, 370);
			this.TopRightLayout.TabIndex = 0;
			// 
			// m_Logo_OpenFileDialog
			// 
			this.m_Logo_OpenFileDialog.Filter = "Images|*.png;*.jpg;*.bmp|All files|*.*";
			this.m_Logo_OpenFileDialog.RestoreDirectory = true;
			this.m_Logo_OpenFileDialog.SupportMultiDottedExtensions = true;
			this.m_Logo_OpenFileDialog.Title = "Select image";
			// 
			// CancelButton
			// 
			ApplyButtonStyle(this.CancelButton);
			this.CancelButton.Location = new Point(5, 5);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new Size(90, 30);
			this.CancelButton.TabIndex = 0;
			this.CancelButton.Text = "_CANCEL_";
			this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
			// 
			// ExportButton
			// 
			ApplyButtonStyle(this.ExportButton);
			this.ExportButton.Location = new Point(375, 5);
			this.ExportButton.Name = "ExportButton";
			this.ExportButton.Size = new Size(180, 30);
			this.ExportButton.TabIndex = 0;
			this.ExportButton.Text = "_EXPORT_DEFAULT_REPORT_";
			this.ExportButton.Click += new EventHandler(this.ExportButton_Click);
			// 
			// OptionsButton
			// 
			ApplyButtonStyle(this.OptionsButton);
			this.OptionsButton.Location = new Point(251, 5);
			this.OptionsButton.Name = "OptionsButton";
			this.OptionsButton.Size = new Size(114, 30);
			this.OptionsButton.TabIndex = 1;
			this.OptionsButton.Text = "_EDIT_OPTIONS_";
			this.OptionsButton.Click += new EventHandler(this.OptionsButton_Click);
			// 
			// DescriptionTextBox
			// 
			ApplyTextBoxStyle(this.DescriptionTextBox, "DescriptionTextBox", new Point(5, 80), new Size(320, 157), 128, 3);
			this.DescriptionTextBox.Multiline = true;
			// 
			// DateTextBox, LocationTextBox, NameTextBox
			// 
			ApplyTextBoxStyle(this.DateTextBox, "DateTextBox", new Point(5, 273), new Size(320, 23), 32, 5);
			ApplyTextBoxStyle(this.LocationTextBox, "LocationTextBox", new Point(5, 332), new Size(320, 23), 64, 7);
			// 
			// Left column labels
			// 
			ApplyLabelStyle(this.DateLabel, "DateLabel", new Point(5, 254), 4, "_DATE_");
			ApplyLabelStyle(this.LocationLabel, "LocationLabel", new Point(5, 313), 6, "_LOCATION_");
			ApplyLabelStyle(this.DescriptionLabel, "DescriptionLabel", new Point(5, 61), 2, "_DESCRIPTION_");
			ApplyLabelStyle(this.NameLabel, "NameLabel", new Point(5, 2), 0, "_NAME_");
			ApplyTextBoxStyle(this.NameTextBox, "NameTextBox", new Point(5, 21), new Size(320, 23), 32, 1);
			// 
			// Right column text boxes
			// 
			ApplyTextBoxStyle(this.CompanyTextBox, "CompanyTextBox", new Point(5, 214), new Size(320, 23), 32, 2);
			ApplyTextBoxStyle(this.CustomerTextBox, "CustomerTextBox", new Point(5, 273), new Size(320, 23), 32, 4);
			ApplyTextBoxStyle(this.SurveyorTextBox, "SurveyorTextBox", new Point(5, 332), new Size(320, 23), 32, 6);
			// 
			// Right column labels
			// 
			ApplyLabelStyle(this.CompanyLabel, "CompanyLabel", new Point(5, 195), 1, "_COMPANY_");
			ApplyLabelStyle(this.CustomerLabel, "CustomerLabel", new Point(5, 254), 3, "_CUSTOMER_");
			ApplyLabelStyle(this.SurveyorLabel, "SurveyorLabel", new Point(5, 313), 5, "_SURVEYOR_");
			ApplyLabelStyle(this.LogoLabel, "LogoLabel", new Point(5, 2), 0, "_LOGO_");
			// 
			// m_Logo_ImageBox
			// 
			this.m_Logo_ImageBox.BackColor = Color.WhiteSmoke;
			this.m_Logo_ImageBox.Bordered = true;
			this.m_Logo_ImageBox.Dock = DockStyle.Fill;
			this.m_Logo_ImageBox.Fit = false;
			browseVariant100.Image = Resources.SrvEx_Browse_100x50;
			browseVariant125.Image = Resources.SrvEx_Browse_125x63;
			browseVariant125.ScalePreset = ImageScalePreset.ScalePercentage125;
			browseVariant150.Image = Resources.SrvEx_Browse_150x75;
			browseVariant150.ScalePreset = ImageScalePreset.ScalePercentage150;
			browseVariant200.Image = Resources.SrvEx_Browse_200x100;
			browseVariant200.ScalePreset = ImageScalePreset.ScalePercentage200;
			this.m_Logo_ImageBox.Image.Variants.Add(browseVariant100);
			this.m_Logo_ImageBox.Image.Variants.Add(browseVariant125);
			this.m_Logo_ImageBox.Image.Variants.Add(browseVariant150);
			this.m_Logo_ImageBox.Image.Variants.Add(browseVariant200);
			this.m_Logo_ImageBox.Location = new Point(5, 21);
			this.m_Logo_ImageBox.Margin = new Padding(5, 2, 5, 15);
			this.m_Logo_ImageBox.Name = "m_Logo_ImageBox";
			this.m_Logo_ImageBox.Size = new Size(320, 157);
			this.m_Logo_ImageBox.TabIndex = 7;
			this.m_Logo_ImageBox.MouseClick += new MouseEventHandler(this.Logo_ImageBox_MouseClick);
			// 
			// AdvancedExportPageControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.White;
			this.CausesValidation = false;
			this.Controls.Add(this.InnerLayout);
			this.Font = new Font("Segoe UI", 9F);
			this.Margin = new Padding(0);
			this.Name = "AdvancedExportPageControl";
			this.Size = new Size(680, 430);
			this.InnerLayout.ResumeLayout(false);
			this.InnerLayout.PerformLayout();
			this.BottomLayout.ResumeLayout(false);
			this.BottomLayout.PerformLayout();
			this.BottomLeftLayout.ResumeLayout(false);
			this.BottomLeftLayout.PerformLayout();
			this.BottomRightLayout.ResumeLayout(false);
			this.BottomRightLayout.PerformLayout();
			this.TopLayout.ResumeLayout(false);
			this.TopLeftLayout.ResumeLayout(false);
			this.TopLeftLayout.PerformLayout();
			this.TopRightLayout.ResumeLayout(false);
			this.TopRightLayout.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
