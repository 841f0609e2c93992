/*
 * Interactive window that scatters weighted random points, hands them to a DelaunayTriangulation
 * and draws the result with filled weight contours. A right click generates points, or reuses the
 * last set when saved mode is toggled on with Space, and runs construction in a background task.
 * The StepCompleted handler copies each intermediate state to the UI thread and, in step mode,
 * blocks the construction thread on m_SyncRoot until a left click pulses it. When construction
 * finishes, the final triangles are kept, 21 contour levels are computed, and OnPaint layers
 * everything in world coordinates flipped so Y grows upward. T hides or shows triangle edges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace NetSpot.Survey.II
{

    public class TestForm  : Form
    {

        /// <summary>
        /// Monitor shared by the UI thread and the construction thread: the step handler waits on
        /// it and mouse clicks pulse it.
        /// </summary>
        private object m_SyncRoot;
        /// <summary>
        /// World-to-pixel factor used by both Transform overloads; it is only ever 1.0 in this
        /// class.
        /// </summary>
        private double m_Scale;

        /// <summary>
        /// The fixed seed 19 makes the first point set drawn after start repeat from run to run for
        /// the same client size.
        /// </summary>
        private Random m_Random;
        private DelaunayTriangulation m_Triangulation;

        /// <summary>
        /// Snapshots copied from the triangulation. Triangles and envelope are set both per step
        /// and at the end; the frontier, current edge and conjugate vertex are cleared once
        /// construction completes.
        /// </summary>
        private List<Triangle> m_Triangles;
        private List<Vertex> m_ConvexEnvelopeVertices;
        private List<Edge> m_Frontier;
        private Edge m_CurrentEdge;
        private Vertex m_ConjugateVertex;
        /// <summary>
        /// One list of contours per level, 21 levels from 0 to 1; null while a construction is
        /// running.
        /// </summary>
        private List<List<Isoline>> m_Isolines;

        /// <summary>
        /// True for the duration of UpdateTriangulation; a right click while it is true stops
        /// stepping instead of starting another run.
        /// </summary>
        private bool m_IsStarted;
        /// <summary>
        /// Toggled by Space; when true, a right click rebuilds the existing vertex set instead of
        /// generating a new one.
        /// </summary>
        private bool m_IsFromSaved;
        /// <summary>
        /// When true, the step handler blocks after each step until a left click; it is set only by
        /// the saved-mode branch and cleared by a right click during a run.
        /// </summary>
        private bool m_IsUserControlled;
        private bool m_IsTriangulationVisible;
        private IContainer components;


        public TestForm()
        {
            m_SyncRoot = new object();
            m_Scale = 1.0;
            m_Random = new Random(19);
            m_Triangulation = null;

            m_Triangles = null;
            m_ConvexEnvelopeVertices = null;
            m_Frontier = null;
            m_CurrentEdge = null;
            m_ConjugateVertex = null;
            m_Isolines = null;

            m_IsStarted = false;
            m_IsFromSaved = false;
            m_IsUserControlled = false;
            m_IsTriangulationVisible = true;

            this.InitializeComponent();

            // ResizeRedraw is needed because Transform measures from ClientSize.Height, so every
            // drawn point moves when the height changes; the buffering styles avoid flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Turning off standard double-click handling lets quick successive left clicks each
            // reach OnMouseClick and each advance one step.
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
        }


        /// <summary>
        /// Maps world coordinates to pixels, flipping Y so world Y grows upward from the bottom
        /// edge; with scale 1 and a client height of 861, world (10, 0) becomes pixel (10, 861).
        /// </summary>
        private PointF Transform(Vector vector)
        {
            return new PointF((float)(m_Scale * vector.X), (float)(this.ClientSize.Height - m_Scale * vector.Y));
        }

        /// <summary>
        /// Inverse of the other overload: pixel (10, 861) with height 861 maps back to world (10,
        /// 0).
        /// </summary>
        private Vector Transform(PointF location)
        {
            return new Vector(location.X / m_Scale, (this.ClientSize.Height - location.Y) / m_Scale);
        }

        /// <summary>
        /// Builds up to 300 random vertices whose weight falls off with distance from 20 random
        /// burst centres, then wraps them in a new triangulation that replaces the previous one.
        /// </summary>
        private void GenerateVertices()
        {
            const Int32 IndentPixels = 10;   // pix

            Point indent;
            Vector baseLocation;
            Vector corner1;
            Vector corner2;

            List<Vertex> vertices = new List<Vertex>(300);

            // Pixel (0, 0) and the pixel at the client size are the top-left and bottom-right
            // corners, which in world coordinates become (0, H) and (W, 0) at scale 1; their
            // midpoint is the centre.
            indent = new Point();
            corner1 = Transform(indent);
            indent = indent + this.ClientSize;
            corner2 = Transform(indent);

            baseLocation = (corner1 + corner2) / 2.0;

            Vector[] bursts = new Vector[20];
            for (Int32 i = 0; i < bursts.Length; i++)
            {
                // Each burst is offset from the centre by a pixel amount in [-W/2, W/2) and [-H/2,
                // H/2), so bursts land inside the client area; the offsets are not divided by
                // m_Scale.
                bursts[i] = baseLocation + new Vector(m_Random.Next(this.ClientSize.Width) - this.ClientSize.Width / 2, m_Random.Next(this.ClientSize.Height) - this.ClientSize.Height / 2);
            }

            // Capacity stays 300 because at most 300 items are added, so this loop makes exactly
            // 300 attempts.
            for (Int32 i = 0; i < vertices.Capacity; i++)
            {
                // Random.Next excludes the upper bound, so every point stays at least 10 pixels in
                // from each edge.
                Int32 pixelX = m_Random.Next(IndentPixels, this.ClientSize.Width - IndentPixels);
                Int32 pixelY = m_Random.Next(IndentPixels, this.ClientSize.Height - IndentPixels);

                indent = new Point(pixelX, pixelY);
                Vector xy = Transform(indent);

                Double minDistance = Double.MaxValue;
                for (Int32 j = 0; j < bursts.Length; j++)
                {
                    minDistance = Math.Min(minDistance, (xy - bursts[j]).Length);
                }

                // Weight is 1 on a burst and drops linearly with the distance to the nearest one,
                // scaled by the half-diagonal. With a 1184 by 861 client the half-diagonal is
                // about 732, so a point 366 away gets 0.5 and one farther than 732 goes negative.
                Double weight = 1.0 - minDistance / (baseLocation - corner1).Length;

                Vertex vertex = new Vertex(xy, weight);
                // Vertex equality compares locations only, so a repeated pixel is dropped and the
                // set can hold fewer than 300 vertices.
                if (!vertices.Contains(vertex))
                {
                    vertices.Add(vertex);
                }
            }

            m_Triangulation = new DelaunayTriangulation(vertices);
        }

        /// <summary>
        /// Runs a full construction without blocking the UI. The work is awaited on a background
        /// task, and because this is called from UI event handlers, the rest of the method resumes
        /// on the UI thread.
        /// </summary>
        private async void UpdateTriangulation()
        {
            m_IsStarted = true;
            // The handler is attached per run and removed at the end, so reusing the same
            // triangulation in saved mode does not attach it twice.
            m_Triangulation.StepCompleted += this.Triangulation_StepCompleted;
            // Clearing the contours keeps OnPaint from drawing stale levels over the intermediate
            // steps.
            m_Isolines = null;

            await Task.Factory.StartNew(m_Triangulation.ConstructTriangulation);

            m_Triangles = new List<Triangle>(m_Triangulation.Triangles);
            m_ConvexEnvelopeVertices = new List<Vertex>(m_Triangulation.ConvexEnvelopeVertices);
            // Step-only markers are cleared so the finished picture shows just triangles,
            // envelope, contours and vertices.
            m_Frontier = null;
            m_CurrentEdge = null;
            m_ConjugateVertex = null;

            this.UpdateIsolines();
            m_Triangulation.StepCompleted -= this.Triangulation_StepCompleted;
            // Resetting this lets the next right click start a new run.
            m_IsStarted = false;
            this.Invalidate();
        }

        /// <summary>
        /// Computes 21 contour sets at levels 0, 0.05, ..., 1.0 from the current triangulation,
        /// reading each vertex's weight as the field value.
        /// </summary>
        private void UpdateIsolines()
        {
            m_Isolines = new List<List<Isoline>>();

            const Int32 isolineCount = 20;

            for (Int32 i = 0; i <= isolineCount; i++)
            {
                // The lambda unboxes Weight to Double, so every vertex must carry a boxed Double,
                // as GenerateVertices provides; an empty object array is passed as the parameters
                // argument.
                List<Isoline> isolines = Engine.GetIsolineCollection(m_Triangulation, 1.0 / isolineCount * i, (vertex, parameters) => (Double)vertex.Weight, new Object[0]);
                m_Isolines.Add(isolines);
            }

            this.Invalidate();
        }



        /// <summary>
        /// Draws layers back to front: triangle edges, contour fills, frontier edges, the current
        /// edge, envelope vertices, the conjugate vertex, and finally every vertex on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            // The graphics state is saved and restored so the smoothing change does not leak to
            // later painting.
            GraphicsState state = graphics.Save();

            graphics.SmoothingMode = SmoothingMode.HighQuality;

            if (m_Triangles != null && m_IsTriangulationVisible)
            {
                foreach (Triangle triangle in m_Triangles)
                {
                    graphics.DrawLine(Pens.Black, Transform(triangle.First.Location), Transform(triangle.Second.Location));
                    graphics.DrawLine(Pens.Black, Transform(triangle.Second.Location), Transform(triangle.Third.Location));
                    graphics.DrawLine(Pens.Black, Transform(triangle.Third.Location), Transform(triangle.First.Location));
                }
            }

            if (m_Isolines != null)
            {
                // Alpha is 255 divided by the number of levels, which is 12 for 21 levels, so
                // overlapping translucent fills darken areas that lie inside more levels.
                using (Brush brush = new SolidBrush(Color.FromArgb(255 / m_Isolines.Count, Color.Blue)))
                {
                    foreach (List<Isoline> isolines in m_Isolines)
                    {
                        // For each level, clockwise contours are unioned into the region and
                        // counter-clockwise ones are then cut out as holes; the exclusion pass
                        // runs second so that a later union cannot refill a hole.
                        Region region = new Region();
                        region.MakeEmpty();

                        foreach (Isoline isoline in isolines)
                        {
                            if (isoline.IsClockwiseDirection)
                            {
                                GraphicsPath path = new GraphicsPath();
                                path.AddLines(isoline.Select(o => this.Transform(o.Location)).ToArray());
                                path.CloseFigure();

                                region.Union(path);
                            }
                        }

                        foreach (Isoline isoline in isolines)
                        {
                            if (!isoline.IsClockwiseDirection)
                            {
                                GraphicsPath path = new GraphicsPath();
                                path.AddLines(isoline.Select(o => this.Transform(o.Location)).ToArray());
                                path.CloseFigure();

                                region.Exclude(path);
                            }
                        }

                        graphics.FillRegion(brush, region);
                    }
                }
            }

            if (m_Frontier != null)
            {
                using (Pen pen = new Pen(Color.Orange, 3.0f))
                {
                    foreach (Edge edge in m_Frontier)
                    {
                        graphics.DrawLine(Pens.Blue, this.Transform(edge.Begin.Location), this.Transform(edge.End.Location));
                        // A thick orange stub over the 30% of the edge nearest End marks the
                        // edge's direction.
                        graphics.DrawLine(pen, this.Transform(edge.End.Location), this.Transform(edge.End.Location + 0.3 * (edge.Begin.Location - edge.End.Location)));
                    }
                }
            }

            if (m_CurrentEdge != null)
            {
                using (Pen pen = new Pen(Color.Orange, 3.0f))
                {
                    graphics.DrawLine(Pens.Red, this.Transform(m_CurrentEdge.Begin.Location), this.Transform(m_CurrentEdge.End.Location));
                    graphics.DrawLine(pen, this.Transform(m_CurrentEdge.End.Location), this.Transform(m_CurrentEdge.End.Location + 0.3 * (m_CurrentEdge.Begin.Location - m_CurrentEdge.End.Location)));
                }
            }

            if (m_ConvexEnvelopeVertices != null)
            {
                foreach (Vertex vertex in m_ConvexEnvelopeVertices)
                {
                    PointF location = this.Transform(vertex.Location);
                    // Envelope vertices get a 12-pixel dot drawn before the smaller vertex
                    // markers, so they show as a dark blue ring around them.
                    graphics.FillEllipse(Brushes.DarkBlue, location.X - 6.0f, location.Y - 6.0f, 12.0f, 12.0f);
                }
            }

            if (m_ConjugateVertex != null)
            {
                PointF location = this.Transform(m_ConjugateVertex.Location);
                graphics.FillEllipse(Brushes.Orange, location.X - 5.0f, location.Y - 5.0f, 10.0f, 10.0f);
            }

            if (m_Triangulation != null)
            {
                foreach (Vertex vertex in m_Triangulation.Vertices)
                {
                    PointF location = this.Transform(vertex.Location);

                    // A dark red disk with a white centre gives each vertex a ring marker.
                    graphics.FillEllipse(Brushes.DarkRed, location.X - 3.0f, location.Y - 3.0f, 6.0f, 6.0f);
                    graphics.FillEllipse(Brushes.White, location.X - 2.0f, location.Y - 2.0f, 4.0f, 4.0f);
                }
            }

            graphics.Restore(state);
        }

        /// <summary>
        /// A left click releases one waiting step in step mode. A right click does one of three
        /// things: it ends stepping for a running construction, it reruns on the saved vertex set
        /// with stepping on, or it generates new vertices and runs with m_IsUserControlled left as
        /// it was.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs args)
        {
            base.OnMouseClick(args);

            if (args.Button == MouseButtons.Left)
            {
                if (m_IsUserControlled)
                {
                    lock (m_SyncRoot)
                    {
                        // Pulse wakes the step handler blocked in Monitor.Wait; if no step is
                        // waiting at that moment, the pulse has no effect.
                        System.Threading.Monitor.Pulse(m_SyncRoot);
                    }
                }
            }

            if (args.Button == MouseButtons.Right)
            {
                if (m_IsStarted)
                {
                    // Clearing the flag before pulsing means the released step and all later ones
                    // skip the wait, so construction runs to the end.
                    m_IsUserControlled = false;

                    lock (m_SyncRoot)
                    {
                        System.Threading.Monitor.Pulse(m_SyncRoot);
                    }
                }
                else if (m_IsFromSaved && m_Triangulation != null)
                {
                    m_IsUserControlled = true;
                    this.UpdateTriangulation();
                }
                else
                {
                    this.GenerateVertices();
                    this.UpdateTriangulation();
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            if (args.KeyCode == Keys.Space)
            {
                // This only flips the mode; it takes effect on the next right click.
                m_IsFromSaved = !m_IsFromSaved;
            }

            if (args.KeyCode == Keys.T)
            {
                m_IsTriangulationVisible = !m_IsTriangulationVisible;
                this.Invalidate();
            }
        }



        /// <summary>
        /// Raised for each construction step. Invoke blocks until the UI thread has copied the
        /// step's collections into new lists and queued a repaint, so painting works on list
        /// copies.
        /// </summary>
        private void Triangulation_StepCompleted(Object sender, DelaunayTriangulationStepEventArgs args)
        {
            this.Invoke((Action)(() =>
            {
                m_Triangles = args.Triangles != null ? new List<Triangle>(args.Triangles) : null;
                m_ConvexEnvelopeVertices = args.ConvexEnvelopeVertices != null ? new List<Vertex>(args.ConvexEnvelopeVertices) : null;
                m_Frontier = args.FrontierEdges != null ? new List<Edge>(args.FrontierEdges) : null;
                m_CurrentEdge = args.CurrentEdge;
                m_ConjugateVertex = args.ConjugateVertex;
                this.Invalidate();
            }));

            // In step mode, the raising thread then waits on the monitor outside Invoke, leaving
            // the UI free to handle the click that pulses it. If the event were raised on the UI
            // thread itself, no click could reach the pulse.
            if (m_IsUserControlled)
            {
                lock (m_SyncRoot)
                {
                    System.Threading.Monitor.Wait(m_SyncRoot);
                }
            }
        }





        #region IDisposable Support

        /// <summary>
        /// Disposes designer components when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable Support

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer settings; the 1184 by 861 client size is the initial area that point generation
        /// and Transform measure from.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 861);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "TestForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

    }

}
