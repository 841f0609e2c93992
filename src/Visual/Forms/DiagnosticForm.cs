/*
 * A console window that shows a debugger's log and lets the user write verbose entries to it. When
 * the form is first shown, it appends the debugger's full Content. After that, each Logged event
 * appends its formatted record, and m_IsContentLoaded drops any events that arrive before then.
 * Pressing Return in the terminal box, with no modifier keys, passes its text to the debugger as a
 * Verbose entry. Alt+C closes the window, and Dispose detaches the event handler.
 */
using System;
using System.Windows.Forms;

using NetSpot.Core.Diagnostics;
using NetSpot.Controls;
using Label = NetSpot.Controls.Label;


namespace NetSpot.Visual.Forms
{
    internal class DiagnosticForm : Form
    {
        private Debugger m_Debugger;
        /// <summary>
        /// Volatile because Logged may be raised on a thread other than the UI thread; it becomes
        /// true only after OnShown has filled the log.
        /// </summary>
        private volatile bool m_IsContentLoaded;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel m_InnerLayout_TableLayoutPanel;
        private System.Windows.Forms.TextBox m_Terminal_TextBox;
        private System.Windows.Forms.TextBox m_Log_TextBox;
        private Separator m_LogTop_Separator;
        private Separator m_LogBottom_Separator;
        private Label m_Terminal_Label;

        public DiagnosticForm(Debugger debugger)
            : base()
        {
            // check
            if (debugger == null)
                throw new ArgumentNullException(nameof(debugger), "The parameter value is null.");

            // initialize window
            InitializeComponent();

            // register debugger events
            m_Debugger = debugger;
            m_Debugger.Logged += new LogEventHandler(Debugger_Logged);
            m_IsContentLoaded = false;
        }


        protected override void OnShown(EventArgs args)
        {
            base.OnShown(args);

            // fill log
            UpdateLogTextBox(m_Debugger.Content);
            m_IsContentLoaded = true;
        }

        /// <summary>
        /// Fires even while a child control has focus, because InitializeComponent sets KeyPreview
        /// to true.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            // look for close hot key
            if (!args.Control && !args.Shift && args.Alt && (args.KeyCode == Keys.C))
                Close();
        }
        
        private void UpdateLogTextBox(string content)
        {
            // check thread synchronization
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has appended the text, so
                // records stay in the order they were raised.
                Invoke(new Action<string>(UpdateLogTextBox), new object[] { content });
                return;
            }

            // update log
            if (content != null)
                m_Log_TextBox.AppendText(content);
        }

        private void Debugger_Logged(object sender, LogEventArgs args)
        {
            // check
            if (m_IsContentLoaded)
                UpdateLogTextBox(args.FormattedRecord);
        }

        /// <summary>
        /// Empty text is ignored, and the box clears after each entry; MaxLength caps an entry at
        /// 1024 characters.
        /// </summary>
        private void Terminal_TextBox_KeyDown(object sender, KeyEventArgs args)
        {
            // unused modifers
            if (args.Control || args.Shift || args.Alt)
                return;

            // look for return key
            if (args.KeyCode == Keys.Return && !m_Terminal_TextBox.Text.Equals(string.Empty))
            {
                // log
                m_Debugger.Log(ImportanceType.Verbose, m_Terminal_TextBox.Text);
                m_Terminal_TextBox.Text = string.Empty;
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Detaching here stops the debugger from calling into this form, and holding a
            // reference to it, after disposal.
            if (disposing)
                m_Debugger.Logged -= Debugger_Logged;
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Terminal_TextBox = new System.Windows.Forms.TextBox();
            this.m_Log_TextBox = new System.Windows.Forms.TextBox();
            this.m_LogBottom_Separator = new Separator();
            this.m_LogTop_Separator = new Separator();
            this.m_Terminal_Label = new Label();
            this.m_InnerLayout_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.m_InnerLayout_TableLayoutPanel.ColumnCount = 2;
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_LogBottom_Separator, 0, 2);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Terminal_TextBox, 1, 3);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Log_TextBox, 0, 1);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_LogTop_Separator, 0, 0);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Terminal_Label, 0, 3);
            this.m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
            this.m_InnerLayout_TableLayoutPanel.RowCount = 4;
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(884, 461);
            this.m_InnerLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_Terminal_TextBox
            // 
            this.m_Terminal_TextBox.BackColor = System.Drawing.Color.White;
            this.m_Terminal_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_Terminal_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Terminal_TextBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_Terminal_TextBox.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.m_Terminal_TextBox.Location = new System.Drawing.Point(82, 437);
            this.m_Terminal_TextBox.Margin = new System.Windows.Forms.Padding(4, 8, 8, 8);
            this.m_Terminal_TextBox.MaxLength = 1024;
            this.m_Terminal_TextBox.Name = "m_Terminal_TextBox";
            this.m_Terminal_TextBox.Size = new System.Drawing.Size(794, 16);
            this.m_Terminal_TextBox.TabIndex = 0;
            this.m_Terminal_TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(Terminal_TextBox_KeyDown);
            // 
            // m_Log_TextBox
            // 
            this.m_Log_TextBox.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.m_Log_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_Log_TextBox.CausesValidation = false;
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_Log_TextBox, 2);
            this.m_Log_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Log_TextBox.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.m_Log_TextBox.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.m_Log_TextBox.Location = new System.Drawing.Point(0, 1);
            this.m_Log_TextBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_Log_TextBox.MaxLength = int.MaxValue;
            this.m_Log_TextBox.Multiline = true;
            this.m_Log_TextBox.Name = "m_Log_TextBox";
            this.m_Log_TextBox.ReadOnly = true;
            this.m_Log_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_Log_TextBox.Size = new System.Drawing.Size(884, 427);
            this.m_Log_TextBox.TabIndex = 1;
            // 
            // m_LogBottom_Separator
            // 
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_LogBottom_Separator, 2);
            this.m_LogBottom_Separator.DashPattern = new float[] {
        3F,
        1F};
            this.m_LogBottom_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LogBottom_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_LogBottom_Separator.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_LogBottom_Separator.Location = new System.Drawing.Point(0, 428);
            this.m_LogBottom_Separator.Margin = new System.Windows.Forms.Padding(0);
            this.m_LogBottom_Separator.Name = "m_LogBottom_Separator";
            this.m_LogBottom_Separator.Size = new System.Drawing.Size(884, 1);
            this.m_LogBottom_Separator.TabIndex = 3;
            // 
            // m_LogTop_Separator
            // 
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_LogTop_Separator, 2);
            this.m_LogTop_Separator.DashPattern = new float[] {
        3F,
        1F};
            this.m_LogTop_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LogTop_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_LogTop_Separator.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_LogTop_Separator.Location = new System.Drawing.Point(0, 0);
            this.m_LogTop_Separator.Margin = new System.Windows.Forms.Padding(0);
            this.m_LogTop_Separator.Name = "m_LogTop_Separator";
            this.m_LogTop_Separator.Size = new System.Drawing.Size(884, 1);
            this.m_LogTop_Separator.TabIndex = 2;
            // 
            // m_Terminal_Label
            // 
            this.m_Terminal_Label.AutoSize = true;
            this.m_Terminal_Label.BackgroundPicture = null;
            this.m_Terminal_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Terminal_Label.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.m_Terminal_Label.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.m_Terminal_Label.Location = new System.Drawing.Point(8, 437);
            this.m_Terminal_Label.Margin = new System.Windows.Forms.Padding(8, 8, 0, 8);
            this.m_Terminal_Label.Name = "m_Terminal_Label";
            this.m_Terminal_Label.Size = new System.Drawing.Size(70, 16);
            this.m_Terminal_Label.TabIndex = 4;
            this.m_Terminal_Label.Text = "Verbose >";
            // 
            // DiagnosticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.m_InnerLayout_TableLayoutPanel);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.MinimumSize = new System.Drawing.Size(450, 250);
            this.Name = "DiagnosticForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Console";
            this.m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
            this.m_InnerLayout_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
