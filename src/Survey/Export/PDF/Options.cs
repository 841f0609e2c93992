/*
 * Holds the option types that a PDF export fills in and a tree view for choosing them.
 * ReportOptions nests ZoneOption entries, each with its own SnapshotOption entries, next to
 * VisualizationOption entries and include flags. Because these are structs, copies share the same
 * List instances, and default values leave the lists null. SpecialTreeView turns a double-click on
 * a node's checkbox into a single check toggle.
 */
namespace NetSpot.Survey.Export.PDF {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ExportModeEventArgs : EventArgs {
        public ExportMode Mode {
            get;
        }

        public ExportModeEventArgs(ExportMode mode) {
            // Rejects integers cast to ExportMode that match none of its named values.
            if (!Enum.IsDefined(typeof(ExportMode), mode)) {
                throw new InvalidEnumArgumentException(nameof(mode), (int)mode, typeof(ExportMode));
            }
            this.Mode = mode;
        }
    }

    public struct OnlyHeatmapExportParameters {
        public string FilePath { get; set; }

        public bool IsLegendIncluded { get; set; }
    }

    public struct QuickExportParameters {
        public string FilePath { get; set; }
    }

    public struct ReportOptions {
        public List<ZoneOption> Zones { get; set; }

        public List<VisualizationOption> Visualizations { get; set; }

        public bool IsSamplingPointsIncluded { get; set; }

        public bool IsAccessPointListIncluded { get; set; }

        public bool IsAccessPointIndicatorsIncluded { get; set; }

        public bool IsAccessPointNamesIncluded { get; set; }

        public bool IsTitlePageIncluded { get; set; }

        public bool IsContentsIncluded { get; set; }

        public bool IsGeneralInfoIncluded { get; set; }

        public bool IsSurveyPathIncluded { get; set; }
    }

    public struct SnapshotOption {
        public bool IsIncluded { get; set; }

        public string Name { get; set; }

        public Object Tag { get; set; }
    }

    public class SpecialTreeView : TreeView {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        public SpecialTreeView() : base() {
            // Paints through an off-screen buffer.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void WndProc(ref Message m) {
            // A double-click is intercepted only while checkboxes are shown; every other message
            // goes to the base handler.
            if (base.CheckBoxes && m.Msg == WM_LBUTTONDBLCLK) {
                unchecked {
                    // LParam packs the client x into its low 16 bits and y into the next 16; for
                    // example, 0x00140032 gives x 50 and y 20.
                    int x = (m.LParam.ToInt32() & (int)(0xffff));
                    int y = (m.LParam.ToInt32() >> 16) & (int)(0xffff);
                    TreeViewHitTestInfo hitTest = base.HitTest(x, y);
                    // Only a hit on the checkbox image is handled here; a double-click on the
                    // label falls through to the default handling.
                    if (hitTest.Node != null && hitTest.Location == TreeViewHitTestLocations.StateImage) {
                        TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(hitTest.Node, false, TreeViewAction.ByMouse);
                        OnBeforeCheck(e);
                        hitTest.Node.Checked = !hitTest.Node.Checked; // to notify explicitly
                        TreeViewEventArgs e2 = new TreeViewEventArgs(hitTest.Node, TreeViewAction.ByMouse);
                        OnAfterCheck(e2);
                        // Returning without calling base.WndProc keeps the control's own
                        // double-click handling from running, so the node is toggled once, here.
                        m.Result = IntPtr.Zero; // to block default behavior
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }
    }

    public struct VisualizationOption {
        public bool IsIncluded { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Internal, so only this assembly can set which visualization an entry stands for.
        /// </summary>
        internal NetSpot.Core.Survey.VisualizationType Type { get; set; }

        public bool IsIncludedPerAccessPoints { get; set; }

        public bool IsIncludedPerFrequencyBand { get; set; }
    }

    public struct ZoneOption {
        public bool IsIncluded { get; set; }

        public string Name { get; set; }

        public Object Tag { get; set; }

        public List<SnapshotOption> Snapshots { get; set; }
    }
}
