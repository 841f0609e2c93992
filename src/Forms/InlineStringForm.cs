/*
 * A modal dialog that asks for one line of text, shown beside a caption label and answered with OK
 * or Cancel. Callers set Parameter and Value, or use the two-argument constructor, show the dialog
 * and read Value after OK. While CanBeEmpty is false, the text box's validation keeps focus in an
 * empty box. Cancel skips validation, and a close with a Cancel result is not held back by it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Controls;
using NetSpot.Localization;

namespace NetSpot.Forms
{
	public class InlineStringForm : Form
	{
		[Browsable(false)]
		public string Parameter
		{
			get
			{
				return HeaderLabel.Text;
			}

			set
			{
				// Null or blank input falls back to the localized default label. Otherwise at most
				// one colon is added, so "Name" becomes "Name:" and "Name:" stays as it is.
				if (String.IsNullOrWhiteSpace(value))
				{
					value = Lang.TB_DEFAULT_VALUE;
				}
				else if (!value.EndsWith(":"))
				{
					value += ":";
				}

				HeaderLabel.Text = value;
			}
		}

		[Browsable(false)]
		public string Value
		{
			get
			{
				return ValueTextBox.Text;
			}

			set
			{
				ValueTextBox.Text = value;
			}
		}

		[Browsable(false)]
		public bool CanBeEmpty
		{
			get
			{
				return m_CanBeEmpty;
			}

			set
			{
				m_CanBeEmpty = value;
			}
		}

		[Browsable(false)]
		public int MaxLength
		{
			get
			{
				return ValueTextBox.MaxLength;
			}

			set
			{
				ValueTextBox.MaxLength = value;
			}
		}

		public InlineStringForm()
		{
			m_CanBeEmpty = false;

			InitializeComponent();

			OkBtn.Text = Lang.TB_BTN_OK;
			CancelBtn.Text = Lang.TB_BTN_CANCEL;
		}

		public InlineStringForm(string caption, string parameter) : this()
		{
			Text = caption;
			Parameter = parameter;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			ValueTextBox.Focus();
			// Puts the caret after the preset text instead of selecting all of it.
			ValueTextBox.SelectionStart = ValueTextBox.Text.Length;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Dismissing without accepting must not be blocked by the value check.
			if (DialogResult == DialogResult.Cancel)
			{
				e.Cancel = false;
			}

			base.OnFormClosing(e);
		}

		protected override void OnKeyDown(KeyEventArgs args)
		{
			base.OnKeyDown(args);

			if (args.KeyCode == Keys.Escape)
			{
				// KeyPreview is set, so the form sees Escape first. Assigning DialogResult closes
				// the modal dialog.
				DialogResult = DialogResult.Cancel;
			}
		}

		private void ValueTextBox_Validating(object sender, CancelEventArgs e)
		{
			// Only an exactly empty string is rejected, so whitespace-only text passes.
			if ((((System.Windows.Forms.TextBox)sender).Text.Equals(String.Empty)) && (!m_CanBeEmpty))
			{
				e.Cancel = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			InnerLayout = new TableLayoutPanel();
			BottomLayoutSeparator = new Separator();
			HeaderLabel = new NetSpot.Controls.Label();
			ValueTextBox = new NetSpot.Controls.TextBox();
			BottomLayout = new FlowLayoutPanel();
			CancelBtn = new NetSpot.Controls.Button();
			OkBtn = new NetSpot.Controls.Button();
			InnerLayout.SuspendLayout();
			BottomLayout.SuspendLayout();
			SuspendLayout();
			InnerLayout.ColumnCount = 4;
			InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			InnerLayout.ColumnStyles.Add(new ColumnStyle());
			InnerLayout.ColumnStyles.Add(new ColumnStyle());
			InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			InnerLayout.Controls.Add(BottomLayoutSeparator, 0, 3);
			InnerLayout.Controls.Add(HeaderLabel, 1, 1);
			InnerLayout.Controls.Add(ValueTextBox, 2, 1);
			InnerLayout.Controls.Add(BottomLayout, 0, 4);
			InnerLayout.Dock = DockStyle.Fill;
			InnerLayout.Location = new Point(0, 0);
			InnerLayout.Margin = new Padding(0);
			InnerLayout.Name = "InnerLayout";
			InnerLayout.RowCount = 5;
			InnerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			InnerLayout.RowStyles.Add(new RowStyle());
			InnerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			InnerLayout.RowStyles.Add(new RowStyle());
			InnerLayout.RowStyles.Add(new RowStyle());
			InnerLayout.Size = new Size(434, 121);
			InnerLayout.TabIndex = 0;
			BottomLayoutSeparator.AutoSize = true;
			BottomLayoutSeparator.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			InnerLayout.SetColumnSpan(BottomLayoutSeparator, 4);
			BottomLayoutSeparator.DashPattern = new float[]{
				3f,
				1f
			};
			BottomLayoutSeparator.Dock = DockStyle.Fill;
			BottomLayoutSeparator.Font = new Font("Segoe UI Semibold", 9f);
			BottomLayoutSeparator.ForeColor = Color.FromArgb(235, 235, 235);
			BottomLayoutSeparator.Location = new Point(0, 79);
			BottomLayoutSeparator.Margin = new Padding(0);
			BottomLayoutSeparator.MinimumSize = new Size(1, 1);
			BottomLayoutSeparator.Name = "BottomLayoutSeparator";
			BottomLayoutSeparator.Size = new Size(434, 1);
			BottomLayoutSeparator.TabIndex = 4;
			HeaderLabel.AutoSize = true;
			HeaderLabel.BackgroundPicture = null;
			HeaderLabel.Dock = DockStyle.Fill;
			HeaderLabel.Location = new Point(56, 28);
			HeaderLabel.Margin = new Padding(5);
			HeaderLabel.Name = "HeaderLabel";
			HeaderLabel.Size = new Size(62, 23);
			HeaderLabel.TabIndex = 0;
			HeaderLabel.Text = "_HEADER_";
			HeaderLabel.TextAlign = ContentAlignment.MiddleRight;
			ValueTextBox.BackColor = Color.White;
			ValueTextBox.Dock = DockStyle.Fill;
			ValueTextBox.Font = new Font("Segoe UI Semibold", 9f);
			ValueTextBox.ForeColor = Color.Black;
			ValueTextBox.Location = new Point(128, 28);
			ValueTextBox.Margin = new Padding(5);
			ValueTextBox.MaxLength = 255;
			ValueTextBox.Name = "ValueTextBox";
			ValueTextBox.Size = new Size(250, 23);
			ValueTextBox.TabIndex = 1;
			ValueTextBox.Text = "_VALUE_";
			ValueTextBox.Validating += ValueTextBox_Validating;
			BottomLayout.AutoSize = true;
			BottomLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BottomLayout.BackColor = Color.WhiteSmoke;
			InnerLayout.SetColumnSpan(BottomLayout, 4);
			BottomLayout.Controls.Add(CancelBtn);
			BottomLayout.Controls.Add(OkBtn);
			BottomLayout.Dock = DockStyle.Fill;
			BottomLayout.FlowDirection = FlowDirection.RightToLeft;
			BottomLayout.Location = new Point(0, 80);
			BottomLayout.Margin = new Padding(0);
			BottomLayout.Name = "BottomLayout";
			BottomLayout.Size = new Size(434, 41);
			BottomLayout.TabIndex = 2;
			CancelBtn.BackColor = Color.FromArgb(235, 235, 235);
			CancelBtn.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			CancelBtn.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			CancelBtn.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			CancelBtn.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			CancelBtn.BorderColor = Color.FromArgb(230, 230, 230);
			CancelBtn.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			CancelBtn.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			CancelBtn.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			CancelBtn.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			CancelBtn.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			CancelBtn.DialogResult = DialogResult.Cancel;
			CancelBtn.CausesValidation = false;
			CancelBtn.Font = new Font("Segoe UI Semibold", 9f);
			CancelBtn.ForeColor = Color.Black;
			CancelBtn.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			CancelBtn.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			CancelBtn.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			CancelBtn.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			CancelBtn.Location = new Point(339, 5);
			CancelBtn.Margin = new Padding(5);
			CancelBtn.Menu = null;
			CancelBtn.Name = "CancelBtn";
			CancelBtn.Padding = new Padding(2, 3, 2, 2);
			CancelBtn.Picture = null;
			CancelBtn.PictureTextSpace = 2;
			CancelBtn.Size = new Size(90, 30);
			CancelBtn.TabIndex = 0;
			CancelBtn.Text = "&Cancel";
			OkBtn.BackColor = Color.FromArgb(235, 235, 235);
			OkBtn.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			OkBtn.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			OkBtn.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			OkBtn.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			OkBtn.BorderColor = Color.FromArgb(230, 230, 230);
			OkBtn.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			OkBtn.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			OkBtn.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			OkBtn.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			OkBtn.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			OkBtn.DialogResult = DialogResult.OK;
			OkBtn.Font = new Font("Segoe UI Semibold", 9f);
			OkBtn.ForeColor = Color.Black;
			OkBtn.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			OkBtn.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			OkBtn.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			OkBtn.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			OkBtn.Location = new Point(244, 5);
			OkBtn.Margin = new Padding(5, 5, 0, 5);
			OkBtn.Menu = null;
			OkBtn.Name = "OkBtn";
			OkBtn.Padding = new Padding(2, 3, 2, 2);
			OkBtn.Picture = null;
			OkBtn.PictureTextSpace = 2;
			OkBtn.Size = new Size(90, 30);
			OkBtn.TabIndex = 1;
			OkBtn.Text = "&OK";
			AcceptButton = OkBtn;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			CancelButton = CancelBtn;
			ClientSize = new Size(434, 121);
			Controls.Add(InnerLayout);
			DoubleBuffered = true;
			Font = new Font("Segoe UI Semibold", 9f);
			ForeColor = Color.Black;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "InlineStringForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "_CAPTION_";
			InnerLayout.ResumeLayout(false);
			InnerLayout.PerformLayout();
			BottomLayout.ResumeLayout(false);
			ResumeLayout(false);
		}

		#region Variables declaration
		private TableLayoutPanel InnerLayout;
		private Controls.Label HeaderLabel;
		private Controls.TextBox ValueTextBox;
		private FlowLayoutPanel BottomLayout;
		private Separator BottomLayoutSeparator;
		private Controls.Button CancelBtn;
		private Controls.Button OkBtn;
		private bool m_CanBeEmpty;
		private IContainer components;
		#endregion
	}
}
