/*
 * Drives the export dialog: it loads the exporter's current parameters into the pages, moves
 * between pages as their events arrive, and starts an export once the user picks a target. Every
 * export path collects parameters from all pages through GetParameters, sets the mode, switches to
 * the progress page and hands off to RunExport, which closes the form when the run ends. Progress
 * events from the exporter feed the progress page. Cancelling a page or closing the form stops the
 * exporter and puts back the parameters it had when the presenter was built.
 */
namespace NetSpot.Survey.Export.PDF {
    using System;
    using System.IO;
    using System.Windows.Forms;
    using NetSpot.Core.Diagnostics;
    using NetSpot.Localization;

    public class ExportPresenter {
        /// <summary>
        /// Fields are assigned before SetParameters because it reads zones from
        /// Exporter.DefaultParameters.
        /// </summary>
        public ExportPresenter(ExportForm view, Exporter exporter) {
            if (view == null) {
                throw new ArgumentNullException(nameof(view), "The value of the parameter is null.");
            }
            if (exporter == null) {
                throw new ArgumentNullException(nameof(exporter), "The value of the parameter is null.");
            }

            this.View = view;
            this.Exporter = exporter;
            // Kept so that a cancel or a close by the user leaves the exporter with the parameters
            // it had before the dialog opened.
            this.OldParameters = exporter.Parameters;

            this.SetParameters(exporter.Parameters);

            view.CurrentPage = Page.Main;

            view.UserViewClosing += this.View_UserFormClosing;
            view.MainPageView.Canceled += this.Page_Canceled;
            view.MainPageView.ExportModeSelected += this.MainPageView_ExportModeSelected;

            view.AdvancedExportPageView.Canceled += this.Page_Canceled;
            view.AdvancedExportPageView.OptionsRequested += this.AdvancedExportPageView_OptionsRequested;
            view.AdvancedExportPageView.ExportRequested += this.AdvancedExportPageView_ExportRequested;

            view.AdvancedExportOptionsPageView.Canceled += this.Page_Canceled;
            view.AdvancedExportOptionsPageView.BackRequested += this.AdvancedExportOptionsPageView_BackRequested;
            view.AdvancedExportOptionsPageView.ExportRequested += this.AdvancedExportOptionsPageView_ExportRequested;

            view.ProgressPageView.Canceled += this.Page_Canceled;

            exporter.TotalProgressChanged += this.Exporter_TotalProgressChanged;
        }

        /// <summary>
        /// Builds a fresh parameter set from what the pages hold now; Mode is left for the caller
        /// to set, and the advanced folder comes from the advanced report folder dialog's selected
        /// path.
        /// </summary>
        private ExportParameters GetParameters() {
            return new ExportParameters {
                CommonExportParameters = this.View.MainPageView.CommonExportParameters,
                QuickExportParameters = this.View.MainPageView.QuickExportParameters,
                OnlyHeatmapExportParameters = this.View.MainPageView.OnlyHeatmapExportParameters,
                CsvExportParameters = this.View.MainPageView.CsvExportParameters,
                AdvancedExportParameters = new AdvancedExportParameters {
                    DirPath = this.View.MainPageView.AdvancedReportDirDialog.SelectedPath,
                    ReportInformation = this.View.AdvancedExportPageView.ReportInformation,
                    ReportOptions = this.View.AdvancedExportOptionsPageView.ReportOptions
                }
            };
        }

        /// <summary>
        /// Inverse of GetParameters, apart from the zones of the report options, which are taken
        /// from the exporter defaults.
        /// </summary>
        private void SetParameters(ExportParameters ps) {
            this.View.MainPageView.CommonExportParameters = ps.CommonExportParameters;
            this.View.MainPageView.QuickExportParameters = ps.QuickExportParameters;
            this.View.MainPageView.OnlyHeatmapExportParameters = ps.OnlyHeatmapExportParameters;
            this.View.MainPageView.CsvExportParameters = ps.CsvExportParameters;
            this.View.MainPageView.AdvancedReportDirDialog.SelectedPath = ps.AdvancedExportParameters.DirPath;
            this.View.AdvancedExportPageView.ReportInformation = ps.AdvancedExportParameters.ReportInformation;
            ReportOptions options = ps.AdvancedExportParameters.ReportOptions;
            // The tree lists the project's zones and snapshots as they are now, not as they were
            // when the kept parameters were made.
            options.Zones = this.Exporter.DefaultParameters.AdvancedExportParameters.ReportOptions.Zones;
            this.View.AdvancedExportOptionsPageView.ReportOptions = options;
        }

        /// <summary>
        /// Because the method is async void, the event handler that calls it returns at the first
        /// await while the export goes on; failures are caught here, logged as warnings and shown
        /// in a message box, and the form closes in every case.
        /// </summary>
        private async void RunExport(ExportParameters parameters) {
            try {
                this.Exporter.Parameters = parameters;
                await this.Exporter.Run();
            }
            catch (AggregateException ex) when (ex.InnerException is IOException) {
                Program.Debugger.Log(ImportanceType.Warning, ex, "An error occurred while exporting.");

                MsgBox.Show(
                    this.View,
                    MsgBox.IconType.Error,
                    Lang.SRV_EXP_MB_CAPT_NO_ACCESS_TO_FILE,
                    Lang.SRV_EXP_MB_NO_ACCESS_TO_FILE
                );
            }
            catch (OutOfMemoryException ex) {
                Program.Debugger.Log(ImportanceType.Warning, ex, "An error occurred while exporting.");

                MsgBox.Show(
                    this.View,
                    MsgBox.IconType.Error,
                    Lang.SRV_EXP_MB_CAPT_OUT_OF_MEMORY,
                    Lang.SRV_EXP_MB_OUT_OF_MEMORY
                );
            }
            catch (Exception ex) {
                Program.Debugger.Log(ImportanceType.Warning, ex, "An error occurred while exporting.");

                MsgBox.Show(
                    this.View,
                    MsgBox.IconType.Error,
                    Lang.SRV_EXP_MB_CAPT_ERROR,
                    Lang.SRV_EXP_MB_ERROR
                );
            }

            // The form is closed after a successful export and after any reported error; the
            // parameters of this run are kept.
            this.View.UserViewClosing -= this.View_UserFormClosing;
            this.View.Close();
        }

        #region Forms_HandlingEvents

        /// <summary>
        /// A close by the user, such as the title bar close button, stops any running export and
        /// restores the parameters kept by the constructor.
        /// </summary>
        private void View_UserFormClosing(object sender,
            EventArgs e) {
            this.Exporter.Cancel();
            this.Exporter.Parameters = this.OldParameters;
        }

        /// <summary>
        /// Shared by the Canceled events of all four pages.
        /// </summary>
        private void Page_Canceled(object sender,
            EventArgs e) {
            this.Exporter.Cancel();
            this.Exporter.Parameters = this.OldParameters;
            this.View.Close();
        }

        /// <summary>
        /// The advanced mode only moves to its information page; the other three modes first ask
        /// for a target with their own dialog and start an export only on OK, so dismissing the
        /// dialog leaves the user on the main page.
        /// </summary>
        private void MainPageView_ExportModeSelected(object sender,
            ExportModeEventArgs args) {
            switch (args.Mode) {
                case ExportMode.AdvancedExport:
                    this.View.CurrentPage = Page.AdvancedExport;
                    break;

                case ExportMode.QuickExport:
                    if (this.View.MainPageView.QuickReportFileDialog.ShowDialog(this.View) == DialogResult.OK) {
                        ExportParameters params1 = this.GetParameters();
                        params1.Mode = ExportMode.QuickExport;

                        // The page changes before RunExport so progress is visible from the start
                        // of the run.
                        this.View.CurrentPage = Page.Progess;
                        this.RunExport(params1);
                    }
                    break;

                case ExportMode.OnlyHeatmapExport:
                    if (this.View.MainPageView.HeatmapFileDialog.ShowDialog(this.View) == DialogResult.OK) {
                        ExportParameters params2 = this.GetParameters();
                        params2.Mode = ExportMode.OnlyHeatmapExport;

                        this.View.CurrentPage = Page.Progess;
                        this.RunExport(params2);
                    }
                    break;

                case ExportMode.CsvExport:
                    if (this.View.MainPageView.CsvReportDirDialog.ShowDialog(this.View) == DialogResult.OK) {
                        var params3 = this.GetParameters();
                        params3.Mode = ExportMode.CsvExport;

                        this.View.CurrentPage = Page.Progess;
                        this.RunExport(params3);
                    }
                    break;
            }
        }

        private void AdvancedExportPageView_OptionsRequested(object sender,
            EventArgs e) {
            this.View.CurrentPage = Page.AdvancedExportOptions;
        }

        /// <summary>
        /// Exporting straight from the information page, without opening the options page, uses the
        /// exporter's default report options instead of whatever the options page holds.
        /// </summary>
        private void AdvancedExportPageView_ExportRequested(object sender,
            EventArgs e) {
            if (this.View.MainPageView.AdvancedReportDirDialog.ShowDialog(this.View) == DialogResult.OK) {
                ExportParameters ps = this.GetParameters();

                ps.Mode = ExportMode.AdvancedExport;

                // The advanced parameters are read, changed and written back, which works whether
                // AdvancedExportParameters is a value type or a reference type.
                AdvancedExportParameters advancedParams = ps.AdvancedExportParameters;
                advancedParams.ReportOptions = this.Exporter.DefaultParameters.AdvancedExportParameters.ReportOptions;
                ps.AdvancedExportParameters = advancedParams;

                this.View.CurrentPage = Page.Progess;
                this.RunExport(ps);
            }
        }

        private void AdvancedExportOptionsPageView_BackRequested(object sender,
            EventArgs e) {
            this.View.CurrentPage = Page.AdvancedExport;
        }

        /// <summary>
        /// Unlike the information page's export, this keeps the report options chosen on the
        /// options page.
        /// </summary>
        private void AdvancedExportOptionsPageView_ExportRequested(object sender,
            EventArgs e) {
            if (this.View.MainPageView.AdvancedReportDirDialog.ShowDialog(this.View) == DialogResult.OK) {
                ExportParameters ps = this.GetParameters();
                ps.Mode = ExportMode.AdvancedExport;

                this.View.CurrentPage = Page.Progess;
                this.RunExport(ps);
            }
        }

        private void Exporter_TotalProgressChanged(object sender,
            EventArgs e) {
            // Copies the exporter's TotalProgress as it stands when each change event arrives.
            this.View.ProgressPageView.ProgressPercentage = this.Exporter.TotalProgress;
        }
        #endregion

        #region Forms_variables

        private ExportForm View;
        private Exporter Exporter;
        /// <summary>
        /// Parameters restored by View_UserFormClosing and Page_Canceled.
        /// </summary>
        private ExportParameters OldParameters;

        #endregion
    }
}
