/*
 * Hosts four full-size page controls in one fixed dialog and shows one at a time through
 * CurrentPage, which also picks the caption for that page. The pages are exposed read-only so a
 * presenter can fill them, read them back and subscribe to their events. Escape cancels the
 * dialog, and a close started by the user is reported through UserViewClosing before the normal
 * closing logic goes on.
 */
namespace NetSpot.Survey.Export.PDF {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using NetSpot.Localization;

    public partial class ExportForm : Form {
        /// <summary>
        /// Raised only for closes whose reason is UserClosing, before the base closing logic runs.
        /// </summary>
        [Browsable(false)]
        public event EventHandler UserViewClosing;

        [Category("Appearance")]
        [DefaultValue(Page.Main)]
        public Page CurrentPage {
            get { return this._CurrentPage; }
            // Rejects undefined enum values, then does nothing when the page is unchanged. For a
            // change from Main to Progess, the progress page is brought to the top of the z-order
            // and shown, Main is hidden, and the caption becomes SRV_EXP_CAPT_PROGRESS. The new
            // page is shown before the old one is hidden, so some page stays visible.
            set {
                if (!Enum.IsDefined(typeof(Page), value)) {
                    throw new InvalidEnumArgumentException(nameof(value), (int)value, typeof(Page));
                }

                if (this._CurrentPage != value) {
                    UserControl oldPageControl = this.GetPageControl(this._CurrentPage), newPageControl = this.GetPageControl(value);

                    newPageControl.BringToFront();
                    newPageControl.Show();

                    oldPageControl.Hide();
                    this._CurrentPage = value;

                    switch (value) {
                        case Page.AdvancedExport:
                            this.Text = Lang.SRV_EXP_CAPT_ADVANCED_EXPORT;
                            break;

                        case Page.AdvancedExportOptions:
                            this.Text = Lang.SRV_EXP_CAPT_OPTIONS;
                            break;

                        case Page.Progess:
                            this.Text = Lang.SRV_EXP_CAPT_PROGRESS;
                            break;

                        case Page.Main:
                        default:
                            this.Text = Lang.SRV_EXP_CAPT_NORMAL;
                            break;
                    }
                }
            }
        }

        private Page _CurrentPage;

        [Browsable(false)]
        public MainPageControl MainPageView {
            get { return this.MainPage; }
        }

        [Browsable(false)]
        public AdvancedExportPageControl AdvancedExportPageView {
            get { return this.AdvancedExportPage; }
        }

        [Browsable(false)]
        public AdvancedExportOptionsPageControl AdvancedExportOptionsPageView {
            get { return this.AdvancedExportOptionsPage; }
        }

        [Browsable(false)]
        public ProgressPageControl ProgressPageView {
            get { return this.ProgressPage; }
        }

        public ExportForm() {
            this.InitializeComponent();
            // Replaces the caption set by InitializeComponent with the localized caption of the
            // main page.
            this.Text = Lang.SRV_EXP_CAPT_NORMAL;
        }

        /// <summary>
        /// Any value without its own case maps to MainPage, matching the caption default in
        /// CurrentPage.
        /// </summary>
        private UserControl GetPageControl(Page page) {
            switch (page) {
                case Page.AdvancedExport:
                    return this.AdvancedExportPage;

                case Page.AdvancedExportOptions:
                    return this.AdvancedExportOptionsPage;

                case Page.Progess:
                    return this.ProgressPage;

                case Page.Main:
                default:
                    return this.MainPage;
            }
        }

        protected override void OnKeyDown(KeyEventArgs args) {
            base.OnKeyDown(args);

            // KeyPreview, set in the designer, lets the form see Escape whichever page control has
            // focus; setting DialogResult closes a modally shown form.
            if (args.KeyCode == Keys.Escape) {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                this.OnUserViewClosing(EventArgs.Empty);
            }

            base.OnFormClosing(e);
        }

        protected virtual void OnUserViewClosing(EventArgs e) {
            this.UserViewClosing?.Invoke(this, e);
        }
    }
}
