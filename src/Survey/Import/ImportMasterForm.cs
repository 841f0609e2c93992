using NetSpot.Localization;
using NetSpot.Survey.Export.PDF;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey.Import
{
	/// <summary>
	/// Submodal window for importing zones and/or snapshots from another project into the current project.
	/// </summary>
	public class ImportMasterForm : Form
	{
		private ProjectManagement m_ProjectManagement;
		private Project m_Project;

		// The current component's container.
		private IContainer components;

		// Window controls.
		private TableLayoutPanel InnerLayout;
		private FlowLayoutPanel BottomLayout;
		private TableLayoutPanel TopLayout;
			private NetSpot.Controls.Button BrowseProjectBtn;
			private NetSpot.Controls.Label ProjectFilePathLabel;
		private SpecialTreeView ProjectTreeView;
		private NetSpot.Controls.Button ImportBtn;
		private NetSpot.Controls.Button CancelBtn;
		private NetSpot.Controls.Separator BottomLayoutSeparator;
		private OpenFileDialog OpenProjectFileDialog;

		/// <summary>
		/// Takes a link to the project management.
		/// </summary>
		/// <param name="management">Project management.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Project management parameter argument cannot be null
		/// </exception>
		public ImportMasterForm(ProjectManagement management)
		{
			// Validation of the input parameters.
			if (management == null) {
				throw new ArgumentNullException("management", "The value of the parameter is null.");
			}

			// Save input parameters.
			m_ProjectManagement = management;
			// The import button state depends on the current project, so it is recomputed whenever
			// that project changes while the dialog is open.
			m_ProjectManagement.CurrentProjectChanged += ProjectManagement_CurrentProjectChanged;
			m_Project = null;

			// Initialize of the main components.
			InitializeComponent();

			// Start form settings.
			Text = Lang.SRV_IMP_CAPT_NORMAL;
			BrowseProjectBtn.Text = Lang.SRV_IMP_BTN_BROWSE;
			ProjectFilePathLabel.Text = Lang.SRV_IMP_FILE_PATH_PLACEHOLDER;
			CancelBtn.Text = Lang.SRV_IMP_BTN_CANCEL;
			ImportBtn.Text = Lang.SRV_IMP_BTN_IMPORT;
			// InitializeComponent adds a sample project, zone and snapshot node for the designer.
			// They are removed so the tree starts empty until a file is opened.
			ProjectTreeView.Nodes.Clear();
		}

		/// <summary>
		/// Checks whether the project when imported into the current project has at least one checked child node.
		/// </summary>
		/// <returns>
		/// True - if it is permissible to import the selected items; otherwise, false.
		/// </returns>
		private bool GetImportPossibility()
		{
			// Local variables.
			bool canImport = false;

			// Check if there is at least one checked child items and which can be import.
			foreach (TreeNode projectNode in ProjectTreeView.Nodes) {
				// Only snapshot nodes count. A checked zone or project with no snapshots under it
				// does not enable import. The result also requires an open current project and a
				// loaded project with at least one zone.
				foreach (TreeNode zoneNode in projectNode.Nodes) {
					foreach (TreeNode snapshotNode in zoneNode.Nodes) {
						if (snapshotNode.Checked) {
							canImport = true;
							break;
						}
					}
					// Propagates the early exit out of the outer loops once a checked snapshot is
					// found.
					if (canImport) {
						break;
					}
				}
				if (canImport) {
					break;
				}
			}

			// Results.
			return (m_ProjectManagement.CurrentProject != null && m_Project != null && m_Project.Count != 0) && canImport;
		}

		/// <summary>
		/// Returns the masked name if this name is empty.
		/// </summary>
		/// <param name="name">Input name.</param>
		/// <returns>The masked name if this name is empty or the input name otherwise.</returns>
		private string GetMaskedName(string name)
		{
			// Only an exactly empty name is masked. Null and whitespace-only names are returned
			// unchanged.
			if (name == String.Empty) {
				name = Lang.SRV_IMP_NO_NAME;
			}
			return name;
		}

		/// <summary>
		/// Checks up through a nodes' tree.
		/// </summary>
		/// <param name="node">Input node.</param>
		private void CheckUp(TreeNode node)
		{
			// Local variables.
			bool allIsChecked;

			// Check conditions.
			if (node.Parent != null) {
				// Check if all child nodes are checked.
				allIsChecked = true;
				// The parent becomes checked only when every sibling is checked, and unchecked as
				// soon as one is not.
				foreach (TreeNode child in node.Parent.Nodes) {
					if (!child.Checked) {
						allIsChecked = false;
						break;
					}
				}
				if (allIsChecked) {
					if (!node.Parent.Checked) {
						// Setting Checked from code raises AfterCheck with TreeViewAction.Unknown,
						// which the handler ignores. Propagation therefore runs only through these
						// recursive calls, and it stops once a parent's state no longer changes.
						node.Parent.Checked = true;
						CheckUp(node.Parent);
					}
				} else {
					if (node.Parent.Checked) {
						node.Parent.Checked = false;
						CheckUp(node.Parent);
					}
				}
			}
		}

		/// <summary>
		/// Checks down the nodes' tree.
		/// </summary>
		/// <param name="node">Input node.</param>
		private void CheckDown(TreeNode node)
		{
			// Check conditions.
			if (node.Nodes.Count != 0) {
				foreach (TreeNode child in node.Nodes) {
					// Children already in the parent's state are skipped, together with their
					// subtrees.
					if (child.Checked != node.Checked) {
						child.Checked = node.Checked;
						CheckDown(child);
					}
				}
			}
		}

		/// <summary>
		/// KeyPreview is enabled, so Esc reaches the form even when a child control has focus.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs args)
		{
			// Base processing.
			base.OnKeyDown(args);

			// If the user pressed the Esc key, we close the form.
			if (args.KeyCode == Keys.Escape) {
				// Setting DialogResult closes a modally shown form.
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Displays the standard dialog box "Open a new file" and, if successful, opens the project file.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void BrowseProjectButton_Click(object sender, EventArgs e)
		{
			/* Local variables. */
			// Tree nodes.
			TreeNode projectNode, zoneNode, snapshotNode;

			// If dialog box has been successfully open new file.
			if (OpenProjectFileDialog.ShowDialog(ParentForm) == DialogResult.OK) {
				// A null result means the file could not be read as a project.
				m_Project = ProjectManagement.OpenProject(OpenProjectFileDialog.FileName);
				// Check on an error of opening a file.
				if (m_Project == null) {
					// Resets the tree, label and button, so nothing from a previously loaded file
					// remains importable. m_Project is already null, which keeps
					// GetImportPossibility false.
					ProjectTreeView.Nodes.Clear();
					ProjectFilePathLabel.Text = Lang.SRV_IMP_FILE_PATH_PLACEHOLDER;
					ImportBtn.Enabled = false;
					MsgBox.Show(this, MsgBox.IconType.Error, Lang.SRV_IMP_MB_CAPT_ERROR, Lang.SRV_IMP_MB_INVALID_FILE_FORMAT);
					return;
				}

				// Create a project node.
				projectNode = new TreeNode(GetMaskedName(m_Project.Name));
				// ImportBtn_Click casts the zone and snapshot tags back to their model objects, so
				// each tag must hold the matching type.
				projectNode.Tag = m_Project;
				// Every node starts checked, so by default the whole project is imported.
				projectNode.Checked = true;
				// Create a sublevel of zone and snapshot nodes.
				foreach (Zone zone in m_Project) {
					zoneNode = new TreeNode(GetMaskedName(zone.Name));
					zoneNode.Tag = zone;
					zoneNode.Checked = true;
					// Create a sub-sublevel of snapshot nodes.
					foreach (SurveyData snapshot in zone) {
						snapshotNode = new TreeNode(GetMaskedName(snapshot.Name));
						// Add a pointer to the attached object.
						snapshotNode.Tag = snapshot;
						// The element of the sub-sublevel is represented as a marked element.
						snapshotNode.Checked = true;
						// Add a node on the tree.
						zoneNode.Nodes.Add(snapshotNode);
					}
					// Add a node on the tree.
					projectNode.Nodes.Add(zoneNode);
				}

				// Clear the old nodes.
				ProjectTreeView.Nodes.Clear();
				// Add the root node to the tree.
				ProjectTreeView.Nodes.Add(projectNode);
				ProjectFilePathLabel.Text = OpenProjectFileDialog.FileName;
				// Recomputed because an empty project or a missing current project leaves the
				// button disabled.
				ImportBtn.Enabled = GetImportPossibility();
			}
		}

		/// <summary>
		/// Handles the AfterCheck event of the ProjectTreeView control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
		private void ProjectTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// If item has been checked by user.
			if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard) {
				// Check up through nodes' tree.
				CheckUp(e.Node);
				// Check down through nodes' tree.
				CheckDown(e.Node);
				ImportBtn.Enabled = GetImportPossibility();
			}
		}

		/// <summary>
		/// Handles the Click event of the ImportButton control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ImportBtn_Click(object sender, EventArgs e)
		{
			/* Local variables. */
			// New zone and snapshot.
			Zone zone;
			SurveyData snapshot;
			// Whether at least one snapshot inside the zone is checked.
			bool exportWholeProject;

			// Search through each project node.
			foreach (TreeNode projectNode in ProjectTreeView.Nodes) {
				// Search through each zone node.
				foreach (TreeNode zoneNode in projectNode.Nodes) {
					// The zone object from the opened project is modified in place and then added
					// to the current project as the same instance.
					zone = (Zone)zoneNode.Tag;
					exportWholeProject = false;
					// Search through snapshots and remove all unchecked snapshot.
					foreach (TreeNode snapshotNode in zoneNode.Nodes) {
						if (snapshotNode.Checked) {
							exportWholeProject = true;
						} else {
							snapshot = (SurveyData)snapshotNode.Tag;
							// Snapshots are removed from the zone, not from the tree, so this node
							// loop is not disturbed.
							zone.Remove(snapshot);
						}
					}
					// If at least one snapshot has been imported - import this zone into current project.
					if (exportWholeProject) {
						// A zone with no checked snapshot is skipped, even if its own node is
						// checked.
						m_ProjectManagement.CurrentProject.Add(zone);
					}
				}
			}
			// Save changes to project management.
			m_ProjectManagement.CurrentZone = m_ProjectManagement.CurrentProject[m_ProjectManagement.CurrentProject.Count - 1];
			// The button is enabled only while some snapshot is checked, and its DialogResult is
			// OK, so the dialog closes with OK after this handler.
			m_ProjectManagement.CurrentSnapshot = m_ProjectManagement.CurrentZone[0];
		}

		/// <summary>
		/// Handles the CurrentProjectChanged event of the ProjectManagement control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ProjectManagement_CurrentProjectChanged(object sender, EventArgs e)
		{
			// The current project can change or close while the dialog is open.
			ImportBtn.Enabled = GetImportPossibility();
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component" /> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				m_ProjectManagement.CurrentProjectChanged -= ProjectManagement_CurrentProjectChanged;
			}
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			TreeNode snapshotTreeNode = new TreeNode("SnapshotName");
			TreeNode zoneTreeNode = new TreeNode("ZoneName", new TreeNode[] {
            snapshotTreeNode});
			TreeNode projectTreeNode = new TreeNode("ProjectName", new TreeNode[] {
            zoneTreeNode});
			this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
			this.BottomLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.ImportBtn = new NetSpot.Controls.Button();
			this.CancelBtn = new NetSpot.Controls.Button();
			this.TopLayout = new System.Windows.Forms.TableLayoutPanel();
			this.BrowseProjectBtn = new NetSpot.Controls.Button();
			this.ProjectFilePathLabel = new NetSpot.Controls.Label();
			this.ProjectTreeView = new SpecialTreeView();
			this.BottomLayoutSeparator = new NetSpot.Controls.Separator();
			this.OpenProjectFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.InnerLayout.SuspendLayout();
			this.BottomLayout.SuspendLayout();
			this.TopLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// InnerLayout
			// 
			this.InnerLayout.ColumnCount = 1;
			this.InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.InnerLayout.Controls.Add(this.BottomLayout, 0, 3);
			this.InnerLayout.Controls.Add(this.TopLayout, 0, 0);
			this.InnerLayout.Controls.Add(this.ProjectTreeView, 0, 1);
			this.InnerLayout.Controls.Add(this.BottomLayoutSeparator, 0, 2);
			this.InnerLayout.Dock = DockStyle.Fill;
			this.InnerLayout.Location = new Point(0, 0);
			this.InnerLayout.Margin = new Padding(0);
			this.InnerLayout.Name = "InnerLayout";
			this.InnerLayout.RowCount = 4;
			this.InnerLayout.RowStyles.Add(new RowStyle());
			this.InnerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.InnerLayout.RowStyles.Add(new RowStyle());
			this.InnerLayout.RowStyles.Add(new RowStyle());
			this.InnerLayout.Size = new Size(484, 361);
			this.InnerLayout.TabIndex = 0;
			// 
			// BottomLayout
			// 
			this.BottomLayout.AutoSize = true;
			this.BottomLayout.BackColor = Color.WhiteSmoke;
			this.BottomLayout.Controls.Add(this.ImportBtn);
			this.BottomLayout.Controls.Add(this.CancelBtn);
			this.BottomLayout.Dock = DockStyle.Fill;
			this.BottomLayout.FlowDirection = FlowDirection.RightToLeft;
			this.BottomLayout.Location = new Point(0, 321);
			this.BottomLayout.Margin = new Padding(0);
			this.BottomLayout.Name = "BottomLayout";
			this.BottomLayout.Size = new Size(484, 40);
			this.BottomLayout.TabIndex = 0;
			// 
			// ImportBtn
			// 
			this.ImportBtn.BackColor = Color.FromArgb(235, 235, 235);
			this.ImportBtn.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.ImportBtn.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			this.ImportBtn.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			this.ImportBtn.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			this.ImportBtn.BorderColor = Color.FromArgb(230, 230, 230);
			this.ImportBtn.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.ImportBtn.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			this.ImportBtn.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			this.ImportBtn.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			this.ImportBtn.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			this.ImportBtn.DialogResult = DialogResult.OK;
			this.ImportBtn.Enabled = false;
			this.ImportBtn.Font = new Font("Segoe UI Semibold", 9F);
			this.ImportBtn.ForeColor = Color.Black;
			this.ImportBtn.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			this.ImportBtn.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			this.ImportBtn.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			this.ImportBtn.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			this.ImportBtn.Location = new Point(389, 5);
			this.ImportBtn.Margin = new Padding(5);
			this.ImportBtn.Menu = null;
			this.ImportBtn.Name = "ImportBtn";
			this.ImportBtn.Picture = null;
			this.ImportBtn.PictureTextSpace = 2;
			this.ImportBtn.Size = new Size(90, 30);
			this.ImportBtn.TabIndex = 0;
			this.ImportBtn.Text = "&Import";
			this.ImportBtn.Click += new EventHandler(this.ImportBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.BackColor = Color.FromArgb(235, 235, 235);
			this.CancelBtn.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.CancelBtn.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			this.CancelBtn.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			this.CancelBtn.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			this.CancelBtn.BorderColor = Color.FromArgb(230, 230, 230);
			this.CancelBtn.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.CancelBtn.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			this.CancelBtn.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			this.CancelBtn.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			this.CancelBtn.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			this.CancelBtn.DialogResult = DialogResult.Cancel;
			this.CancelBtn.Font = new Font("Segoe UI Semibold", 9F);
			this.CancelBtn.ForeColor = Color.Black;
			this.CancelBtn.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			this.CancelBtn.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			this.CancelBtn.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			this.CancelBtn.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			this.CancelBtn.Location = new Point(294, 5);
			this.CancelBtn.Margin = new Padding(5, 5, 0, 5);
			this.CancelBtn.Menu = null;
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Picture = null;
			this.CancelBtn.PictureTextSpace = 2;
			this.CancelBtn.Size = new Size(90, 30);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "&Cancel";
			// 
			// TopLayout
			// 
			this.TopLayout.BackColor = Color.WhiteSmoke;
			this.TopLayout.ColumnCount = 4;
			this.TopLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.TopLayout.ColumnStyles.Add(new ColumnStyle());
			this.TopLayout.ColumnStyles.Add(new ColumnStyle());
			this.TopLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.TopLayout.Controls.Add(this.BrowseProjectBtn, 1, 1);
			this.TopLayout.Controls.Add(this.ProjectFilePathLabel, 2, 0);
			this.TopLayout.Dock = DockStyle.Fill;
			this.TopLayout.Location = new Point(10, 10);
			this.TopLayout.Margin = new Padding(10);
			this.TopLayout.Name = "TopLayout";
			this.TopLayout.RowCount = 3;
			this.TopLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.TopLayout.RowStyles.Add(new RowStyle());
			this.TopLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.TopLayout.Size = new Size(464, 60);
			this.TopLayout.TabIndex = 1;
			// 
			// BrowseProjectBtn
			// 
			this.BrowseProjectBtn.BackColor = Color.FromArgb(235, 235, 235);
			this.BrowseProjectBtn.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.BrowseProjectBtn.BackColorOnFocus = Color.FromArgb(205, 220, 235);
			this.BrowseProjectBtn.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
			this.BrowseProjectBtn.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
			this.BrowseProjectBtn.BorderColor = Color.FromArgb(230, 230, 230);
			this.BrowseProjectBtn.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
			this.BrowseProjectBtn.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
			this.BrowseProjectBtn.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
			this.BrowseProjectBtn.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
			this.BrowseProjectBtn.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
			this.BrowseProjectBtn.Dock = DockStyle.Fill;
			this.BrowseProjectBtn.Font = new Font("Segoe UI Semibold", 9F);
			this.BrowseProjectBtn.ForeColor = Color.Black;
			this.BrowseProjectBtn.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
			this.BrowseProjectBtn.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
			this.BrowseProjectBtn.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
			this.BrowseProjectBtn.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
			this.BrowseProjectBtn.Location = new Point(32, 15);
			this.BrowseProjectBtn.Margin = new Padding(5);
			this.BrowseProjectBtn.Menu = null;
			this.BrowseProjectBtn.Name = "BrowseProjectBtn";
			this.BrowseProjectBtn.Picture = null;
			this.BrowseProjectBtn.PictureTextSpace = 2;
			this.BrowseProjectBtn.Size = new Size(90, 30);
			this.BrowseProjectBtn.TabIndex = 0;
			this.BrowseProjectBtn.Text = "&Browse";
			this.BrowseProjectBtn.Click += new EventHandler(this.BrowseProjectButton_Click);
			// 
			// ProjectFilePathLabel
			// 
			this.ProjectFilePathLabel.AutoEllipsis = true;
			this.ProjectFilePathLabel.BackgroundPicture = null;
			this.ProjectFilePathLabel.Dock = DockStyle.Fill;
			this.ProjectFilePathLabel.Location = new Point(132, 5);
			this.ProjectFilePathLabel.Margin = new Padding(5);
			this.ProjectFilePathLabel.Name = "ProjectFilePathLabel";
			this.TopLayout.SetRowSpan(this.ProjectFilePathLabel, 3);
			this.ProjectFilePathLabel.Size = new Size(300, 50);
			this.ProjectFilePathLabel.TabIndex = 1;
			this.ProjectFilePathLabel.Text = "(no file choosed)";
			this.ProjectFilePathLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// ProjectTreeView
			// 
			this.ProjectTreeView.BorderStyle = BorderStyle.FixedSingle;
			this.ProjectTreeView.CheckBoxes = true;
			this.ProjectTreeView.Dock = DockStyle.Fill;
			this.ProjectTreeView.ForeColor = Color.FromArgb(60, 60, 60);
			this.ProjectTreeView.ItemHeight = 21;
			this.ProjectTreeView.LabelEdit = true;
			this.ProjectTreeView.Location = new Point(10, 85);
			this.ProjectTreeView.Margin = new Padding(10, 5, 10, 15);
			this.ProjectTreeView.Name = "ProjectTreeView";
			snapshotTreeNode.Name = "SubSubNode0";
			snapshotTreeNode.Text = "SnapshotName";
			zoneTreeNode.Name = "SubNode0";
			zoneTreeNode.Text = "ZoneName";
			projectTreeNode.Name = "Root0";
			projectTreeNode.Text = "ProjectName";
			this.ProjectTreeView.Nodes.AddRange(new TreeNode[] {
            projectTreeNode});
			this.ProjectTreeView.Size = new Size(464, 220);
			this.ProjectTreeView.TabIndex = 2;
			this.ProjectTreeView.AfterCheck += new TreeViewEventHandler(this.ProjectTreeView_AfterCheck);
			// 
			// BottomLayoutSeparator
			// 
			this.BottomLayoutSeparator.BackColor = Color.WhiteSmoke;
			this.BottomLayoutSeparator.DashPattern = new Single[] {
        3F,
        1F};
			this.BottomLayoutSeparator.Dock = DockStyle.Fill;
			this.BottomLayoutSeparator.Font = new Font("Segoe UI Semibold", 9F);
			this.BottomLayoutSeparator.ForeColor = Color.FromArgb(235, 235, 235);
			this.BottomLayoutSeparator.Location = new Point(0, 320);
			this.BottomLayoutSeparator.Margin = new Padding(0);
			this.BottomLayoutSeparator.Name = "BottomLayoutSeparator";
			this.BottomLayoutSeparator.Size = new Size(484, 1);
			this.BottomLayoutSeparator.TabIndex = 3;
			// 
			// OpenProjectFileDialog
			// 
			this.OpenProjectFileDialog.FileName = "*.netspw";
			this.OpenProjectFileDialog.Filter = "Project files|*.netspw|All files|*.*";
			this.OpenProjectFileDialog.Title = "Open project";
			// 
			// ImportMasterForm
			// 
			this.AcceptButton = this.ImportBtn;
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.White;
			this.ClientSize = new Size(484, 361);
			this.Controls.Add(this.InnerLayout);
			this.DoubleBuffered = true;
			this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(204)));
			this.ForeColor = Color.FromArgb(60, 60, 60);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportMasterForm";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import project";
			this.InnerLayout.ResumeLayout(false);
			this.InnerLayout.PerformLayout();
			this.BottomLayout.ResumeLayout(false);
			this.TopLayout.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
