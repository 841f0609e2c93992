/*
 * Immutable 2D vector of doubles used for vertex locations and geometric arithmetic. Besides
 * addition, subtraction, negation and scaling, * between two vectors is the dot product and % is
 * the scalar 2D cross product, which Triangle uses for its side and circumcenter tests. Equality
 * and the orthogonal and collinear tests compare doubles exactly, so values that differ only by
 * rounding are unequal.
 */
using System;

namespace NetSpot.Survey.II
{
    public struct Vector : IEquatable<Vector>
    {
        /// <summary>
        /// Never assigned, so it holds the default (0, 0), for which IsEmpty is true.
        /// </summary>
        public static readonly Vector Empty;

        #region Внутренние переменные

        private Double m_X;
        private Double m_Y;

        #endregion Внутренние переменные

        #region Свойства

        public Double X
        {
            get { return m_X; }
        }

        public Double Y
        {
            get { return m_Y; }
        }

        /// <summary>
        /// Euclidean length; (3, 4) gives 5.
        /// </summary>
        public Double Length
        {
            get { return Math.Sqrt(m_X * m_X + m_Y * m_Y); }
        }

        public Boolean IsEmpty
        {
            get { return m_X == 0.0 && m_Y == 0.0; }
        }

        #endregion Свойства

        #region Конструкторы

        public Vector(Double x, Double y)
        {
            m_X = x;
            m_Y = y;
        }

        #endregion Конструкторы

        #region Открытые методы

        public Boolean IsOrthogonalTo(Vector vector)
        {
            // The dot product is tested against zero exactly, so any rounding residue makes nearly
            // perpendicular vectors report false.
            return m_X * vector.m_X + m_Y * vector.m_Y == 0.0;
        }

        public Boolean IsCollinearTo(Vector vector)
        {
            // This is the cross product tested against zero exactly; (2, 4) and (1, 2) give 0 and
            // count as collinear.
            return m_X * vector.m_Y - m_Y * vector.m_X == 0.0;
        }

        #endregion Открытые методы

        #region Перегруженные операторы

        public override Boolean Equals(Object obj)
        {
            Boolean result;
            if (obj is Vector)
            {
                Vector vector = (Vector)(obj);
                result = (m_X == vector.m_X) && (m_Y == vector.m_Y);
            }
            else
            {
                result = false;
            }
            return result;
        }

        public Boolean Equals(Vector vector)
        {
            return (m_X == vector.m_X) && (m_Y == vector.m_Y);
        }

        /// <summary>
        /// Equal vectors have equal components and therefore equal hashes; unchecked lets the
        /// multiplication wrap.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hashCode = 17;
            hashCode = unchecked(hashCode * 7321 + m_X.GetHashCode());
            hashCode = unchecked(hashCode * 8527 + m_Y.GetHashCode());
            return hashCode;
        }

        public override String ToString()
        {
            // Formats each component with up to two decimals, so (1.234, 5) prints as "1.23; 5".
            return String.Format("{0:#0.##}; {1:#0.##}", m_X, m_Y);
        }

        #endregion Перегруженные операторы

        #region Перегруженные статические методы

        public static Vector Create(Double x, Double y)
        {
            return new Vector(x, y);
        }

        public static Boolean AreOrthogonal(Vector a, Vector b)
        {
            return a.m_X * b.m_X + a.m_Y * b.m_Y == 0.0;
        }

        public static Boolean AreCollinear(Vector a, Vector b)
        {
            return a.m_X * b.m_Y - a.m_Y * b.m_X == 0.0;
        }

        #endregion Перегруженные статические методы

        #region Перегруженные операторы

        public static Vector operator +(Vector left, Vector right)
        {
            return new Vector(left.m_X + right.m_X, left.m_Y + right.m_Y);
        }

        public static Vector operator -(Vector left, Vector right)
        {
            return new Vector(left.m_X - right.m_X, left.m_Y - right.m_Y);
        }

        public static Vector operator -(Vector value)
        {
            return new Vector(-value.m_X, -value.m_Y);
        }

        public static Vector operator *(Vector left, Double right)
        {
            return new Vector(left.m_X * right, left.m_Y * right);
        }

        public static Vector operator *(Double left, Vector right)
        {
            return new Vector(left * right.m_X, left * right.m_Y);
        }

        public static Vector operator /(Vector left, Double right)
        {
            return new Vector(left.m_X / right, left.m_Y / right);
        }

        public static Double operator *(Vector left, Vector right)
        {
            return left.m_X * right.m_X + left.m_Y * right.m_Y;
        }

        /// <summary>
        /// 2D cross product: positive when right turns counter-clockwise from left, as in (1,0) %
        /// (0,1) = 1, and zero when the vectors are collinear.
        /// </summary>
        public static Double operator %(Vector left, Vector right)
        {
            return left.m_X * right.m_Y - left.m_Y * right.m_X;
        }

        #endregion Перегруженные операторы
    }
}
