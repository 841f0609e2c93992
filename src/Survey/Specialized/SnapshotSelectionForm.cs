/*
 * Dialog that lists snapshots with check boxes and enables Merge only once at least two are
 * checked. The form keeps its own count of checked items and updates it from the list's add,
 * remove and check-change events, so SnapshotDescriptors needs no scanning. Merge closes the form
 * with OK; Cancel or Escape closes it with Cancel. Callers fill SnapshotDescriptors before showing
 * the form and read the checked state after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NetSpot.Localization;

namespace NetSpot.Survey.Specialized
{
    public class SnapshotSelectionForm : Form
    {
        #region Properties
        public IList<ListControl.Item> SnapshotDescriptors
        {
            get { return this.m_SnapshotsList_ListControl.Items; }
        }
        #endregion

        #region Constructors
        public SnapshotSelectionForm()
        {
            this.m_CheckedItemsCount = 0;

            this.InitializeComponent();

            // These localized texts overwrite the defaults that InitializeComponent sets, so they
            // must come after it.
            this.Text = Lang.SRV_MRG_CAPT_NORMAL;
            this.m_SnapshotsListHeader_Label.Text = Lang.SRV_MRG_SNAPSHOT_LIST_HEADER;
            this.m_Cancel_Button.Text = Lang.SRV_MRG_BTN_CANCEL;
            this.m_Accept_Button.Text = Lang.SRV_MRG_BTN_MERGE;

            // Only checked items change the count; unchecked additions or removals leave Merge as
            // it is.
            this.m_SnapshotsList_ListControl.ItemAdded += (sender, args) =>
            {
                if (args.Item.IsChecked)
                {
                    this.m_CheckedItemsCount++;
                    this.AdjustAcceptButton();
                }
            };
            this.m_SnapshotsList_ListControl.ItemRemoved += (sender, args) =>
            {
                if (args.Item.IsChecked)
                {
                    this.m_CheckedItemsCount--;
                    this.AdjustAcceptButton();
                }
            };
            // The count moves by one on every event, so it stays right only if this event fires
            // once per actual change of state.
            this.m_SnapshotsList_ListControl.ItemCheckedChanged += (sender, args) =>
            {
                if (args.Item.IsChecked)
                {
                    this.m_CheckedItemsCount++;
                }
                else
                {
                    this.m_CheckedItemsCount--;
                }

                this.AdjustAcceptButton();
            };
        }
        #endregion

        #region Methods
        private void AdjustAcceptButton()
        {
            // For example, one checked item leaves Merge disabled, and two or more enable it.
            this.m_Accept_Button.Enabled = 2 <= this.m_CheckedItemsCount;
        }
        #endregion

        #region Event handlers
        protected override void OnShown(EventArgs args)
        {
            base.OnShown(args);

            // The designer leaves Merge enabled, and if no item is checked no handler has run, so
            // the button state is set here before the user can press it.
            this.AdjustAcceptButton();
            this.m_Cancel_Button.Focus();
        }
        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            var key = args.KeyCode;

            // KeyPreview, set in InitializeComponent, lets the form see Escape even when a child
            // control has focus; setting DialogResult closes a modal form.
            if (key == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        #endregion

        #region Infrastructure
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Number of currently checked items in the list, kept in step by the three list event
        /// handlers.
        /// </summary>
        private int m_CheckedItemsCount;

        private IContainer components;

        private System.Windows.Forms.TableLayoutPanel m_InnerLayout_TableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel m_Buttons_FlowLayoutPanel;
        private NetSpot.Survey.Specialized.Button m_Cancel_Button;
        private NetSpot.Survey.Specialized.Button m_Accept_Button;
        private ListControl m_SnapshotsList_ListControl;
        private NetSpot.Controls.Label m_SnapshotsListHeader_Label;

        /// <summary>
        /// Layout is a header row, a list row that takes the spare height, and a button row; the
        /// right-to-left flow places Merge to the right of Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Buttons_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_Accept_Button = new NetSpot.Survey.Specialized.Button();
            this.m_Cancel_Button = new NetSpot.Survey.Specialized.Button();
            this.m_SnapshotsList_ListControl = new NetSpot.Survey.Specialized.ListControl();
            this.m_SnapshotsListHeader_Label = new NetSpot.Controls.Label();
            this.m_InnerLayout_TableLayoutPanel.SuspendLayout();
            this.m_Buttons_FlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_InnerLayout_TableLayoutPanel
            // 
            this.m_InnerLayout_TableLayoutPanel.ColumnCount = 1;
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Buttons_FlowLayoutPanel, 0, 2);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_SnapshotsList_ListControl, 0, 1);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_SnapshotsListHeader_Label, 0, 0);
            this.m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
            this.m_InnerLayout_TableLayoutPanel.RowCount = 3;
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(564, 341);
            this.m_InnerLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_Buttons_FlowLayoutPanel
            // 
            this.m_Buttons_FlowLayoutPanel.AutoSize = true;
            this.m_Buttons_FlowLayoutPanel.Controls.Add(this.m_Accept_Button);
            this.m_Buttons_FlowLayoutPanel.Controls.Add(this.m_Cancel_Button);
            this.m_Buttons_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Buttons_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.m_Buttons_FlowLayoutPanel.Location = new System.Drawing.Point(0, 304);
            this.m_Buttons_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_Buttons_FlowLayoutPanel.Name = "m_Buttons_FlowLayoutPanel";
            this.m_Buttons_FlowLayoutPanel.Size = new System.Drawing.Size(564, 37);
            this.m_Buttons_FlowLayoutPanel.TabIndex = 0;
            // 
            // m_Accept_Button
            // 
            this.m_Accept_Button.BackColor = System.Drawing.Color.FromArgb(225, 230, 235);
            this.m_Accept_Button.DisabledColor = System.Drawing.Color.FromArgb(235, 240, 245);
            this.m_Accept_Button.FocusedColor = System.Drawing.Color.FromArgb(60, 0, 100, 255);
            this.m_Accept_Button.FormDialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_Accept_Button.Location = new System.Drawing.Point(449, 5);
            this.m_Accept_Button.Margin = new System.Windows.Forms.Padding(5);
            this.m_Accept_Button.MinimumSize = new System.Drawing.Size(49, 17);
            this.m_Accept_Button.MouseOverColor = System.Drawing.Color.FromArgb(205, 210, 215);
            this.m_Accept_Button.Name = "m_Accept_Button";
            this.m_Accept_Button.PressedColor = System.Drawing.Color.FromArgb(185, 190, 195);
            this.m_Accept_Button.Size = new System.Drawing.Size(110, 27);
            this.m_Accept_Button.TabIndex = 0;
            this.m_Accept_Button.Text = "&Merge";
            // 
            // m_Cancel_Button
            // 
            this.m_Cancel_Button.BackColor = System.Drawing.Color.FromArgb(225, 230, 235);
            this.m_Cancel_Button.DisabledColor = System.Drawing.Color.FromArgb(235, 240, 245);
            this.m_Cancel_Button.FocusedColor = System.Drawing.Color.FromArgb(60, 0, 100, 255);
            this.m_Cancel_Button.FormDialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_Cancel_Button.Location = new System.Drawing.Point(354, 5);
            this.m_Cancel_Button.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.m_Cancel_Button.MinimumSize = new System.Drawing.Size(49, 17);
            this.m_Cancel_Button.MouseOverColor = System.Drawing.Color.FromArgb(205, 210, 215);
            this.m_Cancel_Button.Name = "m_Cancel_Button";
            this.m_Cancel_Button.PressedColor = System.Drawing.Color.FromArgb(185, 190, 195);
            this.m_Cancel_Button.Size = new System.Drawing.Size(90, 27);
            this.m_Cancel_Button.TabIndex = 1;
            this.m_Cancel_Button.Text = "&Cancel";
            // 
            // m_SnapshotsList_ListControl
            // 
            this.m_SnapshotsList_ListControl.AutoScroll = true;
            this.m_SnapshotsList_ListControl.AutoScrollMinSize = new System.Drawing.Size(2, 1);
            this.m_SnapshotsList_ListControl.BackColor = System.Drawing.Color.White;
            this.m_SnapshotsList_ListControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_SnapshotsList_ListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SnapshotsList_ListControl.Location = new System.Drawing.Point(5, 50);
            this.m_SnapshotsList_ListControl.Margin = new System.Windows.Forms.Padding(5);
            this.m_SnapshotsList_ListControl.MouseOverItemColor = System.Drawing.Color.FromArgb(205, 210, 215);
            this.m_SnapshotsList_ListControl.Name = "m_SnapshotsList_ListControl";
            this.m_SnapshotsList_ListControl.Size = new System.Drawing.Size(554, 249);
            this.m_SnapshotsList_ListControl.TabIndex = 1;
            // 
            // m_SnapshotsListHeader_Label
            // 
            this.m_SnapshotsListHeader_Label.AutoSize = true;
            this.m_SnapshotsListHeader_Label.BackgroundPicture = null;
            this.m_SnapshotsListHeader_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SnapshotsListHeader_Label.Location = new System.Drawing.Point(5, 25);
            this.m_SnapshotsListHeader_Label.Margin = new System.Windows.Forms.Padding(5, 25, 5, 5);
            this.m_SnapshotsListHeader_Label.Name = "m_SnapshotsListHeader_Label";
            this.m_SnapshotsListHeader_Label.Size = new System.Drawing.Size(554, 15);
            this.m_SnapshotsListHeader_Label.TabIndex = 2;
            this.m_SnapshotsListHeader_Label.Text = "Select at least two snapshots to merge them into one:";
            // 
            // SnapshotSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.m_InnerLayout_TableLayoutPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "SnapshotSelectionForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Merging snapshots";
            this.m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
            this.m_InnerLayout_TableLayoutPanel.PerformLayout();
            this.m_Buttons_FlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
