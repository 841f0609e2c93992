/*
 * A user control that shows a header and two buttons, Relocate and Remove, next to a scan point;
 * it never changes the scan point itself but turns each button click into the RelocateRequested or
 * RemoveRequested event, so the host decides what happens. WlanNetworkEventArgs carries one
 * non-null WlanNetwork to event handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms.Design;
using NetSpot.Survey.II;

namespace NetSpot.Survey {
	/// <summary>
	/// The control to display near the scan point.
	/// </summary>
	public class ScanPointContextControl : UserControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// The table has three columns and five rows; the outer column and row pairs each take 50%,
		/// so the header (row 1) and the two buttons (rows 2 and 3) stay centred in the middle
		/// auto-sized column.
		/// </summary>
		private TableLayoutPanel m_InnerLayout_TableLayoutPanel;
		private NetSpot.Controls.Button m_Relocate_Button;
		private NetSpot.Controls.Button m_Remove_Button;
		private NetSpot.Controls.Label m_Header_Label;

		/// <summary>
		/// Raised when user wants to change position of this scan point.
		/// </summary>
		[Category("Behavior")]
		public event EventHandler RelocateRequested;
		/// <summary>
		/// Raised when user wants to remove this scan point.
		/// </summary>
		[Category("Behavior")]
		public event EventHandler RemoveRequested;

		/// <summary>
		/// Initializes a new instance of the ScanPointContextControl class.
		/// </summary>
		public ScanPointContextControl() {
			// InitializeComponent must run first because it creates the label and buttons; the
			// localized strings then replace the designer's placeholder texts.
			InitializeComponent();
			m_Header_Label.Text = Localization.Lang.SRV_POP_SCAN_POINT_ACTIONS;
			m_Relocate_Button.Text = Localization.Lang.SRV_POP_BTN_RELOCATE_SCAN_POINT;
			m_Remove_Button.Text = Localization.Lang.SRV_POP_BTN_REMOVE_SCAN_POINT;
		}

		/// <summary>
		/// Raises the RelocateRequested event.
		/// </summary>
		/// <param name="args">The event arguments object passed to the event handlers.</param>
		/// <seealso cref="RelocateRequested"/>
		private void OnRelocateRequested(EventArgs args) {
			// With no subscribers the event field is null, and invoking it would throw, so the
			// call is skipped.
			if(RelocateRequested != null) {
				RelocateRequested(this, args);
			}
		}

		/// <summary>
		/// Raises the RemoveRequested event.
		/// </summary>
		/// <param name="args">The event arguments object passed to the event handlers.</param>
		/// <seealso cref="RemoveRequested"/>
		private void OnRemoveRequested(EventArgs args) {
			if(RemoveRequested != null) {
				RemoveRequested(this, args);
			}
		}

		/// <summary>
		/// Handles the 'Relocate...' button's Click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="args">A EventArgs that contains the event data.</param>
		private void Relocate_Button_Click(Object sender, System.EventArgs args) {
			// The click's EventArgs are forwarded unchanged, while the sender becomes this control
			// rather than the button.
			OnRelocateRequested(args);
		}

		/// <summary>
		/// Handles the 'Remove' button's Click event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="args">A EventArgs that contains the event data.</param>
		private void Remove_Button_Click(Object sender, System.EventArgs args) {
			OnRemoveRequested(args);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(Boolean disposing) {
			// Designer components are released only on an explicit dispose; the null check skips
			// them when none were created, and base.Dispose runs in every case.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.m_InnerLayout_TableLayoutPanel = new TableLayoutPanel();
			this.m_Relocate_Button = new NetSpot.Controls.Button();
			this.m_Remove_Button = new NetSpot.Controls.Button();
			this.m_Header_Label = new NetSpot.Controls.Label();
			this.m_InnerLayout_TableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_InnerLayout_TableLayoutPanel
			// 
			this.m_InnerLayout_TableLayoutPanel.AutoSize = true;
			this.m_InnerLayout_TableLayoutPanel.ColumnCount = 3;
			this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Relocate_Button, 1, 2);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Remove_Button, 1, 3);
			this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Header_Label, 1, 1);
			this.m_InnerLayout_TableLayoutPanel.Dock = DockStyle.Fill;
			this.m_InnerLayout_TableLayoutPanel.Location = new Point(0, 0);
			this.m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
			this.m_InnerLayout_TableLayoutPanel.RowCount = 5;
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
			this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.m_InnerLayout_TableLayoutPanel.Size = new Size(120, 100);
			this.m_InnerLayout_TableLayoutPanel.TabIndex = 0;
			// 
			// m_Relocate_Button
			// 
			this.m_Relocate_Button.BackColor = Color.FromArgb(235, 235, 235);
			this.m_Relocate_Button.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.m_Relocate_Button.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			this.m_Relocate_Button.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			this.m_Relocate_Button.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			this.m_Relocate_Button.BorderColor = Color.FromArgb(230, 230, 230);
			this.m_Relocate_Button.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.m_Relocate_Button.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			this.m_Relocate_Button.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			this.m_Relocate_Button.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			this.m_Relocate_Button.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			this.m_Relocate_Button.Dock = DockStyle.Fill;
			this.m_Relocate_Button.Font = new Font("Segoe UI Semibold", 9F);
			this.m_Relocate_Button.ForeColor = Color.Black;
			this.m_Relocate_Button.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			this.m_Relocate_Button.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			this.m_Relocate_Button.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			this.m_Relocate_Button.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			this.m_Relocate_Button.Location = new Point(15, 35);
			this.m_Relocate_Button.Margin = new Padding(5);
			this.m_Relocate_Button.Menu = null;
			this.m_Relocate_Button.Name = "m_Relocate_Button";
			this.m_Relocate_Button.Picture = null;
			this.m_Relocate_Button.PictureTextSpace = 2;
			this.m_Relocate_Button.Size = new Size(90, 22);
			this.m_Relocate_Button.TabIndex = 0;
			this.m_Relocate_Button.Text = "Re&locate";
			this.m_Relocate_Button.Click += new EventHandler(this.Relocate_Button_Click);
			// 
			// m_Remove_Button
			// 
			this.m_Remove_Button.BackColor = Color.FromArgb(235, 235, 235);
			this.m_Remove_Button.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.m_Remove_Button.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			this.m_Remove_Button.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			this.m_Remove_Button.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			this.m_Remove_Button.BorderColor = Color.FromArgb(230, 230, 230);
			this.m_Remove_Button.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.m_Remove_Button.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			this.m_Remove_Button.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			this.m_Remove_Button.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			this.m_Remove_Button.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			this.m_Remove_Button.Dock = DockStyle.Fill;
			this.m_Remove_Button.Font = new Font("Segoe UI Semibold", 9F);
			this.m_Remove_Button.ForeColor = Color.Black;
			this.m_Remove_Button.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			this.m_Remove_Button.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			this.m_Remove_Button.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			this.m_Remove_Button.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			this.m_Remove_Button.Location = new Point(15, 67);
			this.m_Remove_Button.Margin = new Padding(5);
			this.m_Remove_Button.Menu = null;
			this.m_Remove_Button.Name = "m_Remove_Button";
			this.m_Remove_Button.Picture = null;
			this.m_Remove_Button.PictureTextSpace = 2;
			this.m_Remove_Button.Size = new Size(90, 22);
			this.m_Remove_Button.TabIndex = 1;
			this.m_Remove_Button.Text = "&Remove";
			this.m_Remove_Button.Click += new EventHandler(this.Remove_Button_Click);
			// 
			// m_Header_Label
			// 
			this.m_Header_Label.AutoSize = true;
			this.m_Header_Label.BackgroundPicture = null;
			this.m_Header_Label.Dock = DockStyle.Fill;
			this.m_Header_Label.Location = new Point(15, 10);
			this.m_Header_Label.Margin = new Padding(5);
			this.m_Header_Label.Name = "m_Header_Label";
			this.m_Header_Label.Size = new Size(90, 15);
			this.m_Header_Label.TabIndex = 2;
			this.m_Header_Label.Text = "Bad location?";
			this.m_Header_Label.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// ScanPointContextControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.m_InnerLayout_TableLayoutPanel);
			this.DoubleBuffered = true;
			this.Font = new Font("Segoe UI Semibold", 9F);
			this.ForeColor = Color.Black;
			this.Name = "ScanPointContextControl";
			this.Size = new Size(120, 100);
			this.m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
			this.m_InnerLayout_TableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}


	/// <summary>
	/// Contains <see cref="WlanNetwork"/>.
	/// </summary>
	/// <seealso cref="System.EventArgs" />
	public class WlanNetworkEventArgs : EventArgs {
		/// <summary>
		/// The network
		/// </summary>
		private WlanNetwork m_Network;

		/// <summary>
		/// Gets the network.
		/// </summary>
		/// <value>
		/// The network.
		/// </value>
		public WlanNetwork Network {
			get {
				return m_Network;
			}
		}

		/// <summary>
		/// Rejecting null here means handlers can read Network without checking it.
		/// </summary>
		public WlanNetworkEventArgs(WlanNetwork network) {
			if(network == null) {
				throw new ArgumentNullException("network", "The value of the parameter is null.");
			}
			m_Network = network;
		}
	}
}
