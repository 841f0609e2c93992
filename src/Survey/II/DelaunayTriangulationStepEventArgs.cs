/*
 * Carries a snapshot of one step of a Delaunay triangulation build to event handlers: the
 * triangles so far, the convex envelope vertices and the frontier edges, along with a current edge
 * and a conjugate vertex.
 */
using System;
using System.Collections.Generic;


namespace NetSpot.Survey.II
{
    public class DelaunayTriangulationStepEventArgs : EventArgs
    {
        #region Private Fields

        /// <summary>
        /// The constructor copies the three lists from its arguments, so later changes to the
        /// caller's collections do not show here. The getters hand out these lists themselves, so
        /// handlers can still modify them.
        /// </summary>
        private readonly List<Triangle> m_Triangles;
        private readonly List<Vertex> m_ConvexEnvelopeVertices;
        private readonly List<Edge> m_FrontierEdges;

        /// <summary>
        /// Unlike the collections, these two are not checked and may be null.
        /// </summary>
        private readonly Edge m_CurrentEdge;
        private readonly Vertex m_ConjugateVertex;

        #endregion


        #region Public Properties

        public List<Triangle> Triangles { get { return m_Triangles; } }
        public List<Vertex> ConvexEnvelopeVertices { get { return m_ConvexEnvelopeVertices; } }
        public List<Edge> FrontierEdges { get { return m_FrontierEdges; } }
        public Edge CurrentEdge { get { return m_CurrentEdge; } }
        public Vertex ConjugateVertex { get { return m_ConjugateVertex; } }

        #endregion


        #region Constructors

        public DelaunayTriangulationStepEventArgs(IEnumerable<Triangle> triangulation,
                                                  IEnumerable<Vertex> envelope,
                                                  IEnumerable<Edge> frontier,
                                                  Edge current,
                                                  Vertex conjugate)
        {
            // Only the three collections are validated, and a null one throws before any field is
            // set.
            if (triangulation == null) {
                throw new ArgumentNullException("triangulation", "The parameter value is null.");
            }
            if (envelope == null) {
                throw new ArgumentNullException("envelope", "The parameter value is null.");
            }
            if (frontier == null) {
                throw new ArgumentNullException("frontier", "The parameter value is null.");
            }

            m_Triangles = new List<Triangle>(triangulation);
            m_ConvexEnvelopeVertices = new List<Vertex>(envelope);
            m_FrontierEdges = new List<Edge>(frontier);
            m_CurrentEdge = current;
            m_ConjugateVertex = conjugate;
        }

        #endregion
    }
}
