namespace NetSpot.Discover.Details
{
	partial class Channel5TabControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
			this.TopLabel = new System.Windows.Forms.Label();
			this.BottomLabel = new System.Windows.Forms.Label();
			this.AvarageSignalControl = new System.Windows.Forms.CheckBox();
			this.Channel5Graphs = new NsCh5Chart();
			this.InnerLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// InnerLayout
			// 
			this.InnerLayout.ColumnCount = 1;
			this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.InnerLayout.Controls.Add(this.TopLabel, 0, 1);
			this.InnerLayout.Controls.Add(this.BottomLabel, 0, 3);
			this.InnerLayout.Controls.Add(this.AvarageSignalControl, 0, 0);
			this.InnerLayout.Controls.Add(this.Channel5Graphs, 0, 2);
			this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InnerLayout.Location = new System.Drawing.Point(0, 0);
			this.InnerLayout.Name = "InnerLayout";
			this.InnerLayout.RowCount = 4;
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.InnerLayout.Size = new System.Drawing.Size(933, 288);
			this.InnerLayout.TabIndex = 0;
			// 
			// TopLabel
			// 
			this.TopLabel.AutoSize = true;
			this.TopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TopLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
			this.TopLabel.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.TopLabel.Location = new System.Drawing.Point(5, 44);
			this.TopLabel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 10);
			this.TopLabel.Name = "TopLabel";
			this.TopLabel.Size = new System.Drawing.Size(923, 15);
			this.TopLabel.TabIndex = 0;
			this.TopLabel.Text = "5 GHz WiFi Frequency";
			this.TopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BottomLabel
			// 
			this.BottomLabel.AutoSize = true;
			this.BottomLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BottomLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
			this.BottomLabel.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.BottomLabel.Location = new System.Drawing.Point(5, 258);
			this.BottomLabel.Margin = new System.Windows.Forms.Padding(5, 10, 5, 15);
			this.BottomLabel.Name = "BottomLabel";
			this.BottomLabel.Size = new System.Drawing.Size(923, 15);
			this.BottomLabel.TabIndex = 1;
			this.BottomLabel.Text = "5 GHz Channels";
			this.BottomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AvarageSignalControl
			// 
			this.AvarageSignalControl.AutoSize = true;
			this.AvarageSignalControl.Checked = true;
			this.AvarageSignalControl.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AvarageSignalControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.AvarageSignalControl.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
			this.AvarageSignalControl.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.AvarageSignalControl.Location = new System.Drawing.Point(684, 10);
			this.AvarageSignalControl.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
			this.AvarageSignalControl.Name = "AvarageSignalControl";
			this.AvarageSignalControl.Size = new System.Drawing.Size(244, 19);
			this.AvarageSignalControl.TabIndex = 3;
			this.AvarageSignalControl.Text = "Show avarage value for inactive networks";
			this.AvarageSignalControl.UseVisualStyleBackColor = true;
			this.AvarageSignalControl.CheckedChanged += new System.EventHandler(this.AvarageSignalControl_CheckedChanged);
			// 
			// Channel5Graphs
			// 
			this.Channel5Graphs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Channel5Graphs.IsShowingInactiveNetworks = true;
			this.Channel5Graphs.Location = new System.Drawing.Point(10, 74);
			this.Channel5Graphs.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
			this.Channel5Graphs.Name = "Channel5Graphs";
			this.Channel5Graphs.Size = new System.Drawing.Size(913, 169);
			this.Channel5Graphs.TabIndex = 4;
			// 
			// Channel5TabControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.InnerLayout);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.Name = "Channel5TabControl";
			this.Size = new System.Drawing.Size(933, 288);
			this.InnerLayout.ResumeLayout(false);
			this.InnerLayout.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel InnerLayout;
		private System.Windows.Forms.Label TopLabel;
		private System.Windows.Forms.Label BottomLabel;
		private System.Windows.Forms.CheckBox AvarageSignalControl;
		public NsCh5Chart Channel5Graphs;
	}
}
