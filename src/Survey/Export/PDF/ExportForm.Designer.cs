namespace NetSpot.Survey.Export.PDF {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ExportForm : Form {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.MainPage = new NetSpot.Survey.Export.PDF.MainPageControl();
            this.AdvancedExportPage =
                new NetSpot.Survey.Export.PDF.AdvancedExportPageControl();
            this.AdvancedExportOptionsPage =
                new NetSpot.Survey.Export.PDF.AdvancedExportOptionsPageControl();
            this.ProgressPage = new NetSpot.Survey.Export.PDF.ProgressPageControl();
            this.SuspendLayout();
            //
            // MainPage
            //
            this.MainPage.BackColor = System.Drawing.Color.White;
            this.MainPage.CausesValidation = false;
            this.MainPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MainPage.ForeColor = System.Drawing.Color.Black;
            this.MainPage.Location = new System.Drawing.Point(10, 10);
            this.MainPage.Margin = new System.Windows.Forms.Padding(0);
            this.MainPage.Name = "MainPage";
            this.MainPage.Size = new System.Drawing.Size(664, 441);
            this.MainPage.TabIndex = 0;
            //
            // AdvancedExportPage
            //
            this.AdvancedExportPage.BackColor = System.Drawing.Color.White;
            this.AdvancedExportPage.CausesValidation = false;
            this.AdvancedExportPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedExportPage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.AdvancedExportPage.ForeColor = System.Drawing.Color.Black;
            this.AdvancedExportPage.Location = new System.Drawing.Point(10, 10);
            this.AdvancedExportPage.Margin = new System.Windows.Forms.Padding(0);
            this.AdvancedExportPage.Name = "AdvancedExportPage";
            this.AdvancedExportPage.Size = new System.Drawing.Size(664, 441);
            this.AdvancedExportPage.TabIndex = 1;
            this.AdvancedExportPage.Visible = false;
            //
            // AdvancedExportOptionsPage
            //
            this.AdvancedExportOptionsPage.BackColor = System.Drawing.Color.White;
            this.AdvancedExportOptionsPage.CausesValidation = false;
            this.AdvancedExportOptionsPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedExportOptionsPage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.AdvancedExportOptionsPage.ForeColor = System.Drawing.Color.Black;
            this.AdvancedExportOptionsPage.Location = new System.Drawing.Point(10, 10);
            this.AdvancedExportOptionsPage.Margin = new System.Windows.Forms.Padding(0);
            this.AdvancedExportOptionsPage.Name = "AdvancedExportOptionsPage";
            this.AdvancedExportOptionsPage.Size = new System.Drawing.Size(664, 441);
            this.AdvancedExportOptionsPage.TabIndex = 2;
            this.AdvancedExportOptionsPage.Visible = false;
            //
            // ProgressPage
            //
            this.ProgressPage.BackColor = System.Drawing.Color.White;
            this.ProgressPage.CausesValidation = false;
            this.ProgressPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgressPage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ProgressPage.ForeColor = System.Drawing.Color.Black;
            this.ProgressPage.Location = new System.Drawing.Point(10, 10);
            this.ProgressPage.Margin = new System.Windows.Forms.Padding(0);
            this.ProgressPage.Name = "ProgressPage";
            this.ProgressPage.ProgressPercentage = 0;
            this.ProgressPage.Size = new System.Drawing.Size(664, 441);
            this.ProgressPage.TabIndex = 3;
            //
            // ExportForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.MainPage);
            this.Controls.Add(this.AdvancedExportPage);
            this.Controls.Add(this.AdvancedExportOptionsPage);
            this.Controls.Add(this.ProgressPage);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 500);
            this.Name = "ExportForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_CAPTION_";
            this.ResumeLayout(false);
        }

        private MainPageControl MainPage;
        private AdvancedExportPageControl AdvancedExportPage;
        private AdvancedExportOptionsPageControl AdvancedExportOptionsPage;
        private ProgressPageControl ProgressPage;
    }
}
