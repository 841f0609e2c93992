/*
 * Wraps a Chart with controls that pick its time window and follow its autoscroll state. Each
 * radio button sets Chart.Viewport and Chart.Milestone to 5/1, 30/5 or 60/10 minutes and repaints.
 * The check box and the Chart's Scrolling event keep each other in step: ticking the box calls
 * Chart.Autoscroll, and scrolling ticks or unticks it. UpdateView passes the box's state to the
 * chart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot.Discover.Details
{
    public class SignalsView : UserControl
    {
        private IContainer components;
        private TableLayoutPanel InnerLayout;
        private RadioButton HighIntervalRadio;
        private RadioButton MiddleIntervalRadio;
        private RadioButton LowIntervalRadio;
        private CheckBox AutoScrollBox;
        private Chart Chart;
        private FlowLayoutPanel RadioButtonsPanel;
        private FlowLayoutPanel CheckBoxPanel;

        public SignalsView()
        {
            InitializeComponent();
            LowIntervalRadio.Text = string.Format(Lang.DSCV_DTS_RAD_INTERVAL, 5, Lang.GLOB_MIN);
            MiddleIntervalRadio.Text = string.Format(Lang.DSCV_DTS_RAD_INTERVAL, 30, Lang.GLOB_MIN);
            HighIntervalRadio.Text = string.Format(Lang.DSCV_DTS_RAD_INTERVAL, 60, Lang.GLOB_MIN);
            AutoScrollBox.Text = Lang.DSCV_DTS_CB_ENABLE_AUTOSCROLL;
            // These values are set here because the designer ticks LowIntervalRadio before its
            // handler is attached, so that handler never applies the 5-minute window at startup.
            Chart.Viewport = TimeSpan.FromMinutes(5);
            Chart.Milestone = TimeSpan.FromMinutes(1);
        }

        public void UpdateView()
        {
            Chart.UpdateView(AutoScrollBox.Checked);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Visibility changes in either direction call Autoscroll while the box is ticked.
            if (AutoScrollBox.Checked)
                Chart.Autoscroll();
        }

        private void LowIntervalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (LowIntervalRadio.Checked)
            {
                Chart.Viewport = TimeSpan.FromMinutes(5);
                Chart.Milestone = TimeSpan.FromMinutes(1);
                Chart.Invalidate();
            }
        }

        private void MiddleIntervalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (MiddleIntervalRadio.Checked)
            {
                Chart.Viewport = TimeSpan.FromMinutes(30);
                Chart.Milestone = TimeSpan.FromMinutes(5);
                Chart.Invalidate();
            }
        }

        private void HighIntervalRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (HighIntervalRadio.Checked)
            {
                Chart.Viewport = TimeSpan.FromMinutes(60);
                Chart.Milestone = TimeSpan.FromMinutes(10);
                Chart.Invalidate();
            }
        }

        private void AutoScrollBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoScrollBox.Checked)
                Chart.Autoscroll();
        }

        private void Chart_Scrolling(object sender, ScrollEventArgs e)
        {
            // Only a position exactly equal to 1 ticks the box. Changing Checked from false to
            // true raises AutoScrollBox_CheckedChanged, which then calls Autoscroll.
            AutoScrollBox.Checked = e.Pos == 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            InnerLayout = new TableLayoutPanel();
            RadioButtonsPanel = new FlowLayoutPanel();
            LowIntervalRadio = new RadioButton();
            MiddleIntervalRadio = new RadioButton();
            HighIntervalRadio = new RadioButton();
            CheckBoxPanel = new FlowLayoutPanel();
            AutoScrollBox = new CheckBox();
            Chart = new Chart();
            InnerLayout.SuspendLayout();
            RadioButtonsPanel.SuspendLayout();
            CheckBoxPanel.SuspendLayout();
            SuspendLayout();

            InnerLayout.ColumnCount = 2;
            InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            InnerLayout.ColumnStyles.Add(new ColumnStyle());
            InnerLayout.Controls.Add(Chart, 0, 1);
            InnerLayout.Controls.Add(RadioButtonsPanel, 0, 0);
            InnerLayout.Controls.Add(CheckBoxPanel, 1, 0);
            InnerLayout.Dock = DockStyle.Fill;
            InnerLayout.Location = new Point(0, 0);
            InnerLayout.Name = "InnerLayout";
            InnerLayout.RowCount = 2;
            InnerLayout.RowStyles.Add(new RowStyle());
            InnerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            InnerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            InnerLayout.Size = new Size(535, 301);
            InnerLayout.TabIndex = 0;

            RadioButtonsPanel.AutoSize = true;
            RadioButtonsPanel.Controls.Add(LowIntervalRadio);
            RadioButtonsPanel.Controls.Add(MiddleIntervalRadio);
            RadioButtonsPanel.Controls.Add(HighIntervalRadio);
            RadioButtonsPanel.Dock = DockStyle.Fill;
            RadioButtonsPanel.Location = new Point(30, 10);
            RadioButtonsPanel.Margin = new Padding(30, 10, 5, 0);
            RadioButtonsPanel.Name = "RadioButtonsPanel";
            RadioButtonsPanel.Size = new Size(359, 19);
            RadioButtonsPanel.TabIndex = 4;

            LowIntervalRadio.AutoSize = true;
            LowIntervalRadio.Checked = true;
            LowIntervalRadio.Font = new Font("Segoe UI Semibold", 9F);
            LowIntervalRadio.ForeColor = Color.FromArgb(60, 60, 60);
            LowIntervalRadio.Location = new Point(0, 0);
            LowIntervalRadio.Margin = new Padding(0);
            LowIntervalRadio.Name = "LowIntervalRadio";
            LowIntervalRadio.Size = new Size(56, 19);
            LowIntervalRadio.TabIndex = 0;
            LowIntervalRadio.TabStop = true;
            LowIntervalRadio.Text = "5 min";
            LowIntervalRadio.UseVisualStyleBackColor = true;
            LowIntervalRadio.CheckedChanged += LowIntervalRadio_CheckedChanged;

            MiddleIntervalRadio.AutoSize = true;
            MiddleIntervalRadio.Font = new Font("Segoe UI Semibold", 9F);
            MiddleIntervalRadio.ForeColor = Color.FromArgb(60, 60, 60);
            MiddleIntervalRadio.Location = new Point(56, 0);
            MiddleIntervalRadio.Margin = new Padding(0);
            MiddleIntervalRadio.Name = "MiddleIntervalRadio";
            MiddleIntervalRadio.Size = new Size(63, 19);
            MiddleIntervalRadio.TabIndex = 1;
            MiddleIntervalRadio.Text = "30 min";
            MiddleIntervalRadio.UseVisualStyleBackColor = true;
            MiddleIntervalRadio.CheckedChanged += MiddleIntervalRadio_CheckedChanged;

            HighIntervalRadio.AutoSize = true;
            HighIntervalRadio.Font = new Font("Segoe UI Semibold", 9F);
            HighIntervalRadio.ForeColor = Color.FromArgb(60, 60, 60);
            HighIntervalRadio.Location = new Point(119, 0);
            HighIntervalRadio.Margin = new Padding(0);
            HighIntervalRadio.Name = "HighIntervalRadio";
            HighIntervalRadio.Size = new Size(63, 19);
            HighIntervalRadio.TabIndex = 2;
            HighIntervalRadio.Text = "60 min";
            HighIntervalRadio.UseVisualStyleBackColor = true;
            HighIntervalRadio.CheckedChanged += HighIntervalRadio_CheckedChanged;

            CheckBoxPanel.AutoSize = true;
            CheckBoxPanel.Controls.Add(AutoScrollBox);
            CheckBoxPanel.Dock = DockStyle.Fill;
            CheckBoxPanel.Location = new Point(399, 10);
            CheckBoxPanel.Margin = new Padding(5, 10, 20, 0);
            CheckBoxPanel.Name = "CheckBoxPanel";
            CheckBoxPanel.Size = new Size(116, 19);
            CheckBoxPanel.TabIndex = 5;

            AutoScrollBox.AutoSize = true;
            AutoScrollBox.Checked = true;
            AutoScrollBox.CheckState = CheckState.Checked;
            AutoScrollBox.Font = new Font("Segoe UI Semibold", 9F);
            AutoScrollBox.ForeColor = Color.FromArgb(60, 60, 60);
            AutoScrollBox.Location = new Point(0, 0);
            AutoScrollBox.Margin = new Padding(0);
            AutoScrollBox.Name = "AutoScrollBox";
            AutoScrollBox.Size = new Size(116, 19);
            AutoScrollBox.TabIndex = 2;
            AutoScrollBox.Text = "Enable autoscroll";
            AutoScrollBox.TextAlign = ContentAlignment.MiddleCenter;
            AutoScrollBox.UseVisualStyleBackColor = true;
            AutoScrollBox.CheckedChanged += AutoScrollBox_CheckedChanged;

            InnerLayout.SetColumnSpan(Chart, 2);
            Chart.Dock = DockStyle.Fill;
            Chart.Font = new Font("Segoe UI", 7F, FontStyle.Bold);
            Chart.Location = new Point(10, 29);
            Chart.Margin = new Padding(5, 0, 5, 0);
            Chart.Name = "Chart";
            Chart.Size = new Size(515, 272);
            Chart.TabIndex = 3;
            Chart.Scrolling += new ScrollEventHandler(Chart_Scrolling);

            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            Controls.Add(InnerLayout);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "SignalsView";
            Size = new Size(535, 301);
            InnerLayout.ResumeLayout(false);
            InnerLayout.PerformLayout();
            RadioButtonsPanel.ResumeLayout(false);
            RadioButtonsPanel.PerformLayout();
            CheckBoxPanel.ResumeLayout(false);
            CheckBoxPanel.PerformLayout();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Because this class is declared in this namespace, code here resolves ScrollEventArgs to it
    /// rather than to the Windows Forms type of the same name.
    /// </summary>
    public class ScrollEventArgs : EventArgs
    {
        public double Pos { get; }

        public ScrollEventArgs(double pos)
        {
            Pos = pos;
        }
    }
}
