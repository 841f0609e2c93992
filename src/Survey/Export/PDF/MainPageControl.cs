/*
 * A Windows Forms user control that offers four export choices (advanced, quick, heatmap-only and
 * CSV) along with shared options, and reports the user's choice to its host through events. Each
 * parameter property reads the current checkbox states and dialog paths into a new object and
 * writes them back when assigned. The dialogs are exposed so the host can configure and show them,
 * and they are the same instances that the parameter getters read. The button handlers only raise
 * ExportModeSelected with a mode, or Canceled; this control itself opens no dialog and runs no
 * export.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using NetSpot.Localization;

namespace NetSpot.Survey.Export.PDF
{
    public class MainPageControl : UserControl
    {
        #region Public events
        /// <summary>
        /// Raised only from the Cancel button's click handler, with EventArgs.Empty.
        /// </summary>
        [Browsable(false)]
        public event EventHandler Canceled;

        /// <summary>
        /// Raised once per click on any of the four export buttons; the event args carry the
        /// ExportMode matching that button.
        /// </summary>
        [Browsable(false)]
        public event ExportModeEventHandler ExportModeSelected;
        #endregion

        #region Public properties
        [Browsable(false)]
        public CommonExportParameters CommonExportParameters
        {
            // Builds a fresh snapshot on every read, so changing the returned object does not
            // touch the checkboxes unless it is assigned back through the setter.
            get
            {
                return new CommonExportParameters
                {
                    IsMapPartRequested = this.MapPartCheckBox.Checked,
                    IsOpenReportRequested = this.OpenOnSuccessCheckBox.Checked,
                };
            }
            set
            {
                // The value is dereferenced directly, so assigning null throws a
                // NullReferenceException; callers must pass an instance.
                this.MapPartCheckBox.Checked = value.IsMapPartRequested;
                this.OpenOnSuccessCheckBox.Checked = value.IsOpenReportRequested;
            }
        }

        [Browsable(false)]
        public QuickExportParameters QuickExportParameters
        {
            get
            {
                // Returns the dialog's current FileName, which stays empty until the user picks a
                // file or the setter assigns one.
                return new QuickExportParameters
                {
                    FilePath = this.QuickReportFileDialog.FileName
                };
            }
            set
            {
                // A null FilePath is stored as an empty string, so the dialog keeps a non-null
                // file name.
                this.QuickReportFileDialog.FileName = value.FilePath ?? string.Empty;
            }
        }

        [Browsable(false)]
        public OnlyHeatmapExportParameters OnlyHeatmapExportParameters
        {
            get
            {
                // Pairs the heatmap dialog's file name with the legend checkbox, which the
                // designer sets to checked by default.
                return new OnlyHeatmapExportParameters
                {
                    FilePath = this.HeatmapFileDialog.FileName,
                    IsLegendIncluded = this.IncludeLegendCheckBox.Checked
                };
            }
            set
            {
                this.HeatmapFileDialog.FileName = value.FilePath ?? string.Empty;
                this.IncludeLegendCheckBox.Checked = value.IsLegendIncluded;
            }
        }

        [Browsable(false)]
        public CsvExportParameters CsvExportParameters
        {
            get
            {
                // The CSV option yields a directory rather than a file, taken from the folder
                // dialog's SelectedPath.
                return new CsvExportParameters()
                {
                    DirPath = this.CsvReportDirDialog.SelectedPath
                };
            }
            set
            {
                // As with the file paths, a null DirPath is turned into an empty string before it
                // reaches the dialog.
                this.CsvReportDirDialog.SelectedPath = value.DirPath ?? string.Empty;
            }
        }

        /// <summary>
        /// Read-only access to the designer-created dialog. A folder the host selects through it is
        /// what later parameter reads return.
        /// </summary>
        [Browsable(false)]
        public FolderBrowserDialog AdvancedReportDirDialog { get { return this._AdvancedReportDirDialog; } }

        [Browsable(false)]
        public SaveFileDialog QuickReportFileDialog { get { return this._QuickReportFileDialog; } }

        [Browsable(false)]
        public SaveFileDialog HeatmapFileDialog { get { return this._HeatmapFileDialog; } }

        [Browsable(false)]
        public FolderBrowserDialog CsvReportDirDialog { get { return this._CsvReportDirDialog; } }
        #endregion

        #region Constructors and destructor
        public MainPageControl()
        {
            // Must run first, because it creates every control and dialog that the lines below
            // assign localized text to.
            this.InitializeComponent();
            this.NoticeLabel.Text = Lang.SRV_EXP_SELECTION_HINT;
            this.MapPartCheckBox.Text = Lang.SRV_EXP_CB_ONLY_SURVEYED_PART_OF_MAP;
            this.OpenOnSuccessCheckBox.Text = Lang.SRV_EXP_CB_OPEN_AFTER_COMPLETION;

            this.AdvancedExportHeaderLabel.Text = Lang.SRV_EXP_ADVANCED_EXPORT_HEADER;
            this.AdvancedExportDescriptionLabel.Text = Lang.SRV_EXP_ADVANCED_EXPORT_SUBHEADER;
            this.AdvancedExportButton.Text = Lang.SRV_EXP_BTN_ADVANCED_EXPORT;

            this.QuickExportHeaderLabel.Text = Lang.SRV_EXP_QUICK_EXPORT_HEADER;
            this.QuickExportDescriptionLabel.Text = Lang.SRV_EXP_QUICK_EXPORT_SUBHEADER;
            this.QuickExportButton.Text = Lang.SRV_EXP_BTN_QUICK_EXPORT;

            this.OnlyHeatmapExportHeaderLabel.Text = Lang.SRV_EXP_HEATMAP_EXPORT_HEADER;
            this.OnlyHeatmapExportDescriptionLabel.Text = Lang.SRV_EXP_HEATMAP_EXPORT_SUBHEADER;
            this.OnlyHeatmapExportButton.Text = Lang.SRV_EXP_BTN_HEATMAP_EXPORT;
            this.IncludeLegendCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_LEGEND;

            this.CsvExportHeaderLabel.Text = Lang.SRV_EXP_CSV_EXPORT_HEADER;
            this.CsvExportDescriptionLabel.Text = Lang.SRV_EXP_CSV_EXPORT_SUBHEADER;
            this.CsvExportButton.Text = Lang.SRV_EXP_BTN_CSV_EXPORT;

            this.CancelButton.Text = Lang.SRV_EXP_BTN_CANCEL;

            // The advanced export dialog receives only a description here; unlike the CSV dialog,
            // it has no matching parameter property in this control.
            this.AdvancedReportDirDialog.Description = Lang.SRV_EXP_CAPT_DIR_SELECTION;

            this.QuickReportFileDialog.Title = Lang.SRV_EXP_CAPT_PATH_SELECTION;
            // The filter is a sequence of description|pattern pairs. With two localized
            // descriptions it gives four |-separated parts: the first description, *.pdf, the
            // second description, *.*. This makes the PDF entry the first choice in the list.
            this.QuickReportFileDialog.Filter = string.Format("{0}|*.pdf|{1}|*.*", Lang.GLOB_PDF_FILE_FILTER, Lang.GLOB_ALL_FILES_FILTER);
            // Because AddExtension is true by default, a name typed without an extension gets .pdf
            // appended.
            this.QuickReportFileDialog.DefaultExt = "pdf";

            this.HeatmapFileDialog.Title = Lang.SRV_EXP_CAPT_PATH_SELECTION;
            this.HeatmapFileDialog.Filter = string.Format("{0}|*.png|{1}|*.*", Lang.GLOB_PNG_FILE_FILTER, Lang.GLOB_ALL_FILES_FILTER);
            // Same two-entry layout as the quick report dialog, with *.png first and .png as the
            // default extension.
            this.HeatmapFileDialog.DefaultExt = "png";

            this.CsvReportDirDialog.Description = Lang.SRV_EXP_CAPT_DIR_SELECTION;
        }
        #endregion

        #region Event handling methods
        protected virtual void OnCanceled(EventArgs e)
        {
            // Copying the delegate into a local before the null check means that a subscriber
            // removed between the check and the call cannot cause a null invocation.
            var handler = this.Canceled;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Protected and virtual, so a derived control can intercept or extend mode selection
        /// before subscribers see it.
        /// </summary>
        protected virtual void OnExportModeSelected(ExportModeEventArgs e)
        {
            var handler = this.ExportModeSelected;
            if (handler != null) handler(this, e);
        }
        #endregion

        #region Event handlers
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.OnCanceled(EventArgs.Empty);
        }

        private void AdvancedExportButton_Click(object sender, EventArgs e)
        {
            // Each export button handler follows this pattern: build args with its one fixed mode
            // and hand them to OnExportModeSelected.
            var args = new ExportModeEventArgs(ExportMode.AdvancedExport);
            this.OnExportModeSelected(args);
        }

        private void QuickExportButton_Click(object sender, EventArgs e)
        {
            var args = new ExportModeEventArgs(ExportMode.QuickExport);
            this.OnExportModeSelected(args);
        }

        private void OnlyHeatmapExportButton_Click(object sender, EventArgs e)
        {
            var args = new ExportModeEventArgs(ExportMode.OnlyHeatmapExport);
            this.OnExportModeSelected(args);
        }

        private void CsvExportButton_Click(object sender, EventArgs e)
        {
            var args = new ExportModeEventArgs(ExportMode.CsvExport);
            this.OnExportModeSelected(args);
        }
        #endregion

        #region Designer's part
        private IContainer components;
        private TableLayoutPanel InnerLayout;
        private Label NoticeLabel;
        private FlowLayoutPanel QuickExportLeftLayout;
        private Label QuickExportHeaderLabel;
        private Label QuickExportDescriptionLabel;
        private FlowLayoutPanel AdvancedExportLeftLayout;
        private Label AdvancedExportHeaderLabel;
        private Label AdvancedExportDescriptionLabel;
        private FlowLayoutPanel OnlyHeatmapExportLeftLayout;
        private Label OnlyHeatmapExportHeaderLabel;
        private Label OnlyHeatmapExportDescriptionLabel;
        private FlowLayoutPanel OnlyHeatmapExportRightLayout;
        private FlowLayoutPanel AdvancedExportRightLayout;
        private FlowLayoutPanel QuickExportRightLayout;
        private FlowLayoutPanel TopLayout;
        private CheckBox MapPartCheckBox;
        private CheckBox OpenOnSuccessCheckBox;
        private Controls.Button AdvancedExportButton;
        private Controls.Button QuickExportButton;
        private CheckBox IncludeLegendCheckBox;
        private Controls.Button OnlyHeatmapExportButton;
        private Controls.Button CancelButton;
        private FlowLayoutPanel BottomLayout;
        private FolderBrowserDialog _AdvancedReportDirDialog;
        private SaveFileDialog _QuickReportFileDialog;
        private SaveFileDialog _HeatmapFileDialog;
        private FlowLayoutPanel CsvExportRightLayout;
        private Controls.Button CsvExportButton;
        private FlowLayoutPanel CsvExportLeftLayout;
        private Label CsvExportHeaderLabel;
        private Label CsvExportDescriptionLabel;
        private FolderBrowserDialog _CsvReportDirDialog;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on the managed-disposal path. The call to
            // base.Dispose below runs in both paths so that the underlying control and its
            // children are torn down.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.TopLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.NoticeLabel = new System.Windows.Forms.Label();
            this.MapPartCheckBox = new System.Windows.Forms.CheckBox();
            this.OpenOnSuccessCheckBox = new System.Windows.Forms.CheckBox();
            this.AdvancedExportLeftLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.AdvancedExportHeaderLabel = new System.Windows.Forms.Label();
            this.AdvancedExportDescriptionLabel = new System.Windows.Forms.Label();
            this.QuickExportLeftLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.QuickExportHeaderLabel = new System.Windows.Forms.Label();
            this.QuickExportDescriptionLabel = new System.Windows.Forms.Label();
            this.OnlyHeatmapExportLeftLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.OnlyHeatmapExportHeaderLabel = new System.Windows.Forms.Label();
            this.OnlyHeatmapExportDescriptionLabel = new System.Windows.Forms.Label();
            this.OnlyHeatmapExportRightLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.IncludeLegendCheckBox = new System.Windows.Forms.CheckBox();
            this.AdvancedExportRightLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.QuickExportRightLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.BottomLayout = new System.Windows.Forms.FlowLayoutPanel();
            this._AdvancedReportDirDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._QuickReportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._HeatmapFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OnlyHeatmapExportButton = new NetSpot.Controls.Button();
            this.AdvancedExportButton = new NetSpot.Controls.Button();
            this.QuickExportButton = new NetSpot.Controls.Button();
            this.CancelButton = new NetSpot.Controls.Button();
            this.CsvExportLeftLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.CsvExportHeaderLabel = new System.Windows.Forms.Label();
            this.CsvExportDescriptionLabel = new System.Windows.Forms.Label();
            this.CsvExportRightLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.CsvExportButton = new NetSpot.Controls.Button();
            this._CsvReportDirDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.InnerLayout.SuspendLayout();
            this.TopLayout.SuspendLayout();
            this.AdvancedExportLeftLayout.SuspendLayout();
            this.QuickExportLeftLayout.SuspendLayout();
            this.OnlyHeatmapExportLeftLayout.SuspendLayout();
            this.OnlyHeatmapExportRightLayout.SuspendLayout();
            this.AdvancedExportRightLayout.SuspendLayout();
            this.QuickExportRightLayout.SuspendLayout();
            this.BottomLayout.SuspendLayout();
            this.CsvExportLeftLayout.SuspendLayout();
            this.CsvExportRightLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // InnerLayout
            // 
            this.InnerLayout.CausesValidation = false;
            this.InnerLayout.ColumnCount = 2;
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.InnerLayout.Controls.Add(this.CsvExportRightLayout, 1, 4);
            this.InnerLayout.Controls.Add(this.CsvExportLeftLayout, 0, 4);
            this.InnerLayout.Controls.Add(this.TopLayout, 0, 0);
            this.InnerLayout.Controls.Add(this.AdvancedExportLeftLayout, 0, 1);
            this.InnerLayout.Controls.Add(this.QuickExportLeftLayout, 0, 2);
            this.InnerLayout.Controls.Add(this.OnlyHeatmapExportLeftLayout, 0, 3);
            this.InnerLayout.Controls.Add(this.OnlyHeatmapExportRightLayout, 1, 3);
            this.InnerLayout.Controls.Add(this.AdvancedExportRightLayout, 1, 1);
            this.InnerLayout.Controls.Add(this.QuickExportRightLayout, 1, 2);
            this.InnerLayout.Controls.Add(this.BottomLayout, 0, 6);
            this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerLayout.Location = new System.Drawing.Point(0, 0);
            this.InnerLayout.Margin = new System.Windows.Forms.Padding(0);
            this.InnerLayout.Name = "InnerLayout";
            this.InnerLayout.RowCount = 7;
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.InnerLayout.Size = new System.Drawing.Size(680, 430);
            this.InnerLayout.TabIndex = 0;
            // 
            // TopLayout
            // 
            this.TopLayout.AutoSize = true;
            this.TopLayout.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TopLayout.CausesValidation = false;
            this.InnerLayout.SetColumnSpan(this.TopLayout, 2);
            this.TopLayout.Controls.Add(this.NoticeLabel);
            this.TopLayout.Controls.Add(this.MapPartCheckBox);
            this.TopLayout.Controls.Add(this.OpenOnSuccessCheckBox);
            this.TopLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TopLayout.Location = new System.Drawing.Point(5, 5);
            this.TopLayout.Margin = new System.Windows.Forms.Padding(5);
            this.TopLayout.Name = "TopLayout";
            this.TopLayout.Padding = new System.Windows.Forms.Padding(10);
            this.TopLayout.Size = new System.Drawing.Size(670, 89);
            this.TopLayout.TabIndex = 3;
            this.TopLayout.WrapContents = false;
            // 
            // NoticeLabel
            // 
            this.NoticeLabel.AutoSize = true;
            this.NoticeLabel.CausesValidation = false;
            this.NoticeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.NoticeLabel.Location = new System.Drawing.Point(10, 10);
            this.NoticeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.NoticeLabel.Name = "NoticeLabel";
            this.NoticeLabel.Size = new System.Drawing.Size(58, 15);
            this.NoticeLabel.TabIndex = 2;
            this.NoticeLabel.Text = "_NOTICE_";
            // 
            // MapPartCheckBox
            // 
            this.MapPartCheckBox.AutoSize = true;
            this.MapPartCheckBox.CausesValidation = false;
            this.MapPartCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MapPartCheckBox.Location = new System.Drawing.Point(20, 35);
            this.MapPartCheckBox.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.MapPartCheckBox.Name = "MapPartCheckBox";
            this.MapPartCheckBox.Size = new System.Drawing.Size(94, 19);
            this.MapPartCheckBox.TabIndex = 0;
            this.MapPartCheckBox.Text = "_MAP_PART_";
            this.MapPartCheckBox.UseVisualStyleBackColor = true;
            // 
            // OpenOnSuccessCheckBox
            // 
            this.OpenOnSuccessCheckBox.AutoSize = true;
            this.OpenOnSuccessCheckBox.CausesValidation = false;
            this.OpenOnSuccessCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OpenOnSuccessCheckBox.Location = new System.Drawing.Point(20, 58);
            this.OpenOnSuccessCheckBox.Margin = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.OpenOnSuccessCheckBox.Name = "OpenOnSuccessCheckBox";
            this.OpenOnSuccessCheckBox.Size = new System.Drawing.Size(143, 19);
            this.OpenOnSuccessCheckBox.TabIndex = 1;
            this.OpenOnSuccessCheckBox.Text = "_OPEN_ON_SUCCESS_";
            this.OpenOnSuccessCheckBox.UseVisualStyleBackColor = true;
            // 
            // AdvancedExportLeftLayout
            // 
            this.AdvancedExportLeftLayout.AutoSize = true;
            this.AdvancedExportLeftLayout.CausesValidation = false;
            this.AdvancedExportLeftLayout.Controls.Add(this.AdvancedExportHeaderLabel);
            this.AdvancedExportLeftLayout.Controls.Add(this.AdvancedExportDescriptionLabel);
            this.AdvancedExportLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedExportLeftLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.AdvancedExportLeftLayout.Location = new System.Drawing.Point(5, 114);
            this.AdvancedExportLeftLayout.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.AdvancedExportLeftLayout.Name = "AdvancedExportLeftLayout";
            this.AdvancedExportLeftLayout.Padding = new System.Windows.Forms.Padding(2);
            this.AdvancedExportLeftLayout.Size = new System.Drawing.Size(510, 44);
            this.AdvancedExportLeftLayout.TabIndex = 5;
            this.AdvancedExportLeftLayout.WrapContents = false;
            // 
            // AdvancedExportHeaderLabel
            // 
            this.AdvancedExportHeaderLabel.AutoSize = true;
            this.AdvancedExportHeaderLabel.CausesValidation = false;
            this.AdvancedExportHeaderLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.AdvancedExportHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdvancedExportHeaderLabel.Location = new System.Drawing.Point(2, 2);
            this.AdvancedExportHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AdvancedExportHeaderLabel.Name = "AdvancedExportHeaderLabel";
            this.AdvancedExportHeaderLabel.Size = new System.Drawing.Size(232, 21);
            this.AdvancedExportHeaderLabel.TabIndex = 0;
            this.AdvancedExportHeaderLabel.Text = "_ADVANCED_EXPORT_HEADER_";
            // 
            // AdvancedExportDescriptionLabel
            // 
            this.AdvancedExportDescriptionLabel.AutoSize = true;
            this.AdvancedExportDescriptionLabel.CausesValidation = false;
            this.AdvancedExportDescriptionLabel.ForeColor = System.Drawing.Color.Gray;
            this.AdvancedExportDescriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdvancedExportDescriptionLabel.Location = new System.Drawing.Point(3, 25);
            this.AdvancedExportDescriptionLabel.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.AdvancedExportDescriptionLabel.Name = "AdvancedExportDescriptionLabel";
            this.AdvancedExportDescriptionLabel.Size = new System.Drawing.Size(203, 15);
            this.AdvancedExportDescriptionLabel.TabIndex = 1;
            this.AdvancedExportDescriptionLabel.Text = "_ADVANCED_EXPORT_DESCRIPTION_";
            // 
            // QuickExportLeftLayout
            // 
            this.QuickExportLeftLayout.AutoSize = true;
            this.QuickExportLeftLayout.CausesValidation = false;
            this.QuickExportLeftLayout.Controls.Add(this.QuickExportHeaderLabel);
            this.QuickExportLeftLayout.Controls.Add(this.QuickExportDescriptionLabel);
            this.QuickExportLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuickExportLeftLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.QuickExportLeftLayout.Location = new System.Drawing.Point(5, 178);
            this.QuickExportLeftLayout.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.QuickExportLeftLayout.Name = "QuickExportLeftLayout";
            this.QuickExportLeftLayout.Padding = new System.Windows.Forms.Padding(2);
            this.QuickExportLeftLayout.Size = new System.Drawing.Size(510, 44);
            this.QuickExportLeftLayout.TabIndex = 6;
            this.QuickExportLeftLayout.WrapContents = false;
            // 
            // QuickExportHeaderLabel
            // 
            this.QuickExportHeaderLabel.AutoSize = true;
            this.QuickExportHeaderLabel.CausesValidation = false;
            this.QuickExportHeaderLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.QuickExportHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.QuickExportHeaderLabel.Location = new System.Drawing.Point(2, 2);
            this.QuickExportHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.QuickExportHeaderLabel.Name = "QuickExportHeaderLabel";
            this.QuickExportHeaderLabel.Size = new System.Drawing.Size(197, 21);
            this.QuickExportHeaderLabel.TabIndex = 1;
            this.QuickExportHeaderLabel.Text = "_QUICK_EXPORT_HEADER_";
            // 
            // QuickExportDescriptionLabel
            // 
            this.QuickExportDescriptionLabel.AutoSize = true;
            this.QuickExportDescriptionLabel.CausesValidation = false;
            this.QuickExportDescriptionLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.QuickExportDescriptionLabel.ForeColor = System.Drawing.Color.Gray;
            this.QuickExportDescriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.QuickExportDescriptionLabel.Location = new System.Drawing.Point(3, 25);
            this.QuickExportDescriptionLabel.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.QuickExportDescriptionLabel.Name = "QuickExportDescriptionLabel";
            this.QuickExportDescriptionLabel.Size = new System.Drawing.Size(177, 15);
            this.QuickExportDescriptionLabel.TabIndex = 0;
            this.QuickExportDescriptionLabel.Text = "_QUICK_EXPORT_DESCRIPTION_";
            // 
            // OnlyHeatmapExportLeftLayout
            // 
            this.OnlyHeatmapExportLeftLayout.AutoSize = true;
            this.OnlyHeatmapExportLeftLayout.CausesValidation = false;
            this.OnlyHeatmapExportLeftLayout.Controls.Add(this.OnlyHeatmapExportHeaderLabel);
            this.OnlyHeatmapExportLeftLayout.Controls.Add(this.OnlyHeatmapExportDescriptionLabel);
            this.OnlyHeatmapExportLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnlyHeatmapExportLeftLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.OnlyHeatmapExportLeftLayout.Location = new System.Drawing.Point(5, 242);
            this.OnlyHeatmapExportLeftLayout.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.OnlyHeatmapExportLeftLayout.Name = "OnlyHeatmapExportLeftLayout";
            this.OnlyHeatmapExportLeftLayout.Padding = new System.Windows.Forms.Padding(2);
            this.OnlyHeatmapExportLeftLayout.Size = new System.Drawing.Size(510, 64);
            this.OnlyHeatmapExportLeftLayout.TabIndex = 7;
            this.OnlyHeatmapExportLeftLayout.WrapContents = false;
            // 
            // OnlyHeatmapExportHeaderLabel
            // 
            this.OnlyHeatmapExportHeaderLabel.AutoSize = true;
            this.OnlyHeatmapExportHeaderLabel.CausesValidation = false;
            this.OnlyHeatmapExportHeaderLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.OnlyHeatmapExportHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OnlyHeatmapExportHeaderLabel.Location = new System.Drawing.Point(2, 2);
            this.OnlyHeatmapExportHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.OnlyHeatmapExportHeaderLabel.Name = "OnlyHeatmapExportHeaderLabel";
            this.OnlyHeatmapExportHeaderLabel.Size = new System.Drawing.Size(267, 21);
            this.OnlyHeatmapExportHeaderLabel.TabIndex = 0;
            this.OnlyHeatmapExportHeaderLabel.Text = "_ONLY_HEATMAP_EXPORT_HEADER_";
            // 
            // OnlyHeatmapExportDescriptionLabel
            // 
            this.OnlyHeatmapExportDescriptionLabel.AutoSize = true;
            this.OnlyHeatmapExportDescriptionLabel.CausesValidation = false;
            this.OnlyHeatmapExportDescriptionLabel.ForeColor = System.Drawing.Color.Gray;
            this.OnlyHeatmapExportDescriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OnlyHeatmapExportDescriptionLabel.Location = new System.Drawing.Point(3, 25);
            this.OnlyHeatmapExportDescriptionLabel.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.OnlyHeatmapExportDescriptionLabel.Name = "OnlyHeatmapExportDescriptionLabel";
            this.OnlyHeatmapExportDescriptionLabel.Size = new System.Drawing.Size(232, 15);
            this.OnlyHeatmapExportDescriptionLabel.TabIndex = 1;
            this.OnlyHeatmapExportDescriptionLabel.Text = "_ONLY_HEATMAP_EXPORT_DESCRIPTION_";
            // 
            // OnlyHeatmapExportRightLayout
            // 
            this.OnlyHeatmapExportRightLayout.AutoSize = true;
            this.OnlyHeatmapExportRightLayout.CausesValidation = false;
            this.OnlyHeatmapExportRightLayout.Controls.Add(this.OnlyHeatmapExportButton);
            this.OnlyHeatmapExportRightLayout.Controls.Add(this.IncludeLegendCheckBox);
            this.OnlyHeatmapExportRightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnlyHeatmapExportRightLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.OnlyHeatmapExportRightLayout.Location = new System.Drawing.Point(525, 242);
            this.OnlyHeatmapExportRightLayout.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.OnlyHeatmapExportRightLayout.Name = "OnlyHeatmapExportRightLayout";
            this.OnlyHeatmapExportRightLayout.Size = new System.Drawing.Size(150, 64);
            this.OnlyHeatmapExportRightLayout.TabIndex = 2;
            this.OnlyHeatmapExportRightLayout.WrapContents = false;
            // 
            // IncludeLegendCheckBox
            // 
            this.IncludeLegendCheckBox.AutoSize = true;
            this.IncludeLegendCheckBox.CausesValidation = false;
            this.IncludeLegendCheckBox.Checked = true;
            this.IncludeLegendCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IncludeLegendCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.IncludeLegendCheckBox.Location = new System.Drawing.Point(10, 40);
            this.IncludeLegendCheckBox.Margin = new System.Windows.Forms.Padding(10, 0, 5, 5);
            this.IncludeLegendCheckBox.Name = "IncludeLegendCheckBox";
            this.IncludeLegendCheckBox.Size = new System.Drawing.Size(132, 19);
            this.IncludeLegendCheckBox.TabIndex = 1;
            this.IncludeLegendCheckBox.Text = "_INCLUDE_LEGEND_";
            this.IncludeLegendCheckBox.UseVisualStyleBackColor = true;
            // 
            // AdvancedExportRightLayout
            // 
            this.AdvancedExportRightLayout.AutoSize = true;
            this.AdvancedExportRightLayout.CausesValidation = false;
            this.AdvancedExportRightLayout.Controls.Add(this.AdvancedExportButton);
            this.AdvancedExportRightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedExportRightLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.AdvancedExportRightLayout.Location = new System.Drawing.Point(525, 114);
            this.AdvancedExportRightLayout.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.AdvancedExportRightLayout.Name = "AdvancedExportRightLayout";
            this.AdvancedExportRightLayout.Size = new System.Drawing.Size(150, 44);
            this.AdvancedExportRightLayout.TabIndex = 0;
            this.AdvancedExportRightLayout.WrapContents = false;
            // 
            // QuickExportRightLayout
            // 
            this.QuickExportRightLayout.AutoSize = true;
            this.QuickExportRightLayout.CausesValidation = false;
            this.QuickExportRightLayout.Controls.Add(this.QuickExportButton);
            this.QuickExportRightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuickExportRightLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.QuickExportRightLayout.Location = new System.Drawing.Point(525, 178);
            this.QuickExportRightLayout.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.QuickExportRightLayout.Name = "QuickExportRightLayout";
            this.QuickExportRightLayout.Size = new System.Drawing.Size(150, 44);
            this.QuickExportRightLayout.TabIndex = 1;
            this.QuickExportRightLayout.WrapContents = false;
            // 
            // BottomLayout
            // 
            this.BottomLayout.AutoSize = true;
            this.BottomLayout.CausesValidation = false;
            this.InnerLayout.SetColumnSpan(this.BottomLayout, 2);
            this.BottomLayout.Controls.Add(this.CancelButton);
            this.BottomLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomLayout.Location = new System.Drawing.Point(5, 385);
            this.BottomLayout.Margin = new System.Windows.Forms.Padding(5);
            this.BottomLayout.Name = "BottomLayout";
            this.BottomLayout.Size = new System.Drawing.Size(670, 40);
            this.BottomLayout.TabIndex = 4;
            this.BottomLayout.WrapContents = false;
            // 
            // _AdvancedReportDirDialog
            // 
            this._AdvancedReportDirDialog.Description = "_DESCRIPTION_";
            // 
            // _QuickReportFileDialog
            // 
            this._QuickReportFileDialog.Title = "_TITLE_";
            // 
            // _HeatmapFileDialog
            // 
            this._HeatmapFileDialog.Title = "_TITLE_";
            // 
            // OnlyHeatmapExportButton
            // 
            this.OnlyHeatmapExportButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.OnlyHeatmapExportButton.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.OnlyHeatmapExportButton.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.OnlyHeatmapExportButton.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.OnlyHeatmapExportButton.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.OnlyHeatmapExportButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.OnlyHeatmapExportButton.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.OnlyHeatmapExportButton.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.OnlyHeatmapExportButton.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.OnlyHeatmapExportButton.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.OnlyHeatmapExportButton.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.OnlyHeatmapExportButton.CausesValidation = false;
            this.OnlyHeatmapExportButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.OnlyHeatmapExportButton.ForeColor = System.Drawing.Color.Black;
            this.OnlyHeatmapExportButton.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.OnlyHeatmapExportButton.ForeColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.OnlyHeatmapExportButton.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.OnlyHeatmapExportButton.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.OnlyHeatmapExportButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OnlyHeatmapExportButton.Location = new System.Drawing.Point(5, 5);
            this.OnlyHeatmapExportButton.Margin = new System.Windows.Forms.Padding(5);
            this.OnlyHeatmapExportButton.Menu = null;
            this.OnlyHeatmapExportButton.Name = "OnlyHeatmapExportButton";
            this.OnlyHeatmapExportButton.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.OnlyHeatmapExportButton.Picture = null;
            this.OnlyHeatmapExportButton.PictureTextSpace = 2;
            this.OnlyHeatmapExportButton.Size = new System.Drawing.Size(140, 30);
            this.OnlyHeatmapExportButton.TabIndex = 0;
            this.OnlyHeatmapExportButton.Text = "_HEATMAP_EXPORT_";
            this.OnlyHeatmapExportButton.Click += new System.EventHandler(this.OnlyHeatmapExportButton_Click);
            // 
            // AdvancedExportButton
            // 
            this.AdvancedExportButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.AdvancedExportButton.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.AdvancedExportButton.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.AdvancedExportButton.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.AdvancedExportButton.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.AdvancedExportButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.AdvancedExportButton.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.AdvancedExportButton.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.AdvancedExportButton.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.AdvancedExportButton.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.AdvancedExportButton.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.AdvancedExportButton.CausesValidation = false;
            this.AdvancedExportButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.AdvancedExportButton.ForeColor = System.Drawing.Color.Black;
            this.AdvancedExportButton.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.AdvancedExportButton.ForeColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.AdvancedExportButton.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.AdvancedExportButton.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.AdvancedExportButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdvancedExportButton.Location = new System.Drawing.Point(5, 5);
            this.AdvancedExportButton.Margin = new System.Windows.Forms.Padding(5);
            this.AdvancedExportButton.Menu = null;
            this.AdvancedExportButton.Name = "AdvancedExportButton";
            this.AdvancedExportButton.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.AdvancedExportButton.Picture = null;
            this.AdvancedExportButton.PictureTextSpace = 2;
            this.AdvancedExportButton.Size = new System.Drawing.Size(140, 30);
            this.AdvancedExportButton.TabIndex = 0;
            this.AdvancedExportButton.Text = "_ADVANCED_EXPORT_";
            this.AdvancedExportButton.Click += new System.EventHandler(this.AdvancedExportButton_Click);
            // 
            // QuickExportButton
            // 
            this.QuickExportButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.QuickExportButton.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.QuickExportButton.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.QuickExportButton.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.QuickExportButton.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.QuickExportButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.QuickExportButton.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.QuickExportButton.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.QuickExportButton.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.QuickExportButton.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.QuickExportButton.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.QuickExportButton.CausesValidation = false;
            this.QuickExportButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.QuickExportButton.ForeColor = System.Drawing.Color.Black;
            this.QuickExportButton.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.QuickExportButton.ForeColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.QuickExportButton.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.QuickExportButton.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.QuickExportButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.QuickExportButton.Location = new System.Drawing.Point(5, 5);
            this.QuickExportButton.Margin = new System.Windows.Forms.Padding(5);
            this.QuickExportButton.Menu = null;
            this.QuickExportButton.Name = "QuickExportButton";
            this.QuickExportButton.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.QuickExportButton.Picture = null;
            this.QuickExportButton.PictureTextSpace = 2;
            this.QuickExportButton.Size = new System.Drawing.Size(140, 30);
            this.QuickExportButton.TabIndex = 0;
            this.QuickExportButton.Text = "_QUICK_EXPORT_";
            this.QuickExportButton.Click += new System.EventHandler(this.QuickExportButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.CancelButton.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CancelButton.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.CancelButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.CancelButton.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.CancelButton.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.CancelButton.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.CancelButton.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.CancelButton.CausesValidation = false;
            this.CancelButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.CancelButton.ForeColor = System.Drawing.Color.Black;
            this.CancelButton.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.CancelButton.ForeColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CancelButton.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CancelButton.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelButton.Location = new System.Drawing.Point(5, 5);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.CancelButton.Menu = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.CancelButton.Picture = null;
            this.CancelButton.PictureTextSpace = 2;
            this.CancelButton.Size = new System.Drawing.Size(90, 30);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "_CANCEL_";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CsvExportLeftLayout
            // 
            this.CsvExportLeftLayout.AutoSize = true;
            this.CsvExportLeftLayout.CausesValidation = false;
            this.CsvExportLeftLayout.Controls.Add(this.CsvExportHeaderLabel);
            this.CsvExportLeftLayout.Controls.Add(this.CsvExportDescriptionLabel);
            this.CsvExportLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CsvExportLeftLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.CsvExportLeftLayout.Location = new System.Drawing.Point(5, 316);
            this.CsvExportLeftLayout.Margin = new System.Windows.Forms.Padding(5);
            this.CsvExportLeftLayout.Name = "CsvExportLeftLayout";
            this.CsvExportLeftLayout.Padding = new System.Windows.Forms.Padding(2);
            this.CsvExportLeftLayout.Size = new System.Drawing.Size(510, 44);
            this.CsvExportLeftLayout.TabIndex = 8;
            this.CsvExportLeftLayout.WrapContents = false;
            // 
            // CsvExportHeaderLabel
            // 
            this.CsvExportHeaderLabel.AutoSize = true;
            this.CsvExportHeaderLabel.CausesValidation = false;
            this.CsvExportHeaderLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.CsvExportHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CsvExportHeaderLabel.Location = new System.Drawing.Point(2, 2);
            this.CsvExportHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CsvExportHeaderLabel.Name = "CsvExportHeaderLabel";
            this.CsvExportHeaderLabel.Size = new System.Drawing.Size(180, 21);
            this.CsvExportHeaderLabel.TabIndex = 0;
            this.CsvExportHeaderLabel.Text = "_CSV_EXPORT_HEADER_";
            // 
            // CsvExportDescriptionLabel
            // 
            this.CsvExportDescriptionLabel.AutoSize = true;
            this.CsvExportDescriptionLabel.CausesValidation = false;
            this.CsvExportDescriptionLabel.ForeColor = System.Drawing.Color.Gray;
            this.CsvExportDescriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CsvExportDescriptionLabel.Location = new System.Drawing.Point(3, 25);
            this.CsvExportDescriptionLabel.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.CsvExportDescriptionLabel.Name = "CsvExportDescriptionLabel";
            this.CsvExportDescriptionLabel.Size = new System.Drawing.Size(163, 15);
            this.CsvExportDescriptionLabel.TabIndex = 1;
            this.CsvExportDescriptionLabel.Text = "_CSV_EXPORT_DESCRIPTION_";
            // 
            // CsvExportRightLayout
            // 
            this.CsvExportRightLayout.AutoSize = true;
            this.CsvExportRightLayout.CausesValidation = false;
            this.CsvExportRightLayout.Controls.Add(this.CsvExportButton);
            this.CsvExportRightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CsvExportRightLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.CsvExportRightLayout.Location = new System.Drawing.Point(525, 316);
            this.CsvExportRightLayout.Margin = new System.Windows.Forms.Padding(5);
            this.CsvExportRightLayout.Name = "CsvExportRightLayout";
            this.CsvExportRightLayout.Size = new System.Drawing.Size(150, 44);
            this.CsvExportRightLayout.TabIndex = 9;
            this.CsvExportRightLayout.WrapContents = false;
            // 
            // CsvExportButton
            // 
            this.CsvExportButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CsvExportButton.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CsvExportButton.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.CsvExportButton.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CsvExportButton.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.CsvExportButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.CsvExportButton.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CsvExportButton.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.CsvExportButton.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.CsvExportButton.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.CsvExportButton.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.CsvExportButton.CausesValidation = false;
            this.CsvExportButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.CsvExportButton.ForeColor = System.Drawing.Color.Black;
            this.CsvExportButton.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.CsvExportButton.ForeColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CsvExportButton.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CsvExportButton.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CsvExportButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CsvExportButton.Location = new System.Drawing.Point(5, 5);
            this.CsvExportButton.Margin = new System.Windows.Forms.Padding(5);
            this.CsvExportButton.Menu = null;
            this.CsvExportButton.Name = "CsvExportButton";
            this.CsvExportButton.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.CsvExportButton.Picture = null;
            this.CsvExportButton.PictureTextSpace = 2;
            this.CsvExportButton.Size = new System.Drawing.Size(140, 30);
            this.CsvExportButton.TabIndex = 0;
            this.CsvExportButton.Text = "_CSV_EXPORT_";
            this.CsvExportButton.Click += new System.EventHandler(this.CsvExportButton_Click);
            // 
            // _CsvReportDirDialog
            // 
            this._CsvReportDirDialog.Description = "_DESCRIPTION_";
            // 
            // MainPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CausesValidation = false;
            this.Controls.Add(this.InnerLayout);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MainPageControl";
            this.Size = new System.Drawing.Size(680, 430);
            this.InnerLayout.ResumeLayout(false);
            this.InnerLayout.PerformLayout();
            this.TopLayout.ResumeLayout(false);
            this.TopLayout.PerformLayout();
            this.AdvancedExportLeftLayout.ResumeLayout(false);
            this.AdvancedExportLeftLayout.PerformLayout();
            this.QuickExportLeftLayout.ResumeLayout(false);
            this.QuickExportLeftLayout.PerformLayout();
            this.OnlyHeatmapExportLeftLayout.ResumeLayout(false);
            this.OnlyHeatmapExportLeftLayout.PerformLayout();
            this.OnlyHeatmapExportRightLayout.ResumeLayout(false);
            this.OnlyHeatmapExportRightLayout.PerformLayout();
            this.AdvancedExportRightLayout.ResumeLayout(false);
            this.QuickExportRightLayout.ResumeLayout(false);
            this.BottomLayout.ResumeLayout(false);
            this.CsvExportLeftLayout.ResumeLayout(false);
            this.CsvExportLeftLayout.PerformLayout();
            this.CsvExportRightLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
