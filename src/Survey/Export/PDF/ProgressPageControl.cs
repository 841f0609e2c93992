/*
 * Shows a caption, a progress bar and a Cancel button laid out in code. The owner pushes progress
 * through ProgressPercentage, which clamps into the bar's 0–100 range. It learns of cancellation
 * by subscribing to Canceled, which the button's Click raises with this control as sender.
 */
namespace NetSpot.Survey.Export.PDF {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NetSpot.Localization;

    /// <summary>
    /// Last page of the export wizard: the progress of the running export and a Cancel button.
    /// </summary>
    public class ProgressPageControl : UserControl {
        private readonly Label CaptionLabel = new Label();
        private readonly ProgressBar ProgressBar = new ProgressBar();
        private readonly Button CancelButton = new Button();

        [Browsable(false)]
        public event EventHandler Canceled;

        [DefaultValue(0)]
        public int ProgressPercentage {
            get { return this.ProgressBar.Value; }
            // Clamping keeps ProgressBar.Value from throwing on values outside its default Minimum
            // and Maximum; for example 130 is stored as 100 and -5 as 0.
            set { this.ProgressBar.Value = Math.Max(0, Math.Min(100, value)); }
        }

        public ProgressPageControl() {
            this.CaptionLabel.Text = Lang.SRV_EXP_CAPT_PROGRESS;
            this.CaptionLabel.AutoSize = true;
            this.CaptionLabel.Location = new Point(20, 160);
            this.ProgressBar.Location = new Point(20, 190);
            this.ProgressBar.Size = new Size(620, 23);
            this.ProgressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.CancelButton.Text = Lang.SRV_EXP_BTN_CANCEL;
            this.CancelButton.Size = new Size(100, 28);
            this.CancelButton.Location = new Point(540, 400);
            this.CancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // The null-conditional call means a click with no subscriber does nothing.
            this.CancelButton.Click += (sender, e) => this.Canceled?.Invoke(this, EventArgs.Empty);
            this.Size = new Size(664, 441);
            this.Controls.AddRange(new Control[] { this.CaptionLabel, this.ProgressBar, this.CancelButton });
        }
    }
}
