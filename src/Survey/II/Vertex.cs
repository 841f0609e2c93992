/*
 * A point in the plane with an optional weight from WeightedEntity. Equality and hash code use
 * only the location, so two vertices at the same point are equal whatever their weights; the
 * duplicate check in point generation and Triangle's corner tests depend on this.
 */
using System;

namespace NetSpot.Survey.II
{
    public class Vertex : WeightedEntity, IEquatable<Vertex>
    {
        private Vector m_Location;


        public Vector Location
        {
            get { return m_Location; }
        }

        public Double X
        {
            get { return m_Location.X; }
        }

        public Double Y
        {
            get { return m_Location.Y; }
        }


        public Vertex(Double x, Double y, Object weight = null)
            : base(weight)
        {
            this.m_Location = new Vector(x, y);
        }

        public Vertex(Vector location, Object weight = null)
            : base(weight)
        {
            this.m_Location = location;
        }


        public override Boolean Equals(Object obj)
        {
            Boolean result;

            Vertex vertex = obj as Vertex;
            if (vertex != null)
            {
                result = m_Location.Equals(vertex.m_Location);
            }
            else
            {
                result = false;
            }

            return result;
        }

        public Boolean Equals(Vertex vertex)
        {
            Boolean result;

            if (vertex != null)
            {
                result = m_Location.Equals(vertex.m_Location);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Delegates to the location hash so that it agrees with location-only equality.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_Location.GetHashCode();
        }

        public override String ToString()
        {
            String weight = base.ToString();
            return String.Format("({0}) :: {1}", m_Location, weight);
        }
    }
}
