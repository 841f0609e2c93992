/*
 * Represents a directed segment between two vertices, with an optional weight passed to
 * WeightedEntity. It answers geometric questions about the segment: whether a point lies on it,
 * which side of its line a point falls on, and where its line meets another edge's line. Equality
 * and hashing follow both ends in order, so an edge and its reverse are not equal. Enumerating an
 * edge yields Begin and then End, so it can be used wherever a vertex sequence is expected.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace NetSpot.Survey.II
{
    public class Edge : WeightedEntity, IEquatable<Edge>, IEnumerable<Vertex>
    {
        #region Private Fields

        private Vertex m_Begin;
        private Vertex m_End;

        #endregion


        #region Public Properties

        public Vertex Begin { get { return m_Begin; } }
        public Vertex End { get { return m_End; } }

        /// <summary>
        /// Both derived values are recomputed from the vertices' locations on every read.
        /// </summary>
        public Vector Directional { get { return m_End.Location - m_Begin.Location; } }
        public double Length { get { return (m_End.Location - m_Begin.Location).Length; } }

        #endregion


        #region Constructors

        /// <summary>
        /// Both ends are required. An edge whose two ends are at the same place is allowed, and the
        /// geometric tests below handle it.
        /// </summary>
        public Edge(Vertex begin, Vertex end, object weight = null) : base(weight)
        {
            if (begin == null) {
                throw new ArgumentNullException("begin", "The parameter value is null.");
            }
            if (end == null) {
                throw new ArgumentNullException("end", "The parameter value is null.");
            }

            m_Begin = begin;
            m_End = end;
        }

        #endregion


        #region Public Methods

        public IEnumerator<Vertex> GetEnumerator()
        {
            yield return m_Begin;
            yield return m_End;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Projects the offset from Begin onto the edge direction: the coefficient is 0 at Begin
        /// and 1 at End, and the remainder is the perpendicular part. A point counts as on the edge
        /// when its projection falls between the ends, with no epsilon on those bounds, and its
        /// perpendicular distance is at most epsilon. Example: Begin (0,0), End (4,0) and point
        /// (2,1e-12) give coefficient 0.5 and a remainder of 1e-12, so true. Point (5,0) gives
        /// coefficient 1.25, so false.
        /// </summary>
        public bool Contains(Vertex vertex, double epsilon = 1e-10)
        {
            if (vertex == null) {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            Vector directional = m_End.Location - m_Begin.Location;
            Vector orthogonal = vertex.Location - m_Begin.Location;

            // A zero-length edge is a single point, so the test falls back to the distance from it
            // and avoids the division by zero below.
            if (directional.Length == 0) {
                return (orthogonal.Length <= epsilon);
            }

            double coefficient = (directional * orthogonal) / Math.Pow(directional.Length, 2);
            Vector remainder = orthogonal - coefficient * directional;
            return (0 <= coefficient && coefficient <= 1 && remainder.Length <= epsilon);
        }

        /// <summary>
        /// The sign of directional % orthogonal picks the side, and this method needs it positive.
        /// The perpendicular remainder must also exceed epsilon, so a point within epsilon of the
        /// line is neither left nor right. A zero-length edge has no side and gives false.
        /// </summary>
        public bool IsOnLeft(Vertex vertex, double epsilon = 1e-10)
        {
            if (vertex == null) {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            Vector directional = m_End.Location - m_Begin.Location;
            Vector orthogonal = vertex.Location - m_Begin.Location;

            if (directional.Length == 0) {
                return false;
            }

            double coefficient = (directional * orthogonal) / Math.Pow(directional.Length, 2);
            Vector remainder = orthogonal - coefficient * directional;
            return (0 < (directional % orthogonal) && epsilon < remainder.Length);
        }

        /// <summary>
        /// Mirror of IsOnLeft that needs a negative sign. The same epsilon band around the line,
        /// and a zero-length edge, give false.
        /// </summary>
        public bool IsOnRight(Vertex vertex, double epsilon = 1e-10)
        {
            if (vertex == null) {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            Vector directional = m_End.Location - m_Begin.Location;
            Vector orthogonal = vertex.Location - m_Begin.Location;

            if (directional.Length == 0) {
                return false;
            }

            double coefficient = (directional * orthogonal) / Math.Pow(directional.Length, 2);
            Vector remainder = orthogonal - coefficient * directional;
            return ((directional % orthogonal) < 0 && epsilon < remainder.Length);
        }

        /// <summary>
        /// Solves for the crossing of the two infinite lines through the edges. The result is not
        /// checked against either segment's ends, so it may lie outside both. A zero denominator
        /// returns null before the division is reached.
        /// </summary>
        public Vector? Intersect(Edge edge)
        {
            if (edge == null) {
                throw new ArgumentNullException("edge", "The parameter value is null.");
            }

            Vector directional1 = m_End.Location - m_Begin.Location;
            Vector directional2 = edge.End.Location - edge.Begin.Location;
            double denominator = directional1 % directional2;
            if (denominator == 0) {
                // Assume that the lines are parallel.
                return null;
            }

            double x = ( directional2.X * (m_End.Location % m_Begin.Location)           -
                         directional1.X * (edge.End.Location % edge.Begin.Location) ) / denominator;
            double y = ( directional2.Y * (m_End.Location % m_Begin.Location)           -
                         directional1.Y * (edge.End.Location % edge.Begin.Location) ) / denominator;
            return new Vector(x, y);
        }

        /// <summary>
        /// Equality is directional and compares the ends with Vertex.Equals; the weight plays no
        /// part.
        /// </summary>
        public override bool Equals(object obj)
        {
            Edge edge = obj as Edge;
            return (edge != null) && m_Begin.Equals(edge.m_Begin) && m_End.Equals(edge.m_End);
        }

        public bool Equals(Edge edge)
        {
            return (edge != null) && m_Begin.Equals(edge.m_Begin) && m_End.Equals(edge.m_End);
        }

        /// <summary>
        /// Combines Begin and then End in order, matching the directional Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 17;
            result = 23 * result + m_Begin.GetHashCode();
            result = 23 * result + m_End.GetHashCode();
            return result;
        }

        /// <summary>
        /// Prints only the end locations and the edge's own weight, not the weights of the end
        /// vertices.
        /// </summary>
        public override string ToString()
        {
            string weight = base.ToString();
            return string.Format("({0}) -> ({1}) :: {2}", m_Begin.Location, m_End.Location, weight);
        }

        #endregion
    }
}
