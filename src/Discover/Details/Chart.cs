/*
 * Draws a time chart of signal levels for the checked networks, with a grid from 0 down to -100,
 * vertical time lines every Milestone, a horizontal scroll thumb and a delayed time tip. Canvas
 * holds the whole recorded span and View holds the visible window inside it. UpdateView and
 * Autoscroll set both from DiscoverView data, while the Viewport setter and the mouse handlers
 * move View within Canvas. Each paint recomputes the layout rectangles, rebuilds one Polygon per
 * checked network from its History, and paints grid, polygons, scroll and tip in that order. A
 * click on the grid picks the curve nearest above the pointer and selects its row through
 * DiscoverView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace NetSpot.Discover.Details
{

    public class Chart : UserControl
    {

        /// <summary>
        /// Unscaled pixel metrics; the instance fields below start from these and are recomputed
        /// from them by ScaleControl. PADDING also serves as the number of horizontal grid bands,
        /// so each band spans 10 units of signal.
        /// </summary>
        private const int PADDING = 10;

        private const int LABEL_MARGIN = 4;
        private const int SCROLL_THICKNESS = 7;
        private const int SCROLL_MARGIN = 4;

        private const int SCROLL_MIN_SIZE = 30;

        /// <summary>
        /// Sample text measured to reserve width for the widest signal label, such as -90.
        /// </summary>
        private const string SIGNAL_LABEL_PATTERN = "-00";

        private readonly Color HorizontalLineColor = Color.LightGray;
        private readonly Color HorizontalBorderColor = Color.DarkGray;

        private readonly Color VerticalLineColor = Color.DarkGray;

        private readonly Color LabelColor = Color.DarkSlateGray;

        private readonly Color ScrollLineColor = Color.DarkGray;
        private readonly Color ScrollColor = Color.DarkSlateGray;
        private readonly Color ScrollHoveredColor = Color.Blue;

        private readonly Color TipBackgroundColor = Color.AntiqueWhite;
        private readonly Color TipBorderColor = Color.Maroon;

        /// <summary>
        /// The format pattern strings themselves are measured as an estimate of how wide formatted
        /// times will be.
        /// </summary>
        private readonly string ShortTimeLabelPattern = DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
        private readonly string LongTimeLabelPattern = DateTimeFormatInfo.CurrentInfo.LongTimePattern;

        /// <summary>
        /// Scaled copies of the constants; ScaleControl always derives them from the constants, so
        /// repeated scaling does not compound.
        /// </summary>
        private int ChartPadding = PADDING;

        private int LabelMargin = LABEL_MARGIN;
        private int ScrollThickness = SCROLL_THICKNESS;
        private int ScrollMargin = SCROLL_MARGIN;

        private int ScrollMinSize = SCROLL_MIN_SIZE;

        /// <summary>
        /// Rectangles recomputed by UpdateLayout on every paint; the mouse handlers use the values
        /// from the last paint.
        /// </summary>
        private Rectangle GridRectangle;

        private Rectangle ScrollBoxRectangle;
        private Rectangle ScrollRectangle;

        /// <summary>
        /// Band above the scroll box used only as the invalidation area when the tip is shown or
        /// hidden.
        /// </summary>
        private Rectangle TipBoxRectangle;

        /// <summary>
        /// Canvas is the whole time span received so far; View is the visible window, kept between
        /// Canvas.Begin and the canvas end minus View.Length.
        /// </summary>
        private Range Canvas;
        private Range View;

        /// <summary>
        /// Curves from the last paint, keyed by the Networks dictionary key, which OnMouseClick
        /// hands to SelectRow.
        /// </summary>
        private Dictionary<string, Polygon> Drawings = new Dictionary<string, Polygon>();

        /// <summary>
        /// Distance in pixels from the thumb's left edge to the point where the drag started, so
        /// the thumb does not jump under the pointer.
        /// </summary>
        private int Offset;

        private bool IsScrollVisible;
        /// <summary>
        /// True while the thumb is dragged with the mouse captured; UpdateView defers its work
        /// while it is set.
        /// </summary>
        private bool IsScrollTracked;
        private bool IsScrollHovered;

        /// <summary>
        /// Records an UpdateView that arrived during a drag, so OnMouseUp can run it once the drag
        /// ends.
        /// </summary>
        private bool MustBeUpdated;

        /// <summary>
        /// Pointer x in pixels that PaintTip turns into a time.
        /// </summary>
        private int TipOrigin;
        private bool IsTipVisible;

        private IContainer components;
        private Timer ShowTipTimer;
        private Timer HideTipTimer;

        /// <summary>
        /// Raised after View moves by mouse, carrying View's position as a fraction of the
        /// scrollable range, from 0 at the canvas start to 1 at its end.
        /// </summary>
        [Browsable(true)]
        public event ScrollEventHandler Scrolling;

        /// <summary>
        /// Spacing between the vertical time lines that PaintGrid draws.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan Milestone { get; set; }

        /// <summary>
        /// Length of the visible window; setting it keeps the window's end time fixed where
        /// possible.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan Viewport
        {
            get
            {
                return View.Length;
            }

            set
            {
                // Negative lengths are ignored.
                if (0 <= value.Ticks)
                {
                    // Shift Begin by the change in length so Begin + Length stays the same: a
                    // window from 10:00 to 10:15 set to 5 minutes becomes 10:10 to 10:15.
                    View.Begin += View.Length - value;
                    View.Length = value;
                    // Clamp so the window does not start before the canvas or run past its end; if
                    // the canvas is shorter than the window, Canvas.Begin wins.
                    View.Begin = TimeSpan.FromTicks(Math.Max(Canvas.Begin.Ticks, Math.Min(View.Begin.Ticks, (Canvas.Begin + Canvas.Length - View.Length).Ticks)));
                }
            }
        }

        public Chart()
        {
            InitializeComponent();
            // Without a DiscoverView instance no handlers are attached, and check or selection
            // changes then cause no repaint.
            if (DiscoverView.Instance != null)
            {
                DiscoverView.Instance.NetworkChecked += DiscoverView_NetworkChecked;
                DiscoverView.Instance.NetworkUnchecked += DiscoverView_NetworkUnchecked;
                DiscoverView.Instance.NetworkSelected += DiscoverView_NetworkSelected;
            }
        }

        /// <summary>
        /// Extends the canvas to DiscoverView.Instance.LastUpdateTime and, if autoscroll is set,
        /// moves the window to the newest data before repainting.
        /// </summary>
        public void UpdateView(bool autoscroll = false)
        {
            // A drag in progress owns View; the update is replayed by OnMouseUp.
            if (IsScrollTracked)
            {
                MustBeUpdated = true;
            }
            else
            {
                // The first scan starts a new canvas at the time of that scan with zero length, so
                // the window starts there as well.
                if (DiscoverView.Instance.LastScanNumber == 1)
                {
                    Canvas.Begin = DiscoverView.Instance.LastUpdateTime;
                    Canvas.Length = TimeSpan.Zero;
                    View.Begin = TimeSpan.FromTicks(Math.Max(Canvas.Begin.Ticks, Canvas.Begin.Ticks + Canvas.Length.Ticks - View.Length.Ticks));
                }
                // The canvas always runs from its start to the latest update time.
                Canvas.Length = DiscoverView.Instance.LastUpdateTime - Canvas.Begin;
                if (autoscroll)
                {
                    // Pins the window's end to the canvas end, or its start to Canvas.Begin while
                    // the canvas is still shorter than the window.
                    View.Begin = TimeSpan.FromTicks(Math.Max(Canvas.Begin.Ticks, (Canvas.Begin + Canvas.Length - View.Length).Ticks));
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Same pinning as UpdateView with autoscroll, but repaints only when the window actually
        /// moves.
        /// </summary>
        public void Autoscroll()
        {
            TimeSpan viewBegin = TimeSpan.FromTicks(Math.Max(Canvas.Begin.Ticks, (Canvas.Begin + Canvas.Length - View.Length).Ticks));
            if (View.Begin != viewBegin)
            {
                View.Begin = viewBegin;
                Invalidate();
            }
        }

        private string GetSignalLabel(int i)
        {
            switch (i)
            {

                case 0:
                case PADDING:

                    return string.Empty;

                default:

                    return (-10 * i).ToString();
            }
        }

        /// <summary>
        /// Measures the label in the control's font and adds one pixel of width; an empty label
        /// measures as zero, so no box is drawn for it.
        /// </summary>
        private Size GetLabelMeasure(Graphics gs, string label)
        {
            if (String.IsNullOrEmpty(label)) return Size.Empty;
            Size measure = gs.MeasureString(label, Font).ToSize();
            measure.Width += 1;
            return measure;
        }

        /// <summary>
        /// Lays out the grid, scroll box, scroll thumb and tip band from the control size, the
        /// current font and the current Canvas and View.
        /// </summary>
        private void UpdateLayout(Graphics gs)
        {
            Size signalLabelMeasure = GetLabelMeasure(gs, SIGNAL_LABEL_PATTERN);
            Size timeShortLabelMeasure = GetLabelMeasure(gs, ShortTimeLabelPattern);
            Size timeLongLabelMeasure = GetLabelMeasure(gs, LongTimeLabelPattern);
            Size tipLabelMeasure = GetLabelMeasure(gs, LongTimeLabelPattern);

            // The left edge leaves room for a signal label plus margin, or for half of a time
            // label centred under the first vertical line, whichever is wider. The right edge
            // leaves half a time label, and the height leaves room for the time labels and the
            // scroll row below.
            GridRectangle = new Rectangle
            {
                X = ChartPadding + Math.Max(signalLabelMeasure.Width + LabelMargin, timeShortLabelMeasure.Width / 2),
                Y = ChartPadding + signalLabelMeasure.Height / 2,
                Width = Width - 2 * ChartPadding - Math.Max(signalLabelMeasure.Width + LabelMargin, timeShortLabelMeasure.Width / 2) - timeShortLabelMeasure.Width / 2,
                Height = Height - 2 * ChartPadding - Math.Max(timeShortLabelMeasure.Height + LabelMargin, signalLabelMeasure.Height / 2) - Math.Max(ScrollThickness, timeShortLabelMeasure.Height) - ScrollMargin - signalLabelMeasure.Height / 2
            };

            // The scroll box sits on the bottom row between the canvas start and end labels, each
            // of which gets a long time label's width plus margin.
            ScrollBoxRectangle = new Rectangle
            {
                X = GridRectangle.Left + timeLongLabelMeasure.Width + ScrollMargin,
                Y = Size.Height - ChartPadding - (Math.Max(ScrollThickness, timeLongLabelMeasure.Height) - ScrollThickness) / 2 - ScrollThickness,
                Width = GridRectangle.Width - 2 * (timeLongLabelMeasure.Width + ScrollMargin),
                Height = ScrollThickness
            };

            ScrollRectangle = ScrollBoxRectangle;
            // Thumb width is the box width scaled by View.Length / Canvas.Length, kept between
            // ScrollMinSize and the full box width: a 400 px box with a 5 minute view of a 20
            // minute canvas gives 100 px.
            ScrollRectangle.Width = Math.Max(ScrollMinSize, Math.Min((int)Math.Floor((double)(ScrollRectangle.Width * View.Length.Ticks) / Canvas.Length.Ticks), ScrollRectangle.Width));
            // The thumb moves across the free space in proportion to View's position in the
            // scrollable range: with 300 px free, a view starting 5 minutes into a 15 minute range
            // shifts it 100 px.
            ScrollRectangle.X += (int)((ScrollBoxRectangle.Width - ScrollRectangle.Width) * (View.Begin - Canvas.Begin).Ticks / (Canvas.Length - View.Length).Ticks);

            // Spans the grid's width just above the scroll box, one tip label high, so it covers
            // any tip that PaintTip draws.
            TipBoxRectangle = new Rectangle
            {
                X = GridRectangle.X,
                Y = ScrollBoxRectangle.Y - tipLabelMeasure.Height - 1,
                Width = GridRectangle.Width,
                Height = tipLabelMeasure.Height
            };
        }

        /// <summary>
        /// One network's curve in pixel coordinates; Filled marks the selected network, which is
        /// also shaded down to the baseline.
        /// </summary>
        class Polygon
        {
            public List<Point> Points { get; }

            public Color Tone { get; }

            public bool Filled { get; }

            public Polygon(List<Point> points, Color tone, bool filled)
            {
                Points = points;
                Tone = tone;
                Filled = filled;
            }

        }

        /// <summary>
        /// Builds the curve for one network from its History, which the binary searches require to
        /// be ordered by time, or returns null when no entry falls inside or around the view.
        /// </summary>
        private Polygon TryPlot(Network o)
        {
            TimeSpan viewBegin = View.Begin, viewEnd = View.Begin + View.Length;
            int n = o.History.Count;

            int sop;

            // Finds the last entry at or before the view start (or entry 0 if none is), so the
            // curve enters from the grid's left edge instead of starting inside it.
            if (viewBegin <= o.History[n - 1].Time)
            {
                int low = 0;
                int high = n - 1;
                while (1 < high - low)
                {
                    int middle = (low + high) / 2;
                    if (viewBegin < o.History[middle].Time)
                        high = middle;
                    else
                        low = middle;
                }
                sop = low;
            }
            else
            {
                return null;
            }

            int eop;

            // Finds the first entry at or after the view end (or the last entry), so the curve
            // runs out past the right edge; the grid clip hides the overhang.
            if (o.History[0].Time <= viewEnd)
            {
                int low = 0;
                int high = n - 1;
                while (1 < high - low)
                {
                    int middle = (low + high) / 2;
                    if (o.History[middle].Time < viewEnd)
                        low = middle;
                    else
                        high = middle;
                }
                eop = high;
            }
            else
            {
                return null;
            }

            if (sop <= eop)
            {

                List<Point> points = new List<Point>(eop - sop + 1);

                for (int i = sop; i <= eop; i++)
                {
                    Network.HistoryEntry h = o.History[i];

                    // Absent entries are plotted at -100, which lands on the grid's bottom edge.
                    double s = h.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent) ? -100 : h.Signal;

                    int x = GridRectangle.Left + (int)(GridRectangle.Width * (h.Time.Ticks - viewBegin.Ticks) / (viewEnd.Ticks - viewBegin.Ticks));
                    // Maps signal in [-100, 0] onto the grid height: with -60 the point lies 60%
                    // of the way from the top down.
                    int y = GridRectangle.Top - (int)(GridRectangle.Height * s / (0 - (-100)));

                    if (!h.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent))
                    {

                        // A present entry that begins or resumes a run, or follows an absent one,
                        // first gets a point on the baseline, so the curve rises vertically from
                        // the bottom.
                        if (h.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Begin) || h.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Resume) || (0 < i && o.History[i - 1].Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent)))
                        {
                            points.Add(new Point(x, GridRectangle.Bottom));
                        }
                    }

                    // When the last two points and the new one share a height, the last point is
                    // moved instead of adding one, so a flat run stays a single segment.
                    if (2 <= points.Count && points[points.Count - 2].Y == y && points[points.Count - 1].Y == y)
                    {
                        points[points.Count - 1] = new Point(x, y);
                    }
                    else
                    {
                        points.Add(new Point(x, y));
                    }

                    if (!h.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent))
                    {
                        // A present entry that pauses its run, or is followed by an absent one,
                        // gets a closing point on the baseline, so the curve drops vertically.
                        if (h.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Pause) || (i + 1 < o.History.Count && o.History[i + 1].Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent)))
                        {
                            points.Add(new Point(x, GridRectangle.Bottom));
                        }
                    }
                }

                // The selected network's polygon is marked Filled.
                return new Polygon(points, o.CheckBoxTone, o.IsSelected);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds Drawings from scratch with the current View and GridRectangle, so it must run
        /// after UpdateLayout in the same paint.
        /// </summary>
        private void PlotCheckedNetworks()
        {
            Drawings.Clear();
            if (DiscoverView.Instance != null)
            {
                foreach (KeyValuePair<string, Network> item in DiscoverView.Instance.Networks)
                {
                    if (item.Value.IsChecked)
                    {
                        Polygon polygon = TryPlot(item.Value);
                        if (polygon != null)
                        {
                            Drawings.Add(item.Key, polygon);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns (mouse.Y - curveY) / (mouse.Y - GridRectangle.Top), where curveY is the curve's
        /// height at the pointer's x: 0 on the curve, approaching 1 near the grid top. NaN means
        /// the pointer is outside the curve's x range or below it. With the pointer at y 200, the
        /// top at 20 and the curve at 150, the rate is 50/180, about 0.28.
        /// </summary>
        private float GetPolygonOverlayRate(Polygon o, Point mouse)
        {
            PointF refp = new PointF(mouse.X, GridRectangle.Top);
            PointF leftp = (PointF)o.Points[0], rightp = (PointF)o.Points[o.Points.Count - 1];
            int i;

            // The search finds the last point whose x is at or left of the pointer; its index i is
            // kept for the vertical case below.
            if (mouse.X <= rightp.X)
            {
                int low = 0;
                int high = o.Points.Count - 1;
                while (1 < high - low)
                {
                    int middle = (low + high) / 2;
                    if (mouse.X < o.Points[middle].X)
                        high = middle;
                    else
                        low = middle;
                }
                leftp = (PointF)o.Points[low];
                i = low;
            }
            else
            {
                return float.NaN;
            }

            // The search finds the first point whose x is at or right of the pointer; on a point
            // shared by both searches, both ends coincide.
            if (leftp.X <= mouse.X)
            {
                int low = 0;
                int high = o.Points.Count - 1;
                while (1 < high - low)
                {
                    int middle = (low + high) / 2;
                    if (o.Points[middle].X < mouse.X)
                        low = middle;
                    else
                        high = middle;
                }
                rightp = (PointF)o.Points[high];
            }
            else
            {
                return float.NaN;
            }

            // Both ends share an x, so the pointer sits on a vertical edge such as a rise from the
            // baseline; the highest neighbouring point (smallest y) is taken as the top of that
            // edge.
            if (leftp.X == rightp.X)
            {
                if (0 < i)
                {
                    if (o.Points[i - 1].Y < leftp.Y)
                    {
                        leftp = (PointF)o.Points[i - 1];
                    }
                }
                if (i < o.Points.Count - 1)
                {
                    if (o.Points[i + 1].Y < leftp.Y)
                    {
                        leftp = (PointF)o.Points[i + 1];
                    }
                }
                float topy = Math.Min(leftp.Y, rightp.Y);
                if (leftp.X == mouse.X && topy <= mouse.Y)
                {
                    return (mouse.Y - topy) / (mouse.Y - refp.Y);
                }
            }
            else
            {
                // Interpolates the curve's height on the segment between leftp and rightp. Since
                // refp has the pointer's x, the denominator reduces to the pointer's distance
                // below the grid top.
                float rate = (mouse.Y - leftp.Y - (rightp.Y - leftp.Y) * ((mouse.X - leftp.X) / (rightp.X - leftp.X))) / (mouse.Y - refp.Y - (rightp.Y - leftp.Y) * ((mouse.X - refp.X) / (rightp.X - leftp.X)));
                if (0 <= rate && rate <= 1)
                {
                    return rate;
                }
            }

            return float.NaN;
        }

        /// <summary>
        /// Restarts the 500 ms delay; the tip becomes visible only if ShowTipTimer_Tick fires
        /// before another HideTip.
        /// </summary>
        private void ShowTip(int origin)
        {
            ShowTipTimer.Start();
            TipOrigin = origin;
        }

        /// <summary>
        /// Cancels a pending tip and removes a visible one, repainting only the tip band.
        /// </summary>
        private void HideTip()
        {
            ShowTipTimer.Enabled = false;
            if (IsTipVisible)
            {
                HideTipTimer.Enabled = false;
                IsTipVisible = false;
                Invalidate(TipBoxRectangle);
            }
        }

        /// <summary>
        /// Draws the dotted inner signal lines with labels, then the dotted time lines with labels
        /// below the grid, then the solid top and bottom borders over them.
        /// </summary>
        private void PaintGrid(Graphics gs)
        {

            for (int lp = 1; lp < PADDING; lp++)
            {
                // Line lp sits lp tenths of the way down: lp = 3 falls 30% down the grid and is
                // labelled -30.
                int lpp = GridRectangle.Top + GridRectangle.Height * lp / PADDING;
                using (Pen pen = new Pen(HorizontalLineColor) { DashPattern = new float[] { 1, 1 } })
                    gs.DrawLine(pen, GridRectangle.Left, lpp, GridRectangle.Right, lpp);
                string label = GetSignalLabel(lp);
                Size labelMeasure = GetLabelMeasure(gs, label);
                Point labelPoint = new Point(GridRectangle.Left - LabelMargin - labelMeasure.Width, lpp - labelMeasure.Height / 2);
                using (Brush brush = new SolidBrush(LabelColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                {

                    gs.DrawString(label, Font, brush, new Rectangle(labelPoint, labelMeasure), format);
                }
            }

            // Takes the local time of View.Begin and rounds its ticks down to a whole multiple of
            // Milestone, then converts back with Clock.FromLocalDateTime, so the lines fall on
            // round local times: with one minute and a start at 10:03:27 this gives 10:03:00.
            TimeSpan stampMilestone = Clock.FromLocalDateTime(new DateTime(Milestone.Ticks * (Clock.ToLocalDateTime(View.Begin).Ticks / Milestone.Ticks)));

            // Steps forward to the first milestone at or after the view start, here 10:04:00.
            for (; stampMilestone < View.Begin; stampMilestone += Milestone) ;

            for (TimeSpan stamp = stampMilestone; stamp <= View.Begin + View.Length; stamp += Milestone)
            {
                // Maps the stamp's offset into the view onto the grid width.
                int x = GridRectangle.Left + (int)(GridRectangle.Width * (stamp - View.Begin).Ticks / View.Length.Ticks);

                using (Pen pen = new Pen(VerticalLineColor) { DashPattern = new float[] { 1, 1 } })
                    gs.DrawLine(pen, x, GridRectangle.Top, x, GridRectangle.Bottom);
                string label = Clock.ToLocalDateTime(stamp).ToString(DateTimeFormatInfo.CurrentInfo.ShortTimePattern);
                Size labelMeasure = GetLabelMeasure(gs, label);
                Point labelPoint = new Point(x - labelMeasure.Width / 2, GridRectangle.Bottom + LabelMargin);
                using (Brush brush = new SolidBrush(LabelColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                {

                    gs.DrawString(label, Font, brush, new Rectangle(labelPoint, labelMeasure), format);
                }
            }

            // Runs only for lp = 0 and lp = 10, the top and bottom borders; their labels are
            // empty.
            for (int lp = 0; lp <= PADDING; lp += PADDING)
            {
                int lpp = GridRectangle.Top + GridRectangle.Height * lp / PADDING;
                using (Pen pen = new Pen(HorizontalBorderColor))
                    gs.DrawLine(pen, GridRectangle.Left, lpp, GridRectangle.Right, lpp);
                string label = GetSignalLabel(lp);
                Size labelMeasure = GetLabelMeasure(gs, label);
                Point labelPoint = new Point(GridRectangle.Left - LabelMargin - labelMeasure.Width, lpp - labelMeasure.Height / 2);
                using (Brush brush = new SolidBrush(LabelColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                {

                    gs.DrawString(label, Font, brush, new Rectangle(labelPoint, labelMeasure), format);
                }
            }

        }

        /// <summary>
        /// Draws the canvas start and end times at the grid's left and right edges, the dashed
        /// track between them, and the thumb, shaded while the pointer is over it.
        /// </summary>
        private void PaintScroll(Graphics gs)
        {
            string label = Clock.ToLocalDateTime(Canvas.Begin).ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern);
            Size labelMeasure = GetLabelMeasure(gs, label);
            // Centres the label vertically within a row as tall as the larger of the scroll
            // thickness and the label height.
            Point labelPoint = new Point(GridRectangle.Left, Size.Height - ChartPadding - (Math.Max(ScrollThickness, labelMeasure.Height) - labelMeasure.Height) / 2 - labelMeasure.Height);
            using (Brush brush = new SolidBrush(LabelColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            {

                gs.DrawString(label, Font, brush, new Rectangle(labelPoint, labelMeasure), format);
            }

            label = Clock.ToLocalDateTime(Canvas.Begin + Canvas.Length).ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern);
            labelMeasure = GetLabelMeasure(gs, label);
            labelPoint = new Point(GridRectangle.Right - labelMeasure.Width, Size.Height - ChartPadding - (Math.Max(ScrollThickness, labelMeasure.Height) - labelMeasure.Height) / 2 - labelMeasure.Height);
            using (Brush brush = new SolidBrush(LabelColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            {

                gs.DrawString(label, Font, brush, new Rectangle(labelPoint, labelMeasure), format);
            }

            using (Pen pen = new Pen(ScrollLineColor) { DashPattern = new float[] { 1, 1 } })
                gs.DrawLine(pen, new Point(ScrollBoxRectangle.Left, ScrollBoxRectangle.Top + ScrollBoxRectangle.Height / 2), new Point(ScrollBoxRectangle.Right, ScrollBoxRectangle.Top + ScrollBoxRectangle.Height / 2));
            if (IsScrollHovered)
            {
                using (Brush brush = new SolidBrush(ScrollHoveredColor))
                    gs.FillRectangle(brush, ScrollRectangle);
            }
            else
            {
                using (Brush brush = new SolidBrush(ScrollColor))
                    gs.FillRectangle(brush, ScrollRectangle);
            }
        }

        /// <summary>
        /// A filled polygon is closed with two extra baseline points, below its last point and then
        /// below its first, and shaded with the tone at alpha 35 out of 255 before the 2 px outline
        /// is drawn.
        /// </summary>
        private void PaintPolygon(Graphics gs, Polygon o)
        {
            if (o.Filled)
            {
                Point[] filler = new Point[o.Points.Count + 2];
                o.Points.CopyTo(filler, 0);
                filler[filler.Length - 2] = new Point(filler[filler.Length - 3].X, GridRectangle.Bottom);
                filler[filler.Length - 1] = new Point(filler[0].X, GridRectangle.Bottom);
                using (Brush brush = new SolidBrush(Color.FromArgb(35, o.Tone)))
                {
                    gs.FillPolygon(brush, filler);
                }
            }
            using (Pen pen = new Pen(o.Tone, 2) { LineJoin = LineJoin.MiterClipped })
            {
                gs.DrawLines(pen, o.Points.ToArray());
            }
        }

        /// <summary>
        /// Paints the Filled polygon last so the selected curve lies on top of the others.
        /// </summary>
        private void PaintPolygons(Graphics gs)
        {
            Polygon sel = null;
            foreach (KeyValuePair<string, Polygon> dk in Drawings)
            {
                if (dk.Value.Filled)
                {
                    sel = dk.Value;
                }
                else
                {
                    PaintPolygon(gs, dk.Value);
                }
            }
            if (sel != null)
            {
                PaintPolygon(gs, sel);
            }
        }

        /// <summary>
        /// Shows the time under the pointer, treating the scroll box as the whole canvas: 100 px
        /// into a 400 px box over a 20 minute canvas reads 5 minutes after Canvas.Begin.
        /// </summary>
        private void PaintTip(Graphics gs)
        {
            string label = Clock.ToLocalDateTime(TimeSpan.FromTicks(Canvas.Begin.Ticks + Canvas.Length.Ticks * (TipOrigin - ScrollBoxRectangle.X) / ScrollBoxRectangle.Width)).ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern);
            Size labelMeasure = GetLabelMeasure(gs, label);
            // Centres the tip box on the pointer's x just above the scroll box, within the band
            // TipBoxRectangle invalidates.
            Rectangle tipBox = new Rectangle(TipOrigin - labelMeasure.Width / 2, ScrollBoxRectangle.Y - labelMeasure.Height - 1, labelMeasure.Width, labelMeasure.Height);
            using (Brush brush = new SolidBrush(TipBackgroundColor))
            {
                gs.FillRectangle(brush, tipBox);
            }
            using (Pen pen = new Pen(TipBorderColor))
            {
                // Width and height are reduced by one so the border's right and bottom edges stay
                // inside the filled box.
                gs.DrawRectangle(pen, tipBox.X, tipBox.Y, tipBox.Width - 1, tipBox.Height - 1);
            }
            using (Brush brush = new SolidBrush(LabelColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                {

                    gs.DrawString(label, Font, brush, tipBox, format);
                }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            // Horizontal metrics follow the width factor and the scroll thickness follows the
            // height factor, each rounded down.
            ChartPadding = (int)(factor.Width * PADDING);

            LabelMargin = (int)(factor.Width * LABEL_MARGIN);
            ScrollThickness = (int)(factor.Height * SCROLL_THICKNESS);
            ScrollMargin = (int)(factor.Width * SCROLL_MARGIN);

            ScrollMinSize = (int)(factor.Width * SCROLL_MIN_SIZE);
        }

        /// <summary>
        /// Layout is recomputed from this paint's Graphics first, because the painting steps and
        /// later mouse handling read the rectangles it sets.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            UpdateLayout(e.Graphics);

            PaintGrid(e.Graphics);

            // Curves are rebuilt and drawn only when the invalidated area touches the grid, so a
            // repaint of just the tip band or scroll box skips them.
            if (e.ClipRectangle.IntersectsWith(GridRectangle))
            {
                // Smoothing and the grid clip apply only to the curves and are undone by the
                // restore.
                GraphicsState state = e.Graphics.Save();
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.SetClip(GridRectangle);
                PlotCheckedNetworks();
                PaintPolygons(e.Graphics);
                e.Graphics.Restore(state);
            }

            // The scroll row appears only when the view is shorter than the canvas;
            // IsScrollVisible records this for the mouse handlers.
            if (View.Length < Canvas.Length)
            {
                PaintScroll(e.Graphics);
                IsScrollVisible = true;
                if (IsTipVisible)
                {
                    PaintTip(e.Graphics);
                }
            }
            else
            {
                IsScrollVisible = false;
            }
        }

        /// <summary>
        /// Selects the network whose curve lies nearest above the pointer, judged by the lowest
        /// overlay rate.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (GridRectangle.Contains(e.Location))
            {
                // Starting at 1 means only rates below 1 can win; NaN compares false and never
                // wins.
                double select = 1;
                string name = null;
                foreach (KeyValuePair<string, Polygon> dk in Drawings)
                {
                    double rate = GetPolygonOverlayRate(dk.Value, e.Location);
                    if (rate < select)
                    {
                        select = rate;
                        name = dk.Key;
                    }
                }
                if (name != null)
                {
                    DiscoverView.Instance.SelectRow(name, true);
                }
            }
        }

        /// <summary>
        /// A double-click in the scroll box jumps the view: the click's fraction across the box
        /// becomes the view's fraction of the scrollable range, so a click halfway along starts the
        /// view halfway through that range.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (ScrollBoxRectangle.Contains(e.Location))
            {
                TimeSpan viewBegin = TimeSpan.FromTicks(Canvas.Begin.Ticks + Math.Max(0, (Canvas.Length - View.Length).Ticks) * (e.X - ScrollBoxRectangle.X) / ScrollBoxRectangle.Width);
                if (View.Begin != viewBegin)
                {
                    View.Begin = viewBegin;
                    HideTip();
                    Invalidate();
                    OnScrolling(new ScrollEventArgs((double)(View.Begin - Canvas.Begin).Ticks / (Canvas.Length - View.Length).Ticks));
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A drag starts only on the visible thumb with the left button; capture keeps moves
            // outside the control reaching this control.
            if (e.Button == MouseButtons.Left && IsScrollVisible && !IsScrollTracked && ScrollRectangle.Contains(e.Location))
            {
                Offset = e.X - ScrollRectangle.X;
                Capture = true;
                IsScrollTracked = true;
                HideTip();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (IsScrollTracked)
            {
                // The thumb's left edge follows the pointer minus the grab offset, clamped so the
                // thumb stays inside the box.
                int xscroll = Math.Max(ScrollBoxRectangle.X, Math.Min(e.Location.X - Offset, ScrollBoxRectangle.X + ScrollBoxRectangle.Width - ScrollRectangle.Width));
                // Maps the thumb's position across the free space in the box back to a view start
                // within the scrollable range.
                TimeSpan viewBegin = TimeSpan.FromTicks(Canvas.Begin.Ticks + Math.Max(0, (Canvas.Length - View.Length).Ticks) * (xscroll - ScrollBoxRectangle.X) / (ScrollBoxRectangle.Width - ScrollRectangle.Width));
                if (View.Begin != viewBegin)
                {
                    View.Begin = viewBegin;
                    Invalidate();
                    OnScrolling(new ScrollEventArgs((double)(View.Begin - Canvas.Begin).Ticks / (Canvas.Length - View.Length).Ticks));
                }
            }
            else if (IsScrollVisible)
            {
                // Repaints the scroll box only when the hover state changes.
                bool isScrollHovered = ScrollRectangle.Contains(e.Location);
                if (IsScrollHovered != isScrollHovered)
                {
                    IsScrollHovered = isScrollHovered;
                    Invalidate(ScrollBoxRectangle);
                }
                // Every move cancels and restarts the tip delay, so the tip shows only after the
                // pointer rests 500 ms over the box.
                HideTip();
                if (ScrollBoxRectangle.Contains(e.Location))
                {
                    ShowTip(e.X);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            HideTip();

            if (IsScrollHovered)
            {
                IsScrollHovered = false;
                Invalidate(ScrollBoxRectangle);
            }
        }

        /// <summary>
        /// Ends a thumb drag and runs any UpdateView that was deferred while it lasted.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left && IsScrollTracked)
            {
                IsScrollTracked = false;
                Capture = false;
                if (MustBeUpdated)
                {
                    MustBeUpdated = false;
                    UpdateView();
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (IsScrollVisible)
            {
                // Each full wheel notch of 120 moves the view by 1/60 of its length, earlier for
                // positive delta; with a 30 minute view that is 30 seconds per notch. Deltas below
                // 120 give zero after the integer division, and the result is clamped to the
                // canvas.
                TimeSpan viewBegin = TimeSpan.FromTicks(Math.Max(Canvas.Begin.Ticks, Math.Min(View.Begin.Ticks - e.Delta / 120 * (View.Length.Ticks / 60), (Canvas.Begin + Canvas.Length - View.Length).Ticks)));
                if (View.Begin != viewBegin)
                {
                    View.Begin = viewBegin;
                    HideTip();
                    Invalidate();
                    OnScrolling(new ScrollEventArgs((double)(View.Begin - Canvas.Begin).Ticks / (Canvas.Length - View.Length).Ticks));
                }
            }
        }

        private void OnScrolling(ScrollEventArgs e)
        {
            Scrolling?.Invoke(this, e);
        }

        /// <summary>
        /// Check and selection changes repaint the whole control, which rebuilds Drawings from the
        /// new states.
        /// </summary>
        private void DiscoverView_NetworkChecked(object sender, NetworkEventArgs e)
        {
            Invalidate();
        }

        private void DiscoverView_NetworkUnchecked(object sender, NetworkEventArgs e)
        {
            Invalidate();
        }

        private void DiscoverView_NetworkSelected(object sender, NetworkEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// After 500 ms at rest, shows the tip and starts the 3000 ms timer that hides it again.
        /// </summary>
        private void ShowTipTimer_Tick(object sender, EventArgs e)
        {
            ShowTipTimer.Stop();
            HideTipTimer.Start();
            IsTipVisible = true;
            Invalidate(TipBoxRectangle);
        }

        /// <summary>
        /// Hides the tip after it has shown for 3000 ms.
        /// </summary>
        private void HideTipTimer_Tick(object sender, EventArgs e)
        {
            HideTipTimer.Stop();
            IsTipVisible = false;
            Invalidate(TipBoxRectangle);
        }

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
            components = new Container();
            ShowTipTimer = new Timer(components);
            HideTipTimer = new Timer(components);
            SuspendLayout();

            ShowTipTimer.Interval = 500;
            ShowTipTimer.Tick += new EventHandler(ShowTipTimer_Tick);

            HideTipTimer.Interval = 3000;
            HideTipTimer.Tick += new EventHandler(HideTipTimer_Tick);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "Chart";
            ResumeLayout(false);
        }

        /// <summary>
        /// A time span as start and length; ToString shows it as a half-open tick interval.
        /// </summary>
        private struct Range
        {
            public TimeSpan Begin { get; set; }
            public TimeSpan Length { get; set; }

            public override string ToString()
            {
                return $"[{Begin.Ticks}, {Length.Ticks})";
            }
        }
    }
}
