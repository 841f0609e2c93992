/*
 * Base class holding a mutable weight of any type for vertices and triangles; ToString prints the
 * weight, or "null" when it is unset.
 */
using System;

namespace NetSpot.Survey.II
{
    public abstract class WeightedEntity
    {
        private Object m_Weight;


        public Object Weight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }


        public WeightedEntity(Object weight = null)
        {
            this.m_Weight = weight;
        }


        public override String ToString()
        {
            if (m_Weight != null)
            {
                return m_Weight.ToString();
            }

            return "null";
        }
    }
}
