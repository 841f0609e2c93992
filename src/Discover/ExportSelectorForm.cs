/*
 * Modal dialog that lists network labels for multiple selection and reports the user's choice. A
 * presenter fills Items and SelectedItems, listens to Selected and toggles CanSubmit. Export
 * closes the dialog with OK, while Cancel or Escape closes it with Cancel. The list box is sorted,
 * so the displayed order can differ from the order of Items.
 */
using NetSpot.Controls;
using NetSpot.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace NetSpot.Discover
{
    public class ExportSelectorForm : Form, IExportSelectorView
    {
        #region --- Fields ---

        /// <summary>
        /// Keeps the list last assigned to Items; the setter compares against it to avoid
        /// rebuilding the list box.
        /// </summary>
        IList<String> _NetworkItemCollection;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel InnerLayout;
        private Label HeaderLabel;
        private FlowLayoutPanel CommandPanel;
        private Label SubLabel;
        private Separator CommandPanelSeparator;
        private NetSpot.Controls.Button ExportBtn;
        private NetSpot.Controls.Button CancelBtn;
        public NetSpot.Controls.ListBox ItemListBox;

        #endregion

        #region --- Constructor ---

        public ExportSelectorForm( )
        {
            InitializeComponent( );

            // Localized texts replace the designer defaults; SubLabel is cleared, so its row
            // collapses to nothing until text is set.
            Text = Lang.DSCV_EXP_CAPT_NORMAL;
            HeaderLabel.Text = Lang.DSCV_EXP_LIST_HEADER;
            SubLabel.Text = String.Empty;
            CancelBtn.Text = Lang.DSCV_EXP_BTN_CANCEL;
            ExportBtn.Text = Lang.DSCV_EXP_BTN_EXPORT;
        }

        #endregion

        #region --- Overrides ---

        /// <summary>
        /// KeyPreview is enabled, so Escape reaches this handler even while the list box has focus;
        /// setting DialogResult closes the modal dialog.
        /// </summary>
        protected override void OnKeyDown( KeyEventArgs args )
        {
            base.OnKeyDown( args );

            if( args.KeyCode == Keys.Escape )
                DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose( );

            base.Dispose( disposing );
        }

        #endregion

        #region --- Event dispatchment ---

        /// <summary>
        /// Subscribers are attached directly to the list box, so the sender they receive is the
        /// list box, and they also fire on selection changes made in code.
        /// </summary>
        public event EventHandler Selected
        {
            add    { ItemListBox.SelectedIndexChanged += value; } 
            remove { ItemListBox.SelectedIndexChanged -= value; }
        }

        #endregion

        #region --- Properties ---

        public IList<String> Items
        {
            get
            {
                return _NetworkItemCollection;
            }

            set
            {
                // The comparison is by reference: changing the same list instance in place and
                // assigning it again does not refresh the list box. The value must not be null,
                // because the loop enumerates it.
                if( _NetworkItemCollection != value )
                {
                    _NetworkItemCollection = value;

                    // Clearing first removes the designer's placeholder items and any earlier
                    // contents.
                    ItemListBox.Items.Clear( );
                    foreach( String ssid in value )
                        ItemListBox.Items.Add( ssid );
                }
            }
        }

        public IReadOnlyList<String> SelectedItems
        {
            get
            {
                // Returns a new snapshot on every read, so later clicks do not change a list
                // already returned.
                List<String> selectedNetworkSsids = new List<String>( ItemListBox.SelectedItems.Count );

                foreach( String ssid in ItemListBox.SelectedItems )
                    selectedNetworkSsids.Add( ssid );

                return selectedNetworkSsids;
            }

            set
            {
                // Only adds selections and never clears existing ones. Names that are not in the
                // list are skipped, and for duplicate names only the first match is selected. Each
                // SetSelected call can raise Selected.
                foreach( String ssid in value )
                {
                    int index = ItemListBox.Items.IndexOf( ssid );
                    if( index != -1 )
                        ItemListBox.SetSelected( index, true );
                }
            }
        }

        public bool CanSubmit
        {
            get
            {
                return ExportBtn.Enabled;
            }

            set
            {
                // Maps directly onto the Export button, which is the only control that returns OK.
                ExportBtn.Enabled = value;
            }
        }

        #endregion

        #region --- Designer ---

        /// <summary>
        /// Designer layout with five rows: header, list (which takes the remaining height), sub
        /// label, separator and buttons. MultiSimple lets each click toggle an item, and the items
        /// "one" and "two" are placeholders that the Items setter replaces.
        /// </summary>
        private void InitializeComponent( )
        {
            this.InnerLayout = new TableLayoutPanel( );
            this.HeaderLabel = new Label( );
            this.CommandPanel = new FlowLayoutPanel( );
            this.ExportBtn = new NetSpot.Controls.Button( );
            this.CancelBtn = new NetSpot.Controls.Button( );
            this.SubLabel = new Label( );
            this.CommandPanelSeparator = new Separator( );
            this.ItemListBox = new NetSpot.Controls.ListBox( );
            this.InnerLayout.SuspendLayout( );
            this.CommandPanel.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // InnerLayout
            // 
            this.InnerLayout.ColumnCount = 1;
            this.InnerLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            this.InnerLayout.Controls.Add( this.HeaderLabel, 0, 0 );
            this.InnerLayout.Controls.Add( this.CommandPanel, 0, 4 );
            this.InnerLayout.Controls.Add( this.SubLabel, 0, 2 );
            this.InnerLayout.Controls.Add( this.CommandPanelSeparator, 0, 3 );
            this.InnerLayout.Controls.Add( this.ItemListBox, 0, 1 );
            this.InnerLayout.Dock = DockStyle.Fill;
            this.InnerLayout.Location = new Point( 0, 0 );
            this.InnerLayout.Margin = new Padding( 0 );
            this.InnerLayout.Name = "InnerLayout";
            this.InnerLayout.RowCount = 5;
            this.InnerLayout.RowStyles.Add( new RowStyle( ) );
            this.InnerLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
            this.InnerLayout.RowStyles.Add( new RowStyle( ) );
            this.InnerLayout.RowStyles.Add( new RowStyle( ) );
            this.InnerLayout.RowStyles.Add( new RowStyle( ) );
            this.InnerLayout.Size = new Size( 584, 361 );
            this.InnerLayout.TabIndex = 0;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.AutoSize = true;
            this.HeaderLabel.Location = new Point( 10, 5 );
            this.HeaderLabel.Margin = new Padding( 10, 5, 10, 5 );
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new Size( 100, 15 );
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "Choose networks:";
            // 
            // CommandPanel
            // 
            this.CommandPanel.AutoSize = true;
            this.CommandPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CommandPanel.BackColor = Color.WhiteSmoke;
            this.CommandPanel.Controls.Add( this.ExportBtn );
            this.CommandPanel.Controls.Add( this.CancelBtn );
            this.CommandPanel.Dock = DockStyle.Fill;
            this.CommandPanel.FlowDirection = FlowDirection.RightToLeft;
            this.CommandPanel.Location = new Point( 0, 321 );
            this.CommandPanel.Margin = new Padding( 0 );
            this.CommandPanel.Name = "CommandPanel";
            this.CommandPanel.Size = new Size( 584, 40 );
            this.CommandPanel.TabIndex = 1;
            this.CommandPanel.WrapContents = false;
            // 
            // ExportBtn
            // 
            this.ExportBtn.AutoSize = true;
            this.ExportBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ExportBtn.BackColor = Color.FromArgb( 235, 235, 235 );
            this.ExportBtn.BackColorOnDisabled = Color.FromArgb( 235, 235, 235 );
            this.ExportBtn.BackColorOnFocus = Color.FromArgb( 205, 220, 235 );
            this.ExportBtn.BackColorOnMouseDown = Color.FromArgb( 205, 230, 255 );
            this.ExportBtn.BackColorOnMouseHover = Color.FromArgb( 185, 210, 235 );
            this.ExportBtn.BorderColor = Color.FromArgb( 230, 230, 230 );
            this.ExportBtn.BorderColorOnDisabled = Color.FromArgb( 235, 235, 235 );
            this.ExportBtn.BorderColorOnFocus = Color.FromArgb( 185, 200, 215 );
            this.ExportBtn.BorderColorOnFocusCues = Color.FromArgb( 0, 50, 180 );
            this.ExportBtn.BorderColorOnMouseDown = Color.FromArgb( 200, 225, 250 );
            this.ExportBtn.BorderColorOnMouseHover = Color.FromArgb( 180, 205, 230 );
            this.ExportBtn.DialogResult = DialogResult.OK;
            this.ExportBtn.Font = new Font( "Segoe UI Semibold", 9F );
            this.ExportBtn.ForeColor = Color.Black;
            this.ExportBtn.ForeColorOnDisabled = Color.FromArgb( 180, 180, 180 );
            this.ExportBtn.ForeColorOnFocus = Color.FromArgb( 0, 0, 0 );
            this.ExportBtn.ForeColorOnMouseDown = Color.FromArgb( 0, 0, 0 );
            this.ExportBtn.ForeColorOnMouseHover = Color.FromArgb( 0, 0, 0 );
            this.ExportBtn.Location = new Point( 489, 5 );
            this.ExportBtn.Margin = new Padding( 0, 5, 5, 5 );
            this.ExportBtn.Menu = null;
            this.ExportBtn.MinimumSize = new Size( 90, 30 );
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Padding = new Padding( 2, 3, 2, 2 );
            this.ExportBtn.Picture = null;
            this.ExportBtn.PictureTextSpace = 2;
            this.ExportBtn.Size = new Size( 90, 30 );
            this.ExportBtn.TabIndex = 1;
            this.ExportBtn.Text = "&Export";
            // 
            // CancelBtn
            // 
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelBtn.BackColor = Color.FromArgb( 235, 235, 235 );
            this.CancelBtn.BackColorOnDisabled = Color.FromArgb( 235, 235, 235 );
            this.CancelBtn.BackColorOnFocus = Color.FromArgb( 205, 220, 235 );
            this.CancelBtn.BackColorOnMouseDown = Color.FromArgb( 205, 230, 255 );
            this.CancelBtn.BackColorOnMouseHover = Color.FromArgb( 185, 210, 235 );
            this.CancelBtn.BorderColor = Color.FromArgb( 230, 230, 230 );
            this.CancelBtn.BorderColorOnDisabled = Color.FromArgb( 235, 235, 235 );
            this.CancelBtn.BorderColorOnFocus = Color.FromArgb( 185, 200, 215 );
            this.CancelBtn.BorderColorOnFocusCues = Color.FromArgb( 0, 50, 180 );
            this.CancelBtn.BorderColorOnMouseDown = Color.FromArgb( 200, 225, 250 );
            this.CancelBtn.BorderColorOnMouseHover = Color.FromArgb( 180, 205, 230 );
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Font = new Font( "Segoe UI Semibold", 9F );
            this.CancelBtn.ForeColor = Color.Black;
            this.CancelBtn.ForeColorOnDisabled = Color.FromArgb( 180, 180, 180 );
            this.CancelBtn.ForeColorOnFocus = Color.FromArgb( 0, 0, 0 );
            this.CancelBtn.ForeColorOnMouseDown = Color.FromArgb( 0, 0, 0 );
            this.CancelBtn.ForeColorOnMouseHover = Color.FromArgb( 0, 0, 0 );
            this.CancelBtn.Location = new Point( 394, 5 );
            this.CancelBtn.Margin = new Padding( 0, 5, 5, 5 );
            this.CancelBtn.Menu = null;
            this.CancelBtn.MinimumSize = new Size( 90, 30 );
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Padding = new Padding( 2, 3, 2, 2 );
            this.CancelBtn.Picture = null;
            this.CancelBtn.PictureTextSpace = 2;
            this.CancelBtn.Size = new Size( 90, 30 );
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "&Cancel";
            // 
            // SubLabel
            // 
            this.SubLabel.AutoSize = true;
            this.SubLabel.Location = new Point( 10, 300 );
            this.SubLabel.Margin = new Padding( 10, 5, 10, 5 );
            this.SubLabel.Name = "SubLabel";
            this.SubLabel.Size = new Size( 0, 15 );
            this.SubLabel.TabIndex = 2;
            // 
            // CommandPanelSeparator
            // 
            this.CommandPanelSeparator.DashPattern = new float[] { 3F, 1F };
            this.CommandPanelSeparator.Dock = DockStyle.Fill;
            this.CommandPanelSeparator.Font = new Font( "Segoe UI Semibold", 9F );
            this.CommandPanelSeparator.ForeColor = Color.FromArgb( 235, 235, 235 );
            this.CommandPanelSeparator.Location = new Point( 0, 320 );
            this.CommandPanelSeparator.Margin = new Padding( 0 );
            this.CommandPanelSeparator.Name = "CommandPanelSeparator";
            this.CommandPanelSeparator.Size = new Size( 584, 1 );
            this.CommandPanelSeparator.TabIndex = 3;
            // 
            // ItemListBox
            // 
            this.ItemListBox.BorderStyle = BorderStyle.FixedSingle;
            this.ItemListBox.Dock = DockStyle.Fill;
            this.ItemListBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.ItemListBox.FormattingEnabled = true;
            this.ItemListBox.ItemHeight = 24;
            this.ItemListBox.Items.AddRange( new object[] { "one", "two" } );
            this.ItemListBox.Location = new Point( 10, 35 );
            this.ItemListBox.Margin = new Padding( 10 );
            this.ItemListBox.Name = "ItemListBox";
            this.ItemListBox.ScrollAlwaysVisible = true;
            this.ItemListBox.SelectionMode = SelectionMode.MultiSimple;
            this.ItemListBox.Size = new Size( 564, 250 );
            this.ItemListBox.Sorted = true;
            this.ItemListBox.TabIndex = 4;
            // 
            // ExportSelectorForm
            // 
            this.AutoScaleDimensions = new SizeF( 96F, 96F );
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size( 584, 361 );
            this.Controls.Add( this.InnerLayout );
            this.Font = new Font( "Segoe UI Semibold", 9F );
            this.ForeColor = Color.Black;
            this.KeyPreview = true;
            this.MinimumSize = new Size( 400, 300 );
            this.Name = "ExportSelectorForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.InnerLayout.ResumeLayout( false );
            this.InnerLayout.PerformLayout( );
            this.CommandPanel.ResumeLayout( false );
            this.CommandPanel.PerformLayout( );
            this.ResumeLayout( false );
        }

        #endregion
    }
}
