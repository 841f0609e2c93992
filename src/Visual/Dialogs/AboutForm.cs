using NetSpot.Controls;
using NetSpot.Visual.Controls;
using System;
using System.Windows.Forms;

namespace NetSpot.Visual.Dialogs
{
    /// <summary>
    /// Represents the form for displaying information about the application.
    /// </summary>
    internal partial class AboutForm
        : Form
    {
        /// <summary>
        /// Occurs when the Upgrade Now button has been clicked; that is, the user requests an upgrade.
        /// </summary>
        public event EventHandler UpgradeRequested;

        /// <summary>
        /// Initialises an instance of the <see cref="AboutForm"/> type.
        /// </summary>
        /// <param name="version">
        /// The application version.
        /// </param>
        /// <param name="license">
        /// The license type.
        /// </param>
        /// <param name="daysLimit">
        /// The number of days left until the trial period ends.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="version"/> is <c>null</c>.
        /// </para>
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para>
        /// <paramref name="license"/> isn't defined by the <see cref="Core.Activation.LicenseType"/> enumeration.
        /// </para>
        /// </exception>
        public AboutForm(Version version, Core.Activation.LicenseType license, int daysLimit)
        {
            if(version == null)
            {
                throw new ArgumentNullException("version", "The parameter value is null.");
            }

            if(!Enum.IsDefined(typeof(Core.Activation.LicenseType), license))
            {
                throw new ArgumentOutOfRangeException("license", license, "The parameter value isn't defined by the enumeration.");
            }

            // The 420x162 variant matches the header panel's design size; the 840x324 one serves
            // 200% scaling.
            m_BackgroundImageSet = new ImageSet();
            m_BackgroundImageSet.Variants.Add(new ImageVariant(Properties.Resources.Pr_HeaderBackground_420x162, ImageScalePreset.ScaleBase, 1.0f));
            m_BackgroundImageSet.Variants.Add(new ImageVariant(Properties.Resources.Pr_HeaderBackground_840x324, ImageScalePreset.ScalePercentage200, 1.0f));

            InitializeComponent();

            String licenseTypeName;

            switch(license)
            {
                case Core.Activation.LicenseType.Free: licenseTypeName = Localization.Lang.GLOB_FREE; break;
                case Core.Activation.LicenseType.Home: licenseTypeName = Localization.Lang.GLOB_HOME; break;
                case Core.Activation.LicenseType.ProTechnician: licenseTypeName = Localization.Lang.GLOB_TECHNICIAN_PRO; break;
                case Core.Activation.LicenseType.Pro: licenseTypeName = Localization.Lang.GLOB_PRO; break;
                case Core.Activation.LicenseType.EnterpriseTechnician: licenseTypeName = Localization.Lang.GLOB_TECHNICIAN_ENTERPRISE; break;
                case Core.Activation.LicenseType.Enterprise: licenseTypeName = Localization.Lang.GLOB_ENTERPRISE; break;
                case Core.Activation.LicenseType.Unlimited: licenseTypeName = Localization.Lang.GLOB_UNLIMITED; break;
                // Unreachable once the IsDefined check passes, but the compiler needs
                // licenseTypeName definitely assigned.
                default: licenseTypeName = Localization.Lang.GLOB_FREE; break;
            }

            // Local time, so the shown expiry date follows the user's clock. It is only displayed
            // when daysLimit is above 1.
            DateTime trialExpDateTime = DateTime.Now + TimeSpan.FromDays(daysLimit);

            m_AppName_Label.Text = String.Format(Localization.Lang.ABT_PRODUCT, Localization.Lang.GLOB_PRODUCT_NAME);
            m_AppVersion_Label.Text = String.Format(Localization.Lang.ABT_VERSION_FORMAT, version);
            m_LicenseType_Label.Text = String.Format(Localization.Lang.ABT_LICENCE, licenseTypeName);
            // A negative daysLimit hides the whole trial strip; zero or more shows it.
            m_TrialLayout_TableLayoutPanel.Visible = daysLimit >= 0;
            // Values of 1 or less, including 0, get the one-day text with no date. Otherwise, for
            // example, 14 days shows the date two weeks from now in the long local format.
            m_Trial_Label.Text = daysLimit <= 1 ? Localization.Lang.ABT_TRIAL_ONE_DAY : String.Format(Localization.Lang.ABT_TRIAL_FORMAT, daysLimit, trialExpDateTime.ToLongDateString());
            // Both Enterprise tiers and Unlimited keep the button hidden, as the designer leaves
            // it.
            m_UpgradeCmd_ImageButton.Visible = license == Core.Activation.LicenseType.Free || license == Core.Activation.LicenseType.Home || license == Core.Activation.LicenseType.Pro || license == Core.Activation.LicenseType.ProTechnician;
            m_UpgradeCmd_ImageButton.Text = Localization.Lang.ABT_BTN_UPGRADE;
            // Year comes from the clock each time the form is built.
            m_Copyrights_Label.Text = String.Format(Localization.Lang.ABT_COPYRIGHT_FORMAT, Localization.Lang.GLOB_PRODUCT_NAME, DateTime.Now.Year);
        }

        /// <summary>
        /// Raises the shown event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="EventArgs"/> instance that contains data related to this event.
        /// </param>
        protected override void OnShown(EventArgs args)
        {
            base.OnShown(args);

            float dpi;

            using(var g = CreateGraphics())
            {
                // Scale factor relative to 96 DPI, e.g. 144 DPI gives 1.5. The smaller axis is
                // used when they differ.
                dpi = Math.Min(g.DpiX, g.DpiY) / 96.0f;
            }

            // Done here rather than in the constructor because CreateGraphics needs the window
            // handle, which exists by now.
            m_TopLayout_TableLayoutPanel.BackgroundImage = m_BackgroundImageSet.GetCompatibleImage(dpi);
            // Forces a repaint so the swapped image replaces the design-time one.
            m_TopLayout_TableLayoutPanel.Invalidate();
        }

        /// <summary>
        /// Raises the key down event.
        /// </summary>
        /// <param name="args">
        /// A <see cref="KeyEventArgs"/> instance that contains data related to this event.
        /// </param>
        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            // Works even when a child control has focus, because KeyPreview is set in the
            // designer.
            if(args.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;

                Close();
            }
        }

        /// <summary>
        /// Raises the <see cref="UpgradeRequested"/> event.
        /// </summary>
        /// <param name="args">
        /// The arguments for the event.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// <paramref name="args"/> is <c>null</c>.
        /// </para>
        /// </exception>
        protected virtual void OnUpgradeRequested(EventArgs args)
        {
            if(args == null)
            {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            UpgradeRequested?.Invoke(this, args);
        }

        private void CaptionLayout_FlowLayoutPanel_MouseDown(Object sender, MouseEventArgs args)
        {
            if(args.Button == MouseButtons.Left)
            {
                // The form has no border or title bar, so this caption strip is its only drag
                // handle.
                FormHelper.DragMove(this);
            }
        }

        private void CloseCmd_ImageButton_Click(Object sender, EventArgs args)
        {
            if(sender is ImageButton actualSender)
            {
                // Takes the result from the button, which the designer sets to Cancel.
                DialogResult = actualSender.DialogResult;

                Close();
            }
        }

        private void UpgradeCmd_ImageButton_Click(Object sender, EventArgs args)
        {
            OnUpgradeRequested(EventArgs.Empty);
        }
    }
}
