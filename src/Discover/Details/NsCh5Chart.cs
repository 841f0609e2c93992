/*
 * Draws a 5 GHz Wi-Fi chart: a grid of signal levels from 0 to -100 dBm against frequency, with
 * one rounded trapezoid per network showing its channel span and signal. UpdateView rebuilds the
 * curves from DiscoverView.Instance.Networks in a fixed 1000×1000 logical space. Each paint
 * recomputes the plot area and maps those points onto it. Check, uncheck and select events from
 * DiscoverView toggle visibility and highlighting. A mouse click picks the curve lying just above
 * the pointer and reports it back through SelectRow, using the plot area from the last paint.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NetSpot.Discover.Details
{
    /// <summary>
    /// Class providing specific control support.
    /// </summary>
    public sealed class NsCh5Chart : UserControl
    {
        #region Constants
        /// <summary>
        /// The plotted band is 5120 to 5885 MHz; x positions are (frequency - 5120) / 765 of the
        /// width, so channel 36 at 5180 MHz lands 60/765 of the way across.
        /// </summary>
        private const int CHANNELS_RANGE_BEGIN = 5120;
        private const int CHANNELS_RANGE_LENGTH = 765;
        #endregion

        #region Properties, Indexers
        /// <summary>
        /// Pixel area of the grid, recomputed at the start of every paint; Transform and click hit
        /// testing read it, so between paints it holds the last painted layout.
        /// </summary>
        private Rectangle InnerRect { get; set; }
        #endregion

        #region Fields
        private readonly Pen HorizontalCoordLinePen = new Pen(Color.LightGray)
            {DashCap = DashCap.Round, DashPattern = new float[] {1, 1}};

        private readonly Pen HorizontalBottomCoordLinePen = new Pen(Color.DarkGray);

        private readonly Pen VerticalCoordLinePen = new Pen(Color.DarkGray)
            {DashCap = DashCap.Round, DashPattern = new float[] {1, 1}};

        private readonly Font BaseFont = new Font("Segoe UI", 7f, FontStyle.Bold);

        private readonly Brush LabelBrush = new SolidBrush(Color.FromArgb(60, 60, 60));

        private readonly Color DefaultGraphColor = Color.Black;

        private readonly StringFormat LabelFormat = new StringFormat
        {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
        };

        /// <summary>
        /// Key of the highlighted network, set by a click here or by the DiscoverView selection
        /// event; DrawGraph compares each curve's key against it.
        /// </summary>
        private string SelectedKey;

        private System.ComponentModel.IContainer components;
        #endregion

        #region P/I/F/E/D
        public bool IsShowingInactiveNetworks { get; set; } = true;

        /// <summary>
        /// Curves keyed by network key and rebuilt wholesale by UpdateView; their points are in
        /// BaseRect units, not pixels.
        /// </summary>
        private Dictionary<string, Trapeze> Graphs = new Dictionary<string, Trapeze>();

        /// <summary>
        /// Logical space for curve points: x spans the frequency range, y runs from 0 dBm at the
        /// top (0) to -100 dBm at the bottom (1000).
        /// </summary>
        private Rectangle BaseRect { get; set; } = new Rectangle(0, 0, 1000, 1000);
        #endregion

        #region Local (inner) class
        /// <summary>
        /// One network's curve with its colour, its check state and whether the network is absent,
        /// in which case it is drawn dashed and only while inactive networks are shown.
        /// </summary>
        private class Trapeze
        {
            public List<Point> Points { get; private set; }
            public Color Tone { get; private set; }
            public bool Visible { get; set; }
            public bool Absent { get; private set; }

            /// <summary>
            /// Initialize a new instance
            /// </summary>
            public Trapeze(List<Point> points, Color tone, bool visible, bool absent)
            {
                Points = points;
                Tone = tone;
                Visible = visible;
                Absent = absent;
            }
        }
        #endregion

        #region Local (inner) enum
        private enum Side
        {
            None, Left, Right
        }
        #endregion

        #region c-tor

        public NsCh5Chart()
        {
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Events are only hooked when the shared view exists; without it, checking and
            // selection never reach this chart.
            if (DiscoverView.Instance != null)
            {
                DiscoverView.Instance.NetworkChecked += DiscoverView_NetworkChecked;
                DiscoverView.Instance.NetworkUnchecked += DiscoverView_NetworkUnchecked;
                DiscoverView.Instance.NetworkSelected += DiscoverView_NetworkSelected;
            }
        }

        #endregion

        #region M

        public void UpdateView()
        {
            Graphs.Clear();

            foreach (var item in DiscoverView.Instance.Networks)
            {
                if (item.Value.Band == WlanNetwork.FrequencyBand.Band5Ghz)
                {
                    int width;
                    int additional;
                    Side side;

                    GetNetworkChannelWidth(item.Value, out width, out additional, out side);

                    // Absent networks are drawn at their average signal rather than the current
                    // reading.
                    var graph = BuildGraph(
                        item.Value.IsAbsent ? item.Value.AverageSignal : item.Value.Signal,
                        item.Value.Channel,
                        width,
                        additional,
                        side
                        );

                    // Visibility starts from the network's check state; the check events flip it
                    // later without a rebuild.
                    Graphs.Add(item.Key,
                        new Trapeze(graph, item.Value.CheckBoxTone, item.Value.IsChecked, item.Value.IsAbsent)
                        );
                }
            }

            Invalidate();
        }

        private int GetChannelFrequency(int i)
        {
            // Channel 36 gives 5180 MHz and 165 gives 5825 MHz.
            return 5000 + i * 5;
        }

        private string GetSignalLabel(int i)
        {
            // Rows 1 to 9 get -10 to -90; row 0 (0 dBm, at the top) gets no label.
            if (0 >= i || i >= 10)
            {
                return string.Empty;
            }

            return (-i * 10).ToString();
        }

        private Rectangle GetOuterRect()
        {
            var r = ClientRectangle;

            r.X += 2;
            r.Y += 2;
            r.Width -= 4;
            r.Height -= 4;

            return r;
        }

        private Rectangle GetInnerRect(Graphics g)
        {
            var r = GetOuterRect();

            // The sample strings only size the margins: the width of a dBm label on the left, and
            // text heights for the two staggered frequency rows above and the channel row below.
            var m1 = g.MeasureString("-00", BaseFont);
            var m2 = g.MeasureString("0000", BaseFont);
            var m3 = g.MeasureString("00", BaseFont);

            r.X += (int) (m1.Width + 1) + 2;
            r.Y += 2 * ((int) m2.Height + 5);
            // Only the left margin comes off the width, so the plot runs to the right edge of the
            // outer rectangle.
            r.Width -= ((int) (m1.Width + 1) + 2);
            r.Height -= 2 * ((int) m2.Height + 5) + (int) m3.Height + 5;

            return r;
        }

        private Point Transform(Point point)
        {
            // Linear map from BaseRect to InnerRect using integer division; for example, x 500 on
            // a 600 px plot starting at 40 gives 40 + 500*600/1000 = 340.
            return new Point
            {
                X = InnerRect.Left + (point.X - BaseRect.Left)*InnerRect.Width/BaseRect.Width,
                Y = InnerRect.Top + (point.Y - BaseRect.Top)*InnerRect.Height/BaseRect.Height
            };
        }

        private void GetNetworkChannelWidth(Network network, out int width, out int additional, out Side side)
        {
            width = network.Width;
            additional = network.SecondaryWidth;
            // A secondary channel value of zero counts as Right.
            side = network.SecondaryChannel < 0 ? Side.Left : Side.Right;
        }

        /// <summary>
        /// Builds ten points that DrawBeziers reads as three cubic segments: a rising edge from the
        /// baseline, a flat top at the signal level, and a falling edge back down. The top spans
        /// half the channel width on each side of the centre, with the secondary width added on its
        /// side.
        /// </summary>
        private List<Point> BuildGraph(double rssi, int channel, int width, int additional, Side side)
        {
            var graph = new List<Point>();

            var x0 = BaseRect.Left + BaseRect.Width*(GetChannelFrequency(channel) - CHANNELS_RANGE_BEGIN)/CHANNELS_RANGE_LENGTH;
            // rssi is negative dBm, so -60 gives y1 = 600, which is 60% of the way down.
            var y1 = BaseRect.Top - (int) (BaseRect.Height*rssi/100);
            // Half-widths in MHz scaled to base units, where width/2 is integer division: a 20 MHz
            // channel gives 1000*10/765 = 13 on each side, and a 40 MHz secondary on the left
            // makes xs 1000*50/765 = 65.
            var xs = BaseRect.Width*(width/2 + (side == Side.Left ? additional : 0))/CHANNELS_RANGE_LENGTH;
            var xe = BaseRect.Width*(width/2 + (side == Side.Right ? additional : 0))/CHANNELS_RANGE_LENGTH;
            var dx = 8*BaseRect.Width/CHANNELS_RANGE_LENGTH;
            // The skirt at the foot widens with signal: -60 dBm gives 40*0.1 = 4 MHz, which is
            // 1000*4/765 = 5 base units outward on each side.
            var xt = (int) (BaseRect.Width*((rssi + 100)*0.1)/765);

            graph.Add(new Point(x0 - xs - xt, BaseRect.Bottom));
            graph.Add(new Point(x0 - xs - xt/16, y1 + (BaseRect.Bottom - y1)/16));
            graph.Add(new Point(x0 - xs, y1));
            graph.Add(new Point(x0 - xs + dx, y1));
            // Points 3, 6 and 9 end the segments; these two are the control points of the flat
            // middle one.
            graph.Add(new Point(x0 + (xe - xs)/2, y1));
            graph.Add(new Point(x0 + (xe - xs)/2, y1));
            graph.Add(new Point(x0 + xe - dx, y1));
            graph.Add(new Point(x0 + xe, y1));
            graph.Add(new Point(x0 + xe + xt/16, y1 + (BaseRect.Bottom - y1)/16));
            graph.Add(new Point(x0 + xe + xt, BaseRect.Bottom));

            return graph;
        }

        private void DrawHorisontalLines(Graphics gs)
        {
            for (var i = 0; i < 10; i++)
            {
                // Ten evenly spaced rows sit i/10 of the height down, matching y1 in BuildGraph,
                // so row 6 is -60 dBm.
                var y = InnerRect.Top + i*InnerRect.Height/10;

                gs.DrawLine(HorizontalCoordLinePen, InnerRect.Left, y, InnerRect.Right, y);

                var s = GetSignalLabel(i);
                var m = gs.MeasureString(s, BaseFont);

                gs.DrawString(s, BaseFont, LabelBrush, new RectangleF(InnerRect.Left - (m.Width + 2), y - m.Height/2, m.Width, m.Height), LabelFormat);
            }

            // The -100 dBm baseline is solid and unlabelled.
            gs.DrawLine(HorizontalBottomCoordLinePen, InnerRect.Left, InnerRect.Bottom, InnerRect.Right, InnerRect.Bottom);
        }

        private void DrawVerticalLines(Graphics gs)
        {
            SizeF m;

            var shift = 0;

            // Visits 36 to 64 and 100 to 140 in steps of 4, then 149 to 165; the +36 and +9 steps
            // jump the gaps between groups.
            for (var ch = 36; ch <= 165; ch += (ch == 64 ? 36 : (ch == 140 ? 9 : 4)))
            {
                var f = GetChannelFrequency(ch);
                var x = InnerRect.Left + InnerRect.Width*(f - CHANNELS_RANGE_BEGIN)/CHANNELS_RANGE_LENGTH;
                m = gs.MeasureString(f.ToString(), BaseFont);
                // Every second label is raised one text row, with its line extended up to meet it,
                // so neighbouring labels don't overlap; GetInnerRect reserves two label rows on
                // top for this.
                var o = ++shift%2 == 0 ? (int) (m.Height + 5) : 0;
                gs.DrawLine(VerticalCoordLinePen, x, InnerRect.Top - o, x, InnerRect.Bottom);
                gs.DrawString(f.ToString(), BaseFont, LabelBrush, new RectangleF(x - m.Width/2, InnerRect.Top - o -(m.Height + 5), m.Width, m.Height), LabelFormat);

                m = gs.MeasureString(ch.ToString(), BaseFont);
                gs.DrawString(ch.ToString(), BaseFont, LabelBrush, new RectangleF(x - m.Width/2, InnerRect.Bottom + 5, m.Width, m.Height), LabelFormat);
            }
        }

        private void DrawGraph(Graphics gs, string key, List<Point> graph, Color tone, bool active)
        {
            // The selected curve gets a thicker pen and a translucent fill; CloseFigure joins the
            // last baseline point back to the first, so the fill covers the area under the curve.
            if (key == SelectedKey)
            {
                var penS = new Pen(tone, 2.5f)
                {
                    LineJoin = LineJoin.Round,
                    DashStyle = active ? DashStyle.Solid : DashStyle.Dash
                };

                gs.DrawBeziers(penS, graph.Select(Transform).ToArray());

                var brushS = new SolidBrush(Color.FromArgb(80, tone));

                var pathS = new GraphicsPath();
                pathS.AddBeziers(graph.Select(Transform).ToArray());
                pathS.CloseFigure();

                gs.FillPath(brushS, pathS);
            }
            else
            {
                var pen = new Pen(tone, 2)
                {
                    LineJoin = LineJoin.Round,
                    DashStyle = active ? DashStyle.Solid : DashStyle.Dash
                };

                gs.DrawBeziers(pen, graph.Select(Transform).ToArray());
            }
        }

        private void DrawGraphs(Graphics gs)
        {
            // Smoothing applies only to the curves, and restoring the saved state returns the
            // Graphics to how it was before.
            var state = gs.Save();

            gs.SmoothingMode = SmoothingMode.HighQuality;

            foreach(var item in Graphs)
            {
                if (item.Value.Visible && (!item.Value.Absent || IsShowingInactiveNetworks))
                {
                    DrawGraph(gs, item.Key, item.Value.Points, item.Value.Tone, !item.Value.Absent);
                }
            }

            gs.Restore(state);
        }

        /// <summary>
        /// Hit test for one curve. p1 is the rightmost point at or left of the click and p2 the
        /// leftmost point right of it, with ties picking the higher point; the line between them
        /// gives the curve's y at the click. Because s has the click's x and a y of 0, the
        /// denominator reduces to e.Y, so rate = (e.Y - curveY) / e.Y. Clicks above the curve or
        /// outside its x span give NaN. The line follows the control points, not the drawn Bezier.
        /// </summary>
        private double GetGraphRate(List<Point> list, Point o)
        {
            var s = new PointF(o.X, 0);
            var e = (PointF) o;

            PointF? p1 = null;

            foreach (var p in list.Select(Transform))
            {
                if (p.X <= e.X && (!p1.HasValue || p1.Value.X < p.X || (p1.Value.X == p.X && p.Y < p1.Value.Y)))
                {
                    p1 = (PointF) p;
                }
            }

            PointF? p2 = null;

            foreach (var p in list.Select(Transform))
            {
                if (e.X < p.X && (!p2.HasValue || p.X < p2.Value.X || (p2.Value.X == p.X && p.Y < p2.Value.Y)))
                {
                    p2 = (PointF) p;
                }
            }

            if (p1.HasValue && p2.HasValue)
            {
                // For example, a curve at y 150 and a click at y 200 give (200-150)/200 = 0.25.
                var rate = (e.Y - p1.Value.Y - (p2.Value.Y - p1.Value.Y)*((e.X - p1.Value.X)/(p2.Value.X - p1.Value.X))) /
                           (e.Y - s.Y - (p2.Value.Y - p1.Value.Y)*((e.X - s.X)/(p2.Value.X - p1.Value.X)));

                if (0 <= rate && rate <= 1)
                {
                    return rate;
                }
            }

            return double.NaN;
        }
        #endregion

        #region EH

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            InnerRect = GetInnerRect(e.Graphics);

            DrawHorisontalLines(e.Graphics);
            DrawVerticalLines(e.Graphics);

            if (Graphs.Count != 0)
            {
                DrawGraphs(e.Graphics);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Sorted by rate, so the first entry is the curve whose edge lies closest above the
            // click.
            SortedList<double, string> candidates = new SortedList<double, string>();

            foreach (var item in Graphs)
            {
                if (item.Value.Visible && (!item.Value.Absent || IsShowingInactiveNetworks))
                {
                    double rate = GetGraphRate(item.Value.Points, e.Location);

                    if (!double.IsNaN(rate))
                    {
                        // SortedList rejects duplicate keys, so equal rates are nudged upward; the
                        // curve added earlier keeps the lower rate and wins.
                        while(candidates.ContainsKey(rate))
                        {
                            rate += .0001;
                        }

                        candidates.Add(rate, item.Key);
                    }
                }
            }

            if (candidates.Count != 0)
            {
                SelectedKey = candidates.First().Value;
                // Reports the choice to the shared view; the redraw below shows the highlight.
                DiscoverView.Instance.SelectRow(SelectedKey, true);

                Invalidate();
            }
        }
        #endregion

        private void DiscoverView_NetworkChecked(object sender, NetworkEventArgs e)
        {
            Trapeze t;
            // Networks not on the chart, such as 2.4 GHz ones, are ignored.
            if (Graphs.TryGetValue(e.Network.Key, out t))
            {
                t.Visible = true;
                Invalidate();
            }
        }

        private void DiscoverView_NetworkUnchecked(object sender, NetworkEventArgs e)
        {
            Trapeze t;
            if (Graphs.TryGetValue(e.Network.Key, out t))
            {
                t.Visible = false;
                Invalidate();
            }
        }

        private void DiscoverView_NetworkSelected(object sender, NetworkEventArgs e)
        {
            // Repaints only when the selection actually changes.
            if (e.Network.Key != SelectedKey)
            {
                SelectedKey = e.Network.Key;
                Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling, double buffering and a default size.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Channel5GraphsControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            DoubleBuffered = true;
            Name = "Channel5GraphsControl";
            Size = new Size(84, 87);
            ResumeLayout(false);
        }
    }
}
