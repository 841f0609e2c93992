/*
 * Shows a localized, fixed-size message dialog with an icon, two lines of text around a link-style
 * button, and Load, Save and Cancel buttons. The owner subscribes to the three events before
 * showing the form. Clicking the link or Save only raises VisitSiteRequested or SaveRequested and
 * leaves the dialog open. Clicking Load raises a cancelable LoadRequested and closes the dialog
 * with OK unless a handler sets Cancel. Cancel closes the dialog with that button's own
 * DialogResult.
 */
namespace NetSpot.Visual.Dialogs
{
  using System;

  using System.ComponentModel;

  using System.Drawing;

  using System.Windows.Forms;

  using NetSpot.Controls;

  using NetSpot.Localization;

  using NetSpot.Visual.Controls;

  /// <summary>
  /// Represents the dialog used to warn the user that there are no online connection available.
  /// </summary>
  /// 
  /// <threadsafety static="true" instance="false"/>
  public class OfflineRequestMessageForm : Form
  {
    /// <summary>
    /// Container for designer-created components; Dispose releases it only when it is not null.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel m_InnerLayout_TableLayoutPanel;
    private FlowLayoutPanel m_MessageLayout_FlowLayoutPanel;
    private FlowLayoutPanel m_RightBottomButtons_FlowLayoutPanel;
    /// <summary>
    /// Shows the info icon, picking a 64, 80, 96 or 128 pixel image for 100%, 125%, 150% or 200%
    /// scaling.
    /// </summary>
    private ImageBox m_Icon_ImageBox;
    private ImageButton m_CancelCmd_ImageButton;
    private ImageButton m_LoadCmd_ImageButton;
    private ImageButton m_SaveCmd_ImageButton;
    private Separator m_BottomLayout_Separator;
    private NetSpot.Controls.Label m_TopText_Label;
    /// <summary>
    /// Link-styled button between the two text labels; its click raises VisitSiteRequested.
    /// </summary>
    private ImageButton m_VisitSiteCmd_ImageButton;
    private NetSpot.Controls.Label m_BottomText_Label;
    private FlowLayoutPanel m_IconLayout_FlowLayoutPanel;

    /// <summary>
    /// Occurs when the user wants to visit the specific site.
    /// </summary>
    /// 
    /// <remarks>
    /// <para><b>Signaled by:</b></para>
    /// <para>The <see cref="OfflineRequestMessageForm"/> class when the <see cref="m_VisitSiteCmd_ImageButton"/>
    /// was clicked.</para>
    /// </remarks>
    public event EventHandler VisitSiteRequested;

    /// <summary>
    /// Occurs when the user wants to save the request to a file.
    /// </summary>
    /// 
    /// <remarks>
    /// <para><b>Signaled by:</b></para>
    /// <para>The <see cref="OfflineRequestMessageForm"/> class when the <see cref="m_SaveCmd_ImageButton"/>
    /// was clicked.</para>
    /// </remarks>
    public event EventHandler SaveRequested;

    /// <summary>
    /// Occurs before the user wants to load an existing response from a description file.
    /// </summary>
    /// 
    /// <remarks>
    /// <para><b>Signaled by:</b></para>
    /// <para>The <see cref="OfflineRequestMessageForm"/> class before the
    /// <see cref="m_LoadCmd_ImageButton"/> result was applied to the class.</para>
    /// </remarks>
    public event CancelEventHandler LoadRequested;

    /// <summary>
    /// Initializes a new instance of the <see cref="OfflineRequestMessageForm"/> class.
    /// </summary>
    public OfflineRequestMessageForm()
    {
      // Must run first, because it creates every control that the lines below set text on;
      // reordering would give a NullReferenceException.
      InitializeComponent();

      Text = Lang.ACT_OFF_CAPT_NORMAL;

      // The template receives the product name as argument 0 and the Load button caption as
      // argument 1, so the message names the button by the same text it shows.
      m_TopText_Label.Text = string.Format(Lang.ACT_OFF_MESSAGE_FIRST,
        Lang.GLOB_PRODUCT_NAME, Lang.ACT_OFF_BTN_LOAD_RESPONSE);

      m_VisitSiteCmd_ImageButton.Text = Lang.ACT_OFF_MESSAGE_LINK;

      m_BottomText_Label.Text = string.Format(Lang.ACT_OFF_MESSAGE_SECOND,
        Lang.ACT_OFF_BTN_LOAD_RESPONSE);

      m_CancelCmd_ImageButton.Text = Lang.ACT_OFF_BTN_CANCEL;
      m_SaveCmd_ImageButton.Text = Lang.ACT_OFF_BTN_SAVE_REQUEST;
      m_LoadCmd_ImageButton.Text = Lang.ACT_OFF_BTN_LOAD_RESPONSE;
    }

    /// <summary>
    /// Raises the <see cref="VisitSiteRequested"/> event.
    /// </summary>
    /// 
    /// <param name="args">The event arguments.</param>
    /// 
    /// <exception cref="ArgumentNullException"><paramref name="args"/> was a <see langword="null"/> 
    /// reference.</exception>
    protected virtual void OnVisitSiteRequested(EventArgs args)
    {
      // Handlers are raised here only with EventArgs.Empty, so a null can come only from a derived
      // class's own call.
      if (args == null)
      {
        throw new ArgumentNullException("args", "The parameter value is null.");
      }

      // Taking the handler list into a local raises exactly the handlers subscribed at this
      // moment.
      var visitSiteRequested = VisitSiteRequested;
      visitSiteRequested?.Invoke(this, args);
    }

    /// <summary>
    /// Raises the <see cref="SaveRequested"/> event.
    /// </summary>
    /// 
    /// <param name="args">The event arguments.</param>
    /// 
    /// <exception cref="ArgumentNullException"><paramref name="args"/> was a <see langword="null"/> 
    /// reference.</exception>
    protected virtual void OnSaveRequested(EventArgs args)
    {
      if (args == null)
      {
        throw new ArgumentNullException("args", "The parameter value is null.");
      }

      var saveRequested = SaveRequested;
      saveRequested?.Invoke(this, args);
    }

    /// <summary>
    /// Raises the <see cref="LoadRequested"/> event.
    /// </summary>
    /// 
    /// <param name="args">The event arguments.</param>
    /// 
    /// <exception cref="ArgumentNullException"><paramref name="args"/> was a <see langword="null"/> 
    /// reference.</exception>
    protected virtual void OnLoadRequested(CancelEventArgs args)
    {
      // The same CancelEventArgs instance is later read by LoadCmd_ImageButton_Click, so handlers
      // report a veto by setting Cancel on it.
      if (args == null)
      {
        throw new ArgumentNullException("args", "The parameter value is null.");
      }

      var loadRequested = LoadRequested;
      loadRequested?.Invoke(this, args);
    }

    private void VisitSiteCmd_ImageButton_Click(Object sender, EventArgs args)
    {
      // The dialog stays open; the subscriber decides what visiting the site means.
      OnVisitSiteRequested(EventArgs.Empty);
    }

    private void CancelCmd_ImageButton_Click(Object sender, EventArgs args)
    {
      var button = sender as ImageButton;

      if (button != null)
      {
        // Copies the button's own DialogResult, so the caller of ShowDialog sees whatever value
        // that button carries.
        DialogResult = button.DialogResult;
        Close();
      }
    }

    private void SaveCmd_ImageButton_Click(Object sender, EventArgs args)
    {
      // Saving happens in the subscriber while the dialog stays open, so the user can still load a
      // response afterwards.
      OnSaveRequested(EventArgs.Empty);
    }

    private void LoadCmd_ImageButton_Click(Object sender, EventArgs args)
    {
      // Cancel starts false; the dialog stays open only if some handler sets it to true, for
      // example after a failed load.
      var eventArgs = new CancelEventArgs();
      OnLoadRequested(eventArgs);

      if (!eventArgs.Cancel)
      {
        var button = sender as ImageButton;

        if (button != null)
        {
          // OK tells the caller that a response was loaded, unlike Cancel, which reports its
          // button's value.
          DialogResult = DialogResult.OK;
          Close();
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// 
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(Boolean disposing)
    {
      // Managed components are released only on an explicit Dispose call, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      // The base Form then disposes its child controls and window handle.
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      var imageVariant1 = new ImageVariant();
      var imageVariant2 = new ImageVariant();
      var imageVariant3 = new ImageVariant();
      var imageVariant4 = new ImageVariant();
      m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      m_MessageLayout_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      m_TopText_Label = new NetSpot.Controls.Label();
      m_VisitSiteCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      m_BottomText_Label = new NetSpot.Controls.Label();
      m_RightBottomButtons_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      m_LoadCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      m_SaveCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      m_CancelCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      m_BottomLayout_Separator = new NetSpot.Controls.Separator();
      m_IconLayout_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      m_Icon_ImageBox = new NetSpot.Visual.Controls.ImageBox();
      m_InnerLayout_TableLayoutPanel.SuspendLayout();
      m_MessageLayout_FlowLayoutPanel.SuspendLayout();
      m_RightBottomButtons_FlowLayoutPanel.SuspendLayout();
      m_IconLayout_FlowLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_InnerLayout_TableLayoutPanel
      // 
      m_InnerLayout_TableLayoutPanel.ColumnCount = 2;
      m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
      m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      m_InnerLayout_TableLayoutPanel.Controls.Add(m_MessageLayout_FlowLayoutPanel, 1, 1);
      m_InnerLayout_TableLayoutPanel.Controls.Add(m_RightBottomButtons_FlowLayoutPanel, 0, 4);
      m_InnerLayout_TableLayoutPanel.Controls.Add(m_BottomLayout_Separator, 0, 3);
      m_InnerLayout_TableLayoutPanel.Controls.Add(m_IconLayout_FlowLayoutPanel, 0, 1);
      m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
      m_InnerLayout_TableLayoutPanel.RowCount = 5;
      m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
      m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
      m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle());
      m_InnerLayout_TableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(664, 301);
      m_InnerLayout_TableLayoutPanel.TabIndex = 0;
      // 
      // m_MessageLayout_FlowLayoutPanel
      // 
      m_MessageLayout_FlowLayoutPanel.AutoSize = true;
      m_MessageLayout_FlowLayoutPanel.Controls.Add(m_TopText_Label);
      m_MessageLayout_FlowLayoutPanel.Controls.Add(m_VisitSiteCmd_ImageButton);
      m_MessageLayout_FlowLayoutPanel.Controls.Add(m_BottomText_Label);
      m_MessageLayout_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      m_MessageLayout_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      m_MessageLayout_FlowLayoutPanel.Location = new System.Drawing.Point(104, 86);
      m_MessageLayout_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      m_MessageLayout_FlowLayoutPanel.Name = "m_MessageLayout_FlowLayoutPanel";
      m_MessageLayout_FlowLayoutPanel.Size = new System.Drawing.Size(560, 77);
      m_MessageLayout_FlowLayoutPanel.TabIndex = 1;
      // 
      // m_TopText_Label
      // 
      m_TopText_Label.AutoSize = true;
      m_TopText_Label.BackgroundPicture = null;
      m_TopText_Label.Location = new System.Drawing.Point(5, 5);
      m_TopText_Label.Margin = new System.Windows.Forms.Padding(5, 5, 25, 0);
      m_TopText_Label.Name = "m_TopText_Label";
      m_TopText_Label.Size = new System.Drawing.Size(95, 15);
      m_TopText_Label.TabIndex = 0;
      m_TopText_Label.Text = "_TOP_MESSAGE_";
      m_TopText_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_VisitSiteCmd_ImageButton
      // 
      m_VisitSiteCmd_ImageButton.AutoSize = true;
      m_VisitSiteCmd_ImageButton.BackColor = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BackColor_Focused = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BorderColor = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BorderColor_Disabled = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.Transparent;
      m_VisitSiteCmd_ImageButton.Bordered = false;
      m_VisitSiteCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
      m_VisitSiteCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      m_VisitSiteCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
      m_VisitSiteCmd_ImageButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
      m_VisitSiteCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      m_VisitSiteCmd_ImageButton.Location = new System.Drawing.Point(5, 20);
      m_VisitSiteCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 0, 25, 15);
      m_VisitSiteCmd_ImageButton.Name = "m_VisitSiteCmd_ImageButton";
      m_VisitSiteCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      m_VisitSiteCmd_ImageButton.Size = new System.Drawing.Size(34, 17);
      m_VisitSiteCmd_ImageButton.TabIndex = 1;
      m_VisitSiteCmd_ImageButton.Text = "_URI_";
      m_VisitSiteCmd_ImageButton.Click += VisitSiteCmd_ImageButton_Click;
      // 
      // m_BottomText_Label
      // 
      m_BottomText_Label.AutoSize = true;
      m_BottomText_Label.BackgroundPicture = null;
      m_BottomText_Label.Location = new System.Drawing.Point(5, 57);
      m_BottomText_Label.Margin = new System.Windows.Forms.Padding(5, 5, 25, 5);
      m_BottomText_Label.Name = "m_BottomText_Label";
      m_BottomText_Label.Size = new System.Drawing.Size(121, 15);
      m_BottomText_Label.TabIndex = 2;
      m_BottomText_Label.Text = "_BOTTOM_MESSAGE_";
      m_BottomText_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_RightBottomButtons_FlowLayoutPanel
      // 
      m_RightBottomButtons_FlowLayoutPanel.AutoSize = true;
      m_RightBottomButtons_FlowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_RightBottomButtons_FlowLayoutPanel, 2);
      m_RightBottomButtons_FlowLayoutPanel.Controls.Add(m_LoadCmd_ImageButton);
      m_RightBottomButtons_FlowLayoutPanel.Controls.Add(m_SaveCmd_ImageButton);
      m_RightBottomButtons_FlowLayoutPanel.Controls.Add(m_CancelCmd_ImageButton);
      m_RightBottomButtons_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      m_RightBottomButtons_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      m_RightBottomButtons_FlowLayoutPanel.Location = new System.Drawing.Point(0, 250);
      m_RightBottomButtons_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      m_RightBottomButtons_FlowLayoutPanel.Name = "m_RightBottomButtons_FlowLayoutPanel";
      m_RightBottomButtons_FlowLayoutPanel.Size = new System.Drawing.Size(664, 51);
      m_RightBottomButtons_FlowLayoutPanel.TabIndex = 0;
      // 
      // m_LoadCmd_ImageButton
      // 
      m_LoadCmd_ImageButton.AutoSize = true;
      m_LoadCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      m_LoadCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
      m_LoadCmd_ImageButton.Location = new System.Drawing.Point(564, 10);
      m_LoadCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
      m_LoadCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 30);
      m_LoadCmd_ImageButton.Name = "m_LoadCmd_ImageButton";
      m_LoadCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
      m_LoadCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      m_LoadCmd_ImageButton.Size = new System.Drawing.Size(90, 30);
      m_LoadCmd_ImageButton.TabIndex = 0;
      m_LoadCmd_ImageButton.Text = "_LOAD_";
      m_LoadCmd_ImageButton.Click += LoadCmd_ImageButton_Click;
      // 
      // m_SaveCmd_ImageButton
      // 
      m_SaveCmd_ImageButton.AutoSize = true;
      m_SaveCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      m_SaveCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
      m_SaveCmd_ImageButton.Location = new System.Drawing.Point(464, 10);
      m_SaveCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
      m_SaveCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 30);
      m_SaveCmd_ImageButton.Name = "m_SaveCmd_ImageButton";
      m_SaveCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
      m_SaveCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      m_SaveCmd_ImageButton.Size = new System.Drawing.Size(90, 30);
      m_SaveCmd_ImageButton.TabIndex = 1;
      m_SaveCmd_ImageButton.Text = "_SAVE_";
      m_SaveCmd_ImageButton.Click += SaveCmd_ImageButton_Click;
      // 
      // m_CancelCmd_ImageButton
      // 
      m_CancelCmd_ImageButton.AutoSize = true;
      m_CancelCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      m_CancelCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
      m_CancelCmd_ImageButton.Location = new System.Drawing.Point(364, 10);
      m_CancelCmd_ImageButton.Margin = new System.Windows.Forms.Padding(10, 10, 5, 10);
      m_CancelCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 30);
      m_CancelCmd_ImageButton.Name = "m_CancelCmd_ImageButton";
      m_CancelCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
      m_CancelCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      m_CancelCmd_ImageButton.Size = new System.Drawing.Size(90, 30);
      m_CancelCmd_ImageButton.TabIndex = 2;
      m_CancelCmd_ImageButton.Text = "_CANCEL_";
      m_CancelCmd_ImageButton.Click += CancelCmd_ImageButton_Click;
      // 
      // m_BottomLayout_Separator
      // 
      m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_BottomLayout_Separator, 2);
      m_BottomLayout_Separator.DashPattern = new float[] {
        3F,
        1F};
      m_BottomLayout_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
      m_BottomLayout_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
      m_BottomLayout_Separator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
      m_BottomLayout_Separator.Location = new System.Drawing.Point(0, 249);
      m_BottomLayout_Separator.Margin = new System.Windows.Forms.Padding(0);
      m_BottomLayout_Separator.Name = "m_BottomLayout_Separator";
      m_BottomLayout_Separator.Size = new System.Drawing.Size(664, 1);
      m_BottomLayout_Separator.TabIndex = 0;
      // 
      // m_IconLayout_FlowLayoutPanel
      // 
      m_IconLayout_FlowLayoutPanel.AutoSize = true;
      m_IconLayout_FlowLayoutPanel.Controls.Add(m_Icon_ImageBox);
      m_IconLayout_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      m_IconLayout_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      m_IconLayout_FlowLayoutPanel.Location = new System.Drawing.Point(0, 86);
      m_IconLayout_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      m_IconLayout_FlowLayoutPanel.Name = "m_IconLayout_FlowLayoutPanel";
      m_IconLayout_FlowLayoutPanel.Size = new System.Drawing.Size(104, 77);
      m_IconLayout_FlowLayoutPanel.TabIndex = 2;
      // 
      // m_Icon_ImageBox
      // 
      imageVariant1.Image = NetSpot.Properties.Resources.Mb_Info_64x64;
      imageVariant2.Image = NetSpot.Properties.Resources.Mb_Info_80x80;
      imageVariant2.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage125;
      imageVariant3.Image = NetSpot.Properties.Resources.Mb_Info_96x96;
      imageVariant3.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage150;
      imageVariant4.Image = NetSpot.Properties.Resources.Mb_Info_128x128;
      imageVariant4.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
      m_Icon_ImageBox.Image.Variants.Add(imageVariant1);
      m_Icon_ImageBox.Image.Variants.Add(imageVariant2);
      m_Icon_ImageBox.Image.Variants.Add(imageVariant3);
      m_Icon_ImageBox.Image.Variants.Add(imageVariant4);
      m_Icon_ImageBox.Location = new System.Drawing.Point(30, 5);
      m_Icon_ImageBox.Margin = new System.Windows.Forms.Padding(30, 5, 10, 5);
      m_Icon_ImageBox.Name = "m_Icon_ImageBox";
      m_Icon_ImageBox.Size = new System.Drawing.Size(64, 64);
      m_Icon_ImageBox.TabIndex = 0;
      // 
      // OfflineRequestMessageForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(664, 301);
      this.Controls.Add(m_InnerLayout_TableLayoutPanel);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "OfflineRequestMessageForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "_CAPTION_";
      m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
      m_InnerLayout_TableLayoutPanel.PerformLayout();
      m_MessageLayout_FlowLayoutPanel.ResumeLayout(false);
      m_MessageLayout_FlowLayoutPanel.PerformLayout();
      m_RightBottomButtons_FlowLayoutPanel.ResumeLayout(false);
      m_RightBottomButtons_FlowLayoutPanel.PerformLayout();
      m_IconLayout_FlowLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
