/*
 * Represents a triangle as three ordered, non-null vertices plus an optional weight inherited from
 * WeightedEntity, and it enumerates them in that order. It offers vertex membership tests, a
 * point-in-triangle test that counts the border as inside, and circumcenter computation built on
 * Vector's dot (*) and cross (%) operators. Equality and hashing depend on the vertices in order,
 * so the same three vertices rotated or reversed form an unequal triangle, and the weight is
 * ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NetSpot.Survey.II
{
    public class Triangle : WeightedEntity, IEquatable<Triangle>, IEnumerable<Vertex>
    {
        private Vertex m_First;
        private Vertex m_Second;
        private Vertex m_Third;


        public Vertex First
        {
            get { return m_First; }
        }

        public Vertex Second
        {
            get { return m_Second; }
        }

        public Vertex Third
        {
            get { return m_Third; }
        }


        /// <summary>
        /// All three vertices are required; the weight may be null.
        /// </summary>
        public Triangle(Vertex first, Vertex second, Vertex third, Object weight = null)
            : base(weight)
        {
            if (first == null)
            {
                throw new ArgumentNullException("first", "The parameter value is null.");
            }
            if (second == null)
            {
                throw new ArgumentNullException("second", "The parameter value is null.");
            }
            if (third == null)
            {
                throw new ArgumentNullException("third", "The parameter value is null.");
            }

            this.m_First = first;
            this.m_Second = second;
            this.m_Third = third;
        }


        public IEnumerator<Vertex> GetEnumerator()
        {
            yield return this.m_First;
            yield return this.m_Second;
            yield return this.m_Third;
        }


        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }


        /// <summary>
        /// Compares by Vertex equality, which uses location, so a different object at the same
        /// point counts as a corner.
        /// </summary>
        public Boolean IsVertex(Vertex vertex)
        {
            if (vertex == null)
            {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            return m_First.Equals(vertex) || m_Second.Equals(vertex) || m_Third.Equals(vertex);
        }

        /// <summary>
        /// Returns true as soon as any item of the collection is a corner; an empty collection
        /// gives false, and a null item throws from the single-vertex overload.
        /// </summary>
        public Boolean IsVertex(IEnumerable<Vertex> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection", "The parameter value is null.");
            }

            Boolean result = false;
            foreach (var item in collection) {
                if (IsVertex(item)) {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Point-in-triangle test by signs of cross products. Each sign says on which side of a
        /// directed edge the point lies, and comparing the signs with each other rather than with
        /// +1 makes it work for either winding.
        /// </summary>
        public Boolean Contains(Vertex vertex)
        {
            if (vertex == null)
            {
                throw new ArgumentNullException("vertex", "The parameter value is null.");
            }

            Int32 first = Math.Sign((m_Second.Location - m_First.Location) % (vertex.Location - m_First.Location));
            Int32 second = Math.Sign((m_Third.Location - m_Second.Location) % (vertex.Location - m_Second.Location));
            Int32 third = Math.Sign((m_First.Location - m_Third.Location) % (vertex.Location - m_Third.Location));

            Boolean containsStrictly = (first == second && second == third);
            // A zero sign means the point is on that edge's line: one zero with the other two
            // matching means it is on an edge, and two zeros means it is at a corner. For
            // (0,0),(1,0),(0,1) and point (0.5,0) the signs are 0, 1, 1, so it counts as inside;
            // for (2,0) they are 0, -1, 1, so it does not.
            Boolean containsWithBorder = containsStrictly || (first == 0 && second == third) || (second == 0 && third == first) || (third == 0 && first == second) || (first == 0 && second == 0) || (second == 0 && third == 0) || (third == 0 && first == 0);
            return containsWithBorder;
        }


        /// <summary>
        /// Returns the circumcenter, computed as an offset from the first vertex, or null when the
        /// vertices are collinear and the cross product is zero. For (0,0),(2,0),(0,2): vp is 8,
        /// both squared lengths are 4, and the offset is (8, 8) / 8, giving (1, 1).
        /// </summary>
        public Vector? GetCircumCenter()
        {
            Vector? value = null;

            Vector fs = m_Second.Location - m_First.Location;
            Vector ft = m_Third.Location - m_First.Location;

            Double vp = 2.0 * (fs % ft);
            if (vp != 0.0)
            {
                Double sls = fs * fs;
                Double lst = ft * ft;
                value = new Vector((sls * ft.Y - lst * fs.Y), (lst * fs.X - sls * ft.X));
                value = m_First.Location + value / vp;
            }
            return value;
        }



        /// <summary>
        /// Order-sensitive: corners are compared position by position, and the weight plays no
        /// part.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            Boolean result;

            Triangle triangle = obj as Triangle;
            if (triangle != null)
            {
                result = m_First.Equals(triangle.m_First) && m_Second.Equals(triangle.m_Second) && m_Third.Equals(triangle.m_Third);
            }
            else
            {
                result = false;
            }

            return result;
        }

        public Boolean Equals(Triangle triangle)
        {
            Boolean result;

            if (triangle != null)
            {
                result = m_First.Equals(triangle.m_First) && m_Second.Equals(triangle.m_Second) && m_Third.Equals(triangle.m_Third);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Combines the corner hashes in order, matching the order-sensitive equality; unchecked
        /// lets the products wrap instead of throwing.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 result = 17;

            result = unchecked(23 * result + this.m_First.GetHashCode());
            result = unchecked(23 * result + this.m_Second.GetHashCode());
            result = unchecked(23 * result + this.m_Third.GetHashCode());

            return result;
        }

        public override String ToString()
        {
            // The weight text comes from WeightedEntity, which writes "null" when no weight is
            // set.
            String weight = base.ToString();
            return String.Format("({0}) -> ({1}) -> ({2}) :: {3}", m_First.Location, m_Second.Location, m_Third.Location, weight);
        }
    }
}
