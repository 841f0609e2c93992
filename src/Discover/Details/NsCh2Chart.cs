/*
 * Draws a 2.4 GHz spectrum chart where each 2.4 GHz network from DiscoverView becomes a Bezier
 * outline whose height is its signal and whose span is its channel width. UpdateView builds the
 * outlines in a fixed 1000-unit space, and OnPaint measures the plot area and scales them into it
 * with gridlines and labels. A click picks the outline nearest above the pointer and reports it
 * through DiscoverView.SelectRow, while DiscoverView's check, uncheck and select events change
 * visibility and highlight without a rebuild. Outlines appear only after UpdateView, and hit
 * testing uses the plot area from the last paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NetSpot.Discover.Details
{
    public sealed class NsCh2Chart : UserControl
    {
        /// <summary>
        /// Which edge of the main channel gets the secondary width; GetNetworkChannelWidth never
        /// assigns None.
        /// </summary>
        private enum Side
        {
            None,
            Left,
            Right,
        }

        /// <summary>
        /// One network's outline: ten points in BaseRect units, its colour, whether its row is
        /// checked, and whether it has no recent data.
        /// </summary>
        private sealed class Trapeze
        {
            public List<Point> Points { get; private set; }

            public Color Tone { get; private set; }

            /// <summary>
            /// Changed in place by the check and uncheck handlers, so a toggle needs only a
            /// repaint.
            /// </summary>
            public bool Visible { get; set; }

            public bool Absent { get; private set; }

            public Trapeze(List<Point> points, Color tone, bool visible, bool absent)
            {
                Points = points;
                Tone = tone;
                Visible = visible;
                Absent = absent;
            }
        }

		/// <summary>
		/// Gets a value indicating whether the networks without recent data is shown.
		/// </summary>
		public bool IsShowingInactiveNetworks { get; set; } = true;

        /// <summary>
        /// Dotted gridline pens; the solid pen marks the -100 dBm baseline.
        /// </summary>
        private readonly Pen HorizontalCoordLinePen = new Pen(Color.LightGray) { DashCap = DashCap.Round, DashPattern = new float[] { 1, 1 } };
        private readonly Pen HorizontalBottomCoordLinePen = new Pen(Color.DarkGray);
        private readonly Pen VerticalCoordLinePen = new Pen(Color.DarkGray) { DashCap = DashCap.Round, DashPattern = new float[] { 1, 1 } };
        /// <summary>
        /// Also used to measure the label margins in GetInnerRect, so changing it resizes the plot
        /// area.
        /// </summary>
        private readonly Font BaseFont = new Font("Segoe UI", 7f, FontStyle.Bold);
        private readonly Brush LabelBrush = new SolidBrush(Color.FromArgb(60, 60, 60));
        private readonly Color DefaultGraphColor = Color.Black;
        private readonly StringFormat LabelFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        /// <summary>
        /// Pixel plot area, recomputed at each paint; Transform and hit testing use whatever the
        /// last paint set.
        /// </summary>
        private Rectangle InnerRect { get; set; }

        private Dictionary<string, Trapeze> Graphs = new Dictionary<string, Trapeze>();
        /// <summary>
        /// Virtual drawing space: y 0 is 0 dBm and y 1000 is -100 dBm, while x spans the frequency
        /// range below.
        /// </summary>
        private Rectangle BaseRect { get; set; } = new Rectangle(0, 0, 1000, 1000);
        /// <summary>
        /// The x axis covers 2392 to 2504 MHz; channel 1 (2412 MHz) lands at 1000*20/112 = 178
        /// units.
        /// </summary>
        private const int CHANNELS_RANGE_BEGIN = 2392;
        private const int CHANNELS_RANGE_LENGTH = 112;
        /// <summary>
        /// Key of the highlighted network, set both by clicks and by DiscoverView selection.
        /// </summary>
        private string SelectedKey;
        private IContainer components = null;

        public NsCh2Chart()
        {
            InitializeComponent();
            // ResizeRedraw is needed because the plot area and every scaled point depend on the
            // control size.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // DiscoverView.Instance can be null, for example in the designer, so events are wired
            // only when it exists.
            if (DiscoverView.Instance != null)
            {
                DiscoverView.Instance.NetworkChecked += DiscoverView_NetworkChecked;
                DiscoverView.Instance.NetworkUnchecked += DiscoverView_NetworkUnchecked;
                DiscoverView.Instance.NetworkSelected += DiscoverView_NetworkSelected;
            }
        }

        /// <summary>
        /// Rebuilds all outlines from DiscoverView's networks, keeping only 2.4 GHz ones. Absent
        /// networks are placed at their average signal and others at their current signal, and
        /// visibility starts from the row's checked state. Requires DiscoverView.Instance to be
        /// set.
        /// </summary>
        public void UpdateView()
        {
            Graphs.Clear();

            foreach (var network in DiscoverView.Instance.Networks)
            {
                if (network.Value.Band == WlanNetwork.FrequencyBand.Band24GHz)
                {
                    int width;
                    int additional;
                    Side side;

                    GetNetworkChannelWidth(network.Value, out width, out additional, out side);
                    var graph = BuildGraph(network.Value.IsAbsent ? network.Value.AverageSignal : network.Value.Signal, network.Value.Channel, width, additional, side);
                    Graphs.Add(network.Key, new Trapeze(graph, network.Value.CheckBoxTone, network.Value.IsChecked, network.Value.IsAbsent));
                }
            }

            Invalidate();
        }

        /// <summary>
        /// Maps a channel number to its centre frequency in MHz: channel 6 gives 2407 + 30 = 2437,
        /// and channel 14 is the special case 2484. Any other number throws, which also aborts
        /// UpdateView for a network on such a channel.
        /// </summary>
        private int GetChannelFrequency(int i)
        {
            if (1 <= i && i <= 13)
                return 2407 + i * 5;

            if (14 == i)
                return 2484;

            throw new ArgumentOutOfRangeException("i");
        }

        /// <summary>
        /// Labels gridline i with -10*i dBm, matching BuildGraph's vertical scale; row 0 (0 dBm)
        /// stays unlabelled.
        /// </summary>
        private string GetSignalLabel(int i)
        {
            if (0 < i && i < 10)
                return (-i * 10).ToString();

            return string.Empty;
        }

        /// <summary>
        /// Client area inset by 2 pixels on every side.
        /// </summary>
        private Rectangle GetOuterRect()
        {
            var result = ClientRectangle;
            result.X += 2;
            result.Y += 2;
            result.Width -= 4;
            result.Height -= 4;

            return result;
        }

        /// <summary>
        /// Plot area: leaves room at the left for a "-00" signal label, at the top for two
        /// staggered rows of four-digit frequency labels, and at the bottom for a two-digit channel
        /// label, each with small padding.
        /// </summary>
        private Rectangle GetInnerRect(Graphics g)
        {
            var result = GetOuterRect();

            var s1 = g.MeasureString("-00", BaseFont);
            var s2 = g.MeasureString("0000", BaseFont);
            var s3 = g.MeasureString("00", BaseFont);

            result.X += (int)(s1.Width + 1) + 2;
            result.Y += 2 * ((int)s2.Height + 5);
            result.Width -= (int)(s1.Width + 1) + 2;
            result.Height -= 2 * ((int)s2.Height + 5) + (int)s3.Height + 5;

            return result;
        }

        /// <summary>
        /// Scales a BaseRect point to pixels with integer arithmetic, so results truncate; x 401 in
        /// a 700-pixel-wide plot starting at 40 becomes 40 + 401*700/1000 = 320.
        /// </summary>
        private Point Transform(Point point)
        {
            return new Point()
            {
                X = InnerRect.Left + ((point.X - BaseRect.Left) * InnerRect.Width / BaseRect.Width),
                Y = InnerRect.Top + ((point.Y - BaseRect.Top) * InnerRect.Height / BaseRect.Height)
            };
        }

        /// <summary>
        /// A negative SecondaryChannel puts the extra width on the left; zero or positive puts it
        /// on the right.
        /// </summary>
        private void GetNetworkChannelWidth(Network network, out int width, out int additional, out Side side)
        {
            width = network.Width;
            additional = network.SecondaryWidth;
            side = network.SecondaryChannel < 0 ? Side.Left : Side.Right;
        }

        /// <summary>
        /// Builds ten points forming three cubic Bezier segments (DrawBeziers needs 3n+1 points): a
        /// rising flank, a flat top and a falling flank. For channel 6 at -50 dBm, width 20 and no
        /// extra: direct = 1000*(2437-2392)/112 = 401, line = 500, left = right = 89, edge = 35 and
        /// rise = 44, so the top runs from x 312 to 490 at y 500 and the base from 268 to 534.
        /// </summary>
        private List<Point> BuildGraph(double rssi, int channel, int width, int additional, Side side)
        {
            var result = new List<Point>();

            int direct = BaseRect.Left + (BaseRect.Width * (this.GetChannelFrequency(channel) - CHANNELS_RANGE_BEGIN) / CHANNELS_RANGE_LENGTH);
            // BaseRect.Top is 0, so -50 dBm gives y 500 and stronger signals sit higher.
            int line = BaseRect.Top - (int)(BaseRect.Height * rssi / 100.0);

            // The secondary width widens only the chosen side; width 20 with 20 extra on the right
            // gives left 89 and right 267.
            int left = BaseRect.Width * (width / 2 + (side == Side.Left ? additional : 0)) / CHANNELS_RANGE_LENGTH;
            int right = BaseRect.Width * (width / 2 + (side == Side.Right ? additional : 0)) / CHANNELS_RANGE_LENGTH;
            int edge = 4 * BaseRect.Width / CHANNELS_RANGE_LENGTH;
            // The base widens as the signal grows stronger: at -100 dBm rise is 0, and at -50 dBm
            // it is 44 units.
            int rise = (int)(BaseRect.Width * ((rssi + 100.0) * 0.1) / 112.0);

            result.Add(new Point(direct - left - rise, BaseRect.Bottom));
            result.Add(new Point(direct - left - rise / 16, line + (BaseRect.Bottom - line) / 16));
            result.Add(new Point(direct - left + 0, line));
            result.Add(new Point(direct - left + edge, line));
            // Both control points of the middle segment lie on the top line, so that segment is a
            // straight top edge.
            result.Add(new Point(direct + (right - left) / 2, line));
            result.Add(new Point(direct + (right - left) / 2, line));
            result.Add(new Point(direct + right - edge, line));
            result.Add(new Point(direct + right + 0, line));
            result.Add(new Point(direct + right + rise / 16, line + (BaseRect.Bottom - line) / 16));
            result.Add(new Point(direct + right + rise, BaseRect.Bottom));

            return result;
        }

        /// <summary>
        /// Ten dotted gridlines at tenths of the height, each labelled on its left by
        /// GetSignalLabel, then a solid line at the bottom (-100 dBm).
        /// </summary>
        private void DrawHorisontalLines(Graphics gs)
        {
            for (int i = 0; i < 10; ++i)
            {
                int y = InnerRect.Top + (i * InnerRect.Height / 10);
                gs.DrawLine(HorizontalCoordLinePen, InnerRect.Left, y, InnerRect.Right, y);

                var text = GetSignalLabel(i);
                var size = gs.MeasureString(text, BaseFont);
                gs.DrawString(text, BaseFont, LabelBrush, new RectangleF(InnerRect.Left - (size.Width + 2), y - (size.Height / 2), size.Width, size.Height), LabelFormat);
            }

            gs.DrawLine(HorizontalBottomCoordLinePen, InnerRect.Left, InnerRect.Bottom, InnerRect.Right, InnerRect.Bottom);
        }

        /// <summary>
        /// One dotted line for each channel 1 to 14 at its frequency, with the frequency above and
        /// the channel number below.
        /// </summary>
        private void DrawVerticalLines(Graphics gs)
        {
            for (int i = 1; i <= 14; ++i)
            {
                int frequency = this.GetChannelFrequency(i);
                int x = InnerRect.Left + (InnerRect.Width * (frequency - CHANNELS_RANGE_BEGIN) / CHANNELS_RANGE_LENGTH);

                var fsize = gs.MeasureString(frequency.ToString(), BaseFont);

                // Even channels below 14 lift their line and frequency label one label row higher
                // so that labels 5 MHz apart do not overlap; GetInnerRect reserves two rows for
                // this.
                int x_offset = (i == 14 || (i % 2 == 1)) ? 0 : (int)(fsize.Height + 5);

                gs.DrawLine(VerticalCoordLinePen, x, InnerRect.Top - x_offset, x, InnerRect.Bottom);
                gs.DrawString(frequency.ToString(), BaseFont, LabelBrush, new RectangleF(x - (fsize.Width / 2), InnerRect.Top - x_offset - (fsize.Height + 5), fsize.Width, fsize.Height), LabelFormat);

                var chsize = gs.MeasureString(i.ToString(), BaseFont);
                gs.DrawString(i.ToString(), BaseFont, LabelBrush, new RectangleF(x - (chsize.Width / 2), InnerRect.Bottom + 5, chsize.Width, chsize.Height), LabelFormat);
            }
        }

        /// <summary>
        /// The selected network gets a thicker pen plus an 80-alpha fill, and inactive networks are
        /// dashed.
        /// </summary>
        private void DrawGraph(Graphics g, string key, List<Point> graph, Color tone, bool active)
        {
            if (key == SelectedKey)
            {
                var pen = new Pen(tone, 2.5f);
                pen.LineJoin = LineJoin.Round;
                pen.DashStyle = active ? DashStyle.Solid : DashStyle.Dash;
                g.DrawBeziers(pen, graph.Select(Transform).ToArray());

                var fill = new SolidBrush(Color.FromArgb(80, tone));
                var path = new GraphicsPath();
                path.AddBeziers(graph.Select(Transform).ToArray());
                // Closing the figure joins the two base points along the bottom, so the fill
                // covers the area under the outline.
                path.CloseFigure();
                g.FillPath(fill, path);
            }
            else
            {
                var pen = new Pen(tone, 2f);
                pen.LineJoin = LineJoin.Round;
                pen.DashStyle = active ? DashStyle.Solid : DashStyle.Dash;
                g.DrawBeziers(pen, graph.Select(Transform).ToArray());
            }
        }

        private void DrawGraphs(Graphics gs)
        {
            // Saving the state keeps the smoothing change from reaching later drawing on the same
            // Graphics.
            var state = gs.Save();
            gs.SmoothingMode = SmoothingMode.HighQuality;
            
            foreach (var graph in Graphs)
            {
                if (graph.Value.Visible)
                {
                    // Absent networks are drawn only when IsShowingInactiveNetworks is set;
                    // OnMouseClick applies the same filter.
                    if (!graph.Value.Absent || IsShowingInactiveNetworks)
					{
						DrawGraph(gs, graph.Key, graph.Value.Points, graph.Value.Tone, !graph.Value.Absent);
					}
				}
            }

            gs.Restore(state);
        }

        /// <summary>
        /// Hit test for one outline. In pixel space it takes the nearest point at or left of the
        /// click and the nearest point right of it, with ties going to the higher point. It then
        /// returns (clickY - chordY) / clickY, where chordY is the height of the line between those
        /// points at the click's x. The result is in [0,1] only when the click is on or below that
        /// chord; otherwise, or outside the outline's x range, it is NaN. A chord at y 150 and a
        /// click at y 200 give 0.25.
        /// </summary>
        private double GetGraphRate(List<Point> list, Point o)
        {
            var po = new PointF(o.X, 0);
            var pi = (PointF)o;
            PointF? l = null;

            foreach (PointF p in list.Select(Transform))
            {
                if (p.X <= pi.X)
                {
                    if (l.HasValue)
                    {
                        if (p.X < l.Value.X)
                            continue;

                        if (l.Value.X == p.X)
                        {
                            if (p.Y >= l.Value.Y)
                                continue;
                        }
                    }

                    l = p;
                }
            }

            PointF? r = null;

            foreach (PointF p in list.Select(Transform))
            {
                if (pi.X < p.X)
                {
                    if (r.HasValue)
                    {
                        if (r.Value.X < p.X)
                            continue;

                        if (r.Value.X == p.X)
                        {
                            if (p.Y >= r.Value.Y)
                                continue;
                        }
                    }

                    r = p;
                }
            }

            if (l.HasValue && r.HasValue)
            {
                // The denominator reduces to pi.Y because po shares pi's x and has y 0; a click at
                // y 0 makes it zero, and the resulting NaN or infinity fails the range check.
                var dx = ((pi.Y - l.Value.Y) - ((r.Value.Y - l.Value.Y) * ((pi.X - l.Value.X) / (r.Value.X - l.Value.X)))) / ((pi.Y - po.Y) - ((r.Value.Y - l.Value.Y) * ((pi.X - po.X) / (r.Value.X - l.Value.X))));

                if (0 <= dx && dx <= 1)
                    return dx;
            }

            return double.NaN;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Refreshed before anything is drawn, since all gridlines and outlines are placed
            // relative to it.
            InnerRect = GetInnerRect(e.Graphics);
            DrawHorisontalLines(e.Graphics);
            DrawVerticalLines(e.Graphics);

            if (Graphs.Count > 0)
            {
                DrawGraphs(e.Graphics);
            }
        }

        /// <summary>
        /// Ranks every drawn outline by GetGraphRate and selects the lowest, which is the outline
        /// whose chord lies closest above the click relative to the click's height. The selection
        /// is sent to DiscoverView and redrawn, and a click that hits no outline changes nothing.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            var sorted = new SortedList<double, string>();

            foreach (var graph in Graphs)
            {
                if (graph.Value.Visible)
                {
                    if (!graph.Value.Absent || IsShowingInactiveNetworks)
					{
						var i = this.GetGraphRate(graph.Value.Points, e.Location);

						if (!double.IsNaN(i))
						{
							// SortedList rejects duplicate keys, so an equal rate is nudged upward
							// until unique, and the earlier outline keeps the lower rate.
							while (sorted.ContainsKey(i)) { i += 0.0001; }
							sorted.Add(i, graph.Key);
						}
					}
                }
            }

            if (sorted.Count > 0)
            {
                SelectedKey = sorted.First().Value;
                DiscoverView.Instance.SelectRow(SelectedKey, true);
                Invalidate();
            }
        }

        /// <summary>
        /// Check and uncheck only flip visibility on an existing outline; a network not yet in
        /// Graphs is ignored until the next UpdateView.
        /// </summary>
        private void DiscoverView_NetworkChecked(object sender, NetworkEventArgs e)
        {
            Trapeze trapeze;
            if (Graphs.TryGetValue(e.Network.Key, out trapeze))
            {
                trapeze.Visible = true;
                Invalidate();
            }
        }

        private void DiscoverView_NetworkUnchecked(object sender, NetworkEventArgs e)
        {
            Trapeze trapeze;
            if (Graphs.TryGetValue(e.Network.Key, out trapeze))
            {
                trapeze.Visible = false;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Channel2GraphsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "Channel2GraphsControl";
            this.Size = new System.Drawing.Size(97, 93);
            this.ResumeLayout(false);
        }

		#endregion

	}
}
