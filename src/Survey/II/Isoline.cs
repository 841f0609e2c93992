/*
 * Holds an ordered, non-empty run of vertices forming a contour line, open or closed, with an
 * optional weight. The vertex list is copied in the constructor and not changed afterwards, which
 * lets the signed area be computed once on first use and cached. Orientation, point-in-polygon
 * tests and containment of other isolines all build on that ordered list. Equality compares the
 * vertices in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace NetSpot.Survey.II
{
    public class Isoline : WeightedEntity, IEquatable<Isoline>, IReadOnlyList<Vertex>
    {
        #region Private Fields

        /// <summary>
        /// No member changes this list after the constructor, and the cached area depends on that.
        /// </summary>
        private List<Vertex> m_Vertices;
        private readonly bool m_IsClosed;
        /// <summary>
        /// NaN marks the area as not yet computed.
        /// </summary>
        private double m_SignArea;

        #endregion


        #region Public Properties

        public Vertex Begin { get { return m_Vertices[0]; } }
        public Vertex End { get { return m_Vertices[m_Vertices.Count - 1]; } }
        public int Count { get { return m_Vertices.Count; } }

        /// <summary>
        /// Sums, for each vertex and its predecessor (the last vertex for the first), (x1 - x2)(y1
        /// + y2)/2, treating the run as a polygon even when it is open. Positive means clockwise
        /// with y pointing up. For (0,0), (0,1), (1,1), (1,0) the terms are 0, 0, 1 and 0, giving
        /// 1.
        /// </summary>
        public double SignArea
        {
            get
            {
                if (double.IsNaN(m_SignArea)) {
                    // O(N) complexity.

                    double result = 0;
                    for (int index1 = 0, index2 = m_Vertices.Count - 1; index1 < m_Vertices.Count; index2 = index1++) {
                        Vertex vertex1 = m_Vertices[index1];
                        Vertex vertex2 = m_Vertices[index2];
                        result += (vertex1.X - vertex2.X) * (vertex1.Y + vertex2.Y) / 2.0;
                    }
                    m_SignArea = result;
                }
                return m_SignArea;
            }
        }

        public bool IsClosed { get { return m_IsClosed; } }
        /// <summary>
        /// Zero area counts as not clockwise.
        /// </summary>
        public bool IsClockwiseDirection { get { return 0 < SignArea; } }

        public Vertex this[int index]
        {
            get
            {
                // Throws IndexOutOfRangeException itself rather than letting the list throw
                // ArgumentOutOfRangeException.
                if (index < 0 || m_Vertices.Count <= index) {
                    throw new IndexOutOfRangeException("The index value is out of range.");
                }
                return m_Vertices[index];
            }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// The collection is copied, so later changes to it do not reach the isoline. Rejecting an
        /// empty collection keeps Begin, End and ToString from indexing an empty list.
        /// </summary>
        public Isoline(IEnumerable<Vertex> collection, bool closed, object weight = null)
            : base(weight)
        {
            if (collection == null) {
                throw new ArgumentNullException("collection", "The parameter value is null.");
            }

            List<Vertex> verticesTmp = new List<Vertex>(collection);
            if (verticesTmp.Count == 0) {
                throw new ArgumentException("The specified collection is empty.", "collection");
            }

            m_Vertices = verticesTmp;
            m_IsClosed = closed;
            m_SignArea = double.NaN;
        }

        #endregion


        #region Public Methods

        public IEnumerator<Vertex> GetEnumerator()
        {
            return m_Vertices.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Looks for an exact match by Vertex.Equals, unlike Contains, which tests position inside
        /// the outline.
        /// </summary>
        public bool IsVertex(Vertex vertex)
        {
            if (vertex == null) {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            // O(N) complexity.
            foreach (Vertex localVertex in m_Vertices) {
                if (localVertex.Equals(vertex)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Even-odd ray test. For each side whose ends lie on different sides of the point's y
        /// (compared with &lt;=), it finds the x where that side meets the point's horizontal line.
        /// Each such crossing to the right of the point flips the result, and a point exactly at
        /// that x counts as inside. Horizontal sides never pass the y test, so the division is
        /// never by zero. Example: square (0,0), (0,2), (2,2), (2,0) and point (1,1) flip only at x
        /// = 2, giving true. Open isolines always give false.
        /// </summary>
        public bool Contains(Vertex vertex)
        {
            if (vertex == null) {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            // O(N) complexity.
            bool result = false;

            if (m_IsClosed) {
                for (int index1 = 0, index2 = m_Vertices.Count - 1; index1 < m_Vertices.Count; index2 = index1++) {
                    Vertex vertex1 = m_Vertices[index1];
                    Vertex vertex2 = m_Vertices[index2];

                    if ((vertex.Y <= vertex2.Y) != (vertex.Y <= vertex1.Y)) {
                        double x = (vertex1.X - vertex2.X) * (vertex.Y - vertex2.Y) / (vertex1.Y - vertex2.Y) + vertex2.X;
                        if (vertex.X == x) {
                            result = true;
                            break;
                        }

                        if (vertex.X < x) {
                            result = !result;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// True only if every vertex lies inside per Contains(Vertex); an empty collection gives
        /// true.
        /// </summary>
        public bool Contains(IEnumerable<Vertex> collection)
        {
            if (collection == null) {
                throw new ArgumentNullException("collection", "The parameter value is null.");
            }

            bool result = true;
            foreach (Vertex vertex in collection) {
                if (!Contains(vertex)) {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Two isolines are equal when they hold the same vertices in the same order. The closed
        /// flag and weight are ignored, and the same loop started at a different vertex is not
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Isoline isoline = obj as Isoline;
            if (isoline != null) {
                if (m_Vertices.Count != isoline.m_Vertices.Count) {
                    return false;
                }

                bool result = true;
                for (int index = 0; index < m_Vertices.Count; ++index) {
                    if (!m_Vertices[index].Equals(isoline.m_Vertices[index])) {
                        result = false;
                        break;
                    }
                }
                return result;
            }
            return false;
        }

        public bool Equals(Isoline isoline)
        {
            if (isoline != null) {
                if (m_Vertices.Count != isoline.m_Vertices.Count) {
                    return false;
                }

                bool result = true;
                for (int index = 0; index < m_Vertices.Count; ++index) {
                    if (!m_Vertices[index].Equals(isoline.m_Vertices[index])) {
                        result = false;
                        break;
                    }
                }
                return result;
            }
            return false;
        }

        /// <summary>
        /// Combines the vertex hashes in order, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 17;
            // O(N) complexity.
            foreach (Vertex vertex in m_Vertices) {
                result = 23 * result + vertex.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// Shows the end locations, the weight and the vertex count, with shorter forms for one or
        /// two vertices.
        /// </summary>
        public override string ToString()
        {
            Vertex begin = m_Vertices[0];
            Vertex end = m_Vertices[m_Vertices.Count - 1];
            string weight = base.ToString();
            string count = m_Vertices.Count.ToString();

            string result;
            if (m_Vertices.Count == 1) {
                result = string.Format("({0}) :: {1} :: {2}", begin.Location, weight, count);
            }
            else if (m_Vertices.Count == 2) {
                result = string.Format("({0}) -> ({1}) :: {2} :: {3}", begin.Location, end.Location, weight, count);
            }
            else {
                result = string.Format("({0}) -> ... -> ({1}) :: {2} :: {3}", begin.Location, end.Location, weight, count);
            }
            return result;
        }

        #endregion
    }
}
