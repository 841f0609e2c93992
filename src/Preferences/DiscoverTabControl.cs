/*
 * Shows the Discover scan-interval setting as a drop-down and keeps it in step with the
 * application settings. The constructor builds a table of four localized labels mapped to TimeSpan
 * values. It then replaces the designer's items with those labels and selects the saved value
 * through Reload. Choosing an item writes the matching TimeSpan back and saves the settings at
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using NetSpot.Localization;

namespace NetSpot.Preferences
{
	/// <summary>
	/// This control is a part of Preferences dialog, designed for <b>Discover</b> tab.
	/// </summary>
	public class DiscoverTabControl : UserControl
	{
		/// <summary>
		/// Keys are the combo box texts, and lookups in both directions go through this table, so
		/// each label and each interval must be unique.
		/// </summary>
		private Dictionary<string, TimeSpan> m_ScanTimeSpanDictionary;

		private IContainer components;
		private TableLayoutPanel m_InnerLayout_TableLayoutPanel;
		private NetSpot.Controls.Label m_ScanTimeSpan_Label;
		private ComboBox m_ScanTimeSpan_ComboBox;

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoverTabControl"/> class.
		/// </summary>
		public DiscoverTabControl()
		{
			// Prepare items
			m_ScanTimeSpanDictionary = new Dictionary<string, TimeSpan>(4)
			{
				{ String.Format(Lang.PREF_DSCV_CMB_SCAN_INTERVAL, 5, Lang.GLOB_SEC), TimeSpan.FromSeconds(5) },
				{ String.Format(Lang.PREF_DSCV_CMB_SCAN_INTERVAL, 10, Lang.GLOB_SEC), TimeSpan.FromSeconds(10) },
				{ String.Format(Lang.PREF_DSCV_CMB_SCAN_INTERVAL, 30, Lang.GLOB_SEC), TimeSpan.FromSeconds(30) },
				{ String.Format(Lang.PREF_DSCV_CMB_SCAN_INTERVAL, 1, Lang.GLOB_MIN), TimeSpan.FromMinutes(1) }
			};

			InitializeComponent();

			// Fill controls
			m_ScanTimeSpan_Label.Text = Lang.PREF_DSCV_SCAN_INTERVAL;

			// The designer adds plain strings that are not keys of the table; if they stayed,
			// picking one would make the lookup in the selection handler throw.
			m_ScanTimeSpan_ComboBox.Items.Clear();
			m_ScanTimeSpan_ComboBox.Items.AddRange(m_ScanTimeSpanDictionary.Keys.ToArray());

			Reload();
		}

		/// <summary>
		/// Reloads this instance.
		/// </summary>
		public void Reload()
		{
			TimeSpan value = Properties.Settings.Default.DiscoverScanTimeSpan;

			// Single throws unless exactly one interval equals the saved value, so a saved value
			// other than 5 s, 10 s, 30 s or 1 min fails here.
			string key = m_ScanTimeSpanDictionary.Single(o => o.Value == value).Key;

			// When this changes the selection, SelectedIndexChanged runs, which writes the same
			// value back and saves the settings.
			m_ScanTimeSpan_ComboBox.SelectedItem = key;
		}

		/// <summary>
		/// Handles event <b>SelectedIndexChanged</b> for combobox:
		/// <see cref="m_ScanTimeSpan_ComboBox"/>
		/// </summary>
		/// <param name="sender">The <see cref="ComboBox"/> the sent the event.</param>
		/// <param name="e">The parameters of the event.</param>
		private void ScanTimeSpan_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			string key = (string)comboBox.Items[comboBox.SelectedIndex];

			TimeSpan value = m_ScanTimeSpanDictionary[key];

			// Saving right away means a choice takes effect without any separate apply step.
			Properties.Settings.Default.DiscoverScanTimeSpan = value;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			m_InnerLayout_TableLayoutPanel = new TableLayoutPanel();
			m_ScanTimeSpan_Label = new NetSpot.Controls.Label();
			m_ScanTimeSpan_ComboBox = new ComboBox();
			m_InnerLayout_TableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// m_InnerLayout_TableLayoutPanel
			// 
			m_InnerLayout_TableLayoutPanel.ColumnCount = 1;
			m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_ScanTimeSpan_Label, 0, 0);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_ScanTimeSpan_ComboBox, 0, 1);
			m_InnerLayout_TableLayoutPanel.Dock = DockStyle.Fill;
			m_InnerLayout_TableLayoutPanel.Location = new Point(20, 20);
			m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
			m_InnerLayout_TableLayoutPanel.RowCount = 3;
			m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
			m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
			m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			m_InnerLayout_TableLayoutPanel.Size = new Size(560, 80);
			m_InnerLayout_TableLayoutPanel.TabIndex = 0;
			// 
			// m_ScanTimeSpan_Label
			// 
			m_ScanTimeSpan_Label.AutoSize = true;
			m_ScanTimeSpan_Label.BackgroundPicture = null;
			m_ScanTimeSpan_Label.Dock = DockStyle.Fill;
			m_ScanTimeSpan_Label.Location = new Point(5, 5);
			m_ScanTimeSpan_Label.Margin = new Padding(5);
			m_ScanTimeSpan_Label.Name = "m_ScanTimeSpan_Label";
			m_ScanTimeSpan_Label.Size = new Size(550, 15);
			m_ScanTimeSpan_Label.TabIndex = 0;
			m_ScanTimeSpan_Label.Text = "Wi-Fi scaning interval:";
			// 
			// m_ScanTimeSpan_ComboBox
			// 
			m_ScanTimeSpan_ComboBox.BackColor = Color.White;
			m_ScanTimeSpan_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_ScanTimeSpan_ComboBox.ForeColor = Color.Black;
			m_ScanTimeSpan_ComboBox.FormattingEnabled = true;
			m_ScanTimeSpan_ComboBox.Items.AddRange(new object[] { "5 sec", "10 sec", "30 sec", "1 min" });
			m_ScanTimeSpan_ComboBox.Location = new Point(5, 30);
			m_ScanTimeSpan_ComboBox.Margin = new Padding(5);
			m_ScanTimeSpan_ComboBox.Name = "m_ScanTimeSpan_ComboBox";
			m_ScanTimeSpan_ComboBox.Size = new Size(300, 23);
			m_ScanTimeSpan_ComboBox.TabIndex = 1;
			m_ScanTimeSpan_ComboBox.SelectedIndexChanged += new EventHandler(ScanTimeSpan_ComboBox_SelectedIndexChanged);
			// 
			// DiscoverTabControl
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			Controls.Add(m_InnerLayout_TableLayoutPanel);
			DoubleBuffered = true;
			Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
			ForeColor = Color.Black;
			MinimumSize = new Size(400, 120);
			Name = "DiscoverTabControl";
			Padding = new Padding(20);
			Size = new Size(600, 120);
			m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
			m_InnerLayout_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
