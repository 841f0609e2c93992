using System;
using System.Collections.Generic;

namespace NetSpot.Survey.II
{
	/// <summary>
	/// Represents an implementation of Delaunay triangulation algorithm.
	/// </summary>
	public class DelaunayTriangulation
	{
		/// <summary>
		/// The input is copied in the constructor, so later changes to the caller's collection do
		/// not affect the build.
		/// </summary>
		private readonly List<Vertex> m_Vertices;	// A collection of all vertices from which to build.
		/// <summary>
		/// Null until a Construct method runs. After ConstructConvexEnvelopeOnly the list is empty.
		/// </summary>
		private List<Triangle> m_Triangles;			// A collection of traingles from a set of vertices, built using Delaunay algorithm.
		private List<Vertex> m_ConvexEnvelopeVertices;	// A collection of vertices that form the convex envelope of a set of vertices.

		/// <summary>
		/// Occurs after completion of another step of the algorithm.
		/// </summary>
		public event DelaunayTriangulationStepEventHandler StepCompleted;

		/// <summary>
		/// Gets a collection of all vertices from which to build.
		/// </summary>
		public IEnumerable<Vertex> Vertices
		{
			get { return m_Vertices; }
		}

		/// <summary>
		/// Gets a collection of trianlges from a set of vertices, built using Delaunay algorithm.
		/// </summary>
		public IEnumerable<Triangle> Triangles
		{
			get { return m_Triangles; }
		}

		/// <summary>
		/// Gets a collection of vertices that form the convex envelope of a set of vertices.
		/// </summary>
		public IEnumerable<Vertex> ConvexEnvelopeVertices
		{
			get { return m_ConvexEnvelopeVertices; }
		}

		/// <summary>
		/// Constructs a valid instance of this class.
		/// </summary>
		/// <param name="collection">
		/// A collection of all vertices from which to build.
		/// </param>
		/// <exception cref="System.ArgumentNullException">
		/// The parameter value is null.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// The collection contains too few items.
		/// </exception>
		public DelaunayTriangulation(IEnumerable<Vertex> collection)
		{
			// Check on exception.
			if (collection == null) {
				throw new ArgumentNullException("collection", "The parameter value is null.");
			}

			// Local variables.
			m_Vertices = new List<Vertex>(collection);

			// Check on exception.
			if (m_Vertices.Count < 3) {
				// A triangle needs three vertices, and GetOriginEdge reads vertices[1]. Duplicate
				// points are not checked, so three identical points pass.
				throw new ArgumentException("The collection contains too few items.", "collection");
			}

			// Constructor preparation.
			m_Triangles = null;
			m_ConvexEnvelopeVertices = null;
		}

		/// <summary>
		/// Constructs a Delaunay triangulation subject to the problem constraints.
		/// </summary>
		public void ConstructTriangulation()
		{
			Build(false);
		}

		/// <summary>
		/// Constructs a convex envelope scheme.
		/// </summary>
		public void ConstructConvexEnvelopeOnly()
		{
			Build(true);
		}

		/// <summary>
		/// Works on a copy because GetOriginEdge reorders the list. m_Vertices keeps the caller's
		/// order.
		/// </summary>
		private void Build(bool isConvexEnvelopeOnly)
		{
			// Local variables for triangulation.
				List<Vertex> vertices	// A local vertices collection.
					= new List<Vertex>(m_Vertices);
				List<Vertex> convexEnvelopeVertices;	// A convex envelope vertices collection.
				List<Edge> frontier;	// A frontier collection.
				List<Triangle> triangles;		// A local triangles collection.

			// Local variables for step completed.
				DelaunayTriangulationStepEventArgs args;

			// Building preparation.
			triangles = new List<Triangle>();
			// The origin edge has no vertex to its right, so it lies on the hull and seeds both
			// the frontier and the envelope.
			Edge edge = GetOriginEdge(vertices);
			frontier = new List<Edge> { edge };
			Edge leftEdge, rightEdge;
			bool convexEnvelopeClosed = false;
			Vertex vertex;
			Triangle triangle;

			// Build while the frontier list is not empty.
			convexEnvelopeVertices = new List<Vertex>();
			convexEnvelopeVertices.Add(edge.End);
			convexEnvelopeVertices.Add(edge.Begin);
			while (frontier.Count != 0) {
				// Pull the last edge from the frontier.
				edge = frontier[frontier.Count - 1];
				// The frontier is used as a stack, so the most recently added edge is expanded
				// first.
				frontier.RemoveAt(frontier.Count - 1);

				// Save convex envelope vertex, if the envelope is not closed yet.
				if (!convexEnvelopeClosed) {
					// The end vertex is added before it is known to stay. It is removed below if
					// a conjugate vertex is found for the edge.
					convexEnvelopeVertices.Add(edge.End);
				}

				// Search for overlapping edges.
				leftEdge = GetLeftOverlappingEdge(frontier, edge);
				// Both searches run on the frontier after the current edge has been removed from
				// it.
				rightEdge = GetRightOverlappingEdge(frontier, edge);

				// Search for conjugate vector.
				vertex = GetConjugateVector(vertices, edge, leftEdge, rightEdge);

				// Verify the event notifications pool.
				if (StepCompleted != null) {
					// Raised before the frontier is updated, so handlers see the popped edge and
					// the chosen vertex, which is null when none was found.
					args = new DelaunayTriangulationStepEventArgs(
						triangles, convexEnvelopeVertices, frontier, edge, vertex);
					StepCompleted(this, args);
				}

				// Verify the conjugate vector.
				if (vertex != null) {
					// Update the Frontier by considering:
					// E':(V1-Vk). Did the edge already exist? 
					// – YES = Remove it;
					// – NO = Add it
					UpdateFrontier(frontier, vertex, edge.End);

					// E'':(Vk-V2). Did the edge already exist? 
					// – YES = Remove it;
					// – NO = Add it.
					UpdateFrontier(frontier, edge.Begin, vertex);

					// Add the triangle to the set of triangles.
					if (!isConvexEnvelopeOnly) {
						// The new vertex lies left of Begin→End, which fixes the triangle's
						// winding as Begin, vertex, End.
						triangle = new Triangle(edge.Begin, vertex, edge.End);
						triangles.Add(triangle);
					}

					// Closure check. We delete out-of-date information
					// about convex envelope vertices.
					if (!convexEnvelopeClosed) {
						// A triangle lies left of the popped edge, so the edge is not on the
						// envelope and its end vertex added above goes.
						convexEnvelopeVertices.RemoveAt(convexEnvelopeVertices.Count - 1);
					}
				} else {
					// Closure check. At this point convex envelope begin and end both have
					// the same vertices.
					if (!convexEnvelopeClosed && convexEnvelopeVertices[convexEnvelopeVertices.Count - 1].Equals(convexEnvelopeVertices[0])) {
						// The envelope has wrapped back to its first vertex. The repeated copy at
						// the end is dropped.
						convexEnvelopeVertices.RemoveAt(convexEnvelopeVertices.Count - 1);

						// It is not necessary to double-checking about convex envelope end.
						convexEnvelopeClosed = true;

						// If we only need to calculate the shell (outer bound),
						// it calculation is already completed here.
						if (isConvexEnvelopeOnly) {
							// Leaves with edges still in the frontier. In this mode the triangle
							// list stays empty.
							break;
						}
					}
				}
			}

			// Update local variables.
			m_Triangles = triangles;
			m_ConvexEnvelopeVertices = convexEnvelopeVertices;
		}

		private Edge GetOriginEdge(IList<Vertex> vertices)
		{
			// Local constants.
			const double Epsilon = 1e-10;	// An accuracy with which to compare errors in floating point calculations.

			// Local variables.
			Vertex vertex;
			Edge edge;
			int enlargement = 0;
			int comparison;

			// Find a vertex with maximum x-coordinate. If some vertices have the same
			// x-coordinate, select the vertex with the largest y-coordinate.
			for (int i = 1; i < vertices.Count; i++) {
				// X values are compared exactly, without Epsilon. Example: for (2,1), (2,5), (0,0)
				// the X values tie, so the larger Y wins and (2,5) moves to index 0.
				if (vertices[i].X == vertices[enlargement].X) {
					comparison = Math.Sign(vertices[i].Y - vertices[enlargement].Y);
				} else {
					comparison = Math.Sign(vertices[i].X - vertices[enlargement].X);
				}

				// If the point is largest, select this.
				if (0 < comparison) {
					enlargement = i;
				}
			}

			// If need change placement of vertices.
			if (enlargement != 0) {
				// Place the found vertices on the first place.
				vertex = vertices[enlargement];
				vertices[enlargement] = vertices[0];
				vertices[0] = vertex;
			}

			// Search for the second point so that no other vertex lies on the right
			// of the edge or on the edge itself.
			edge = new Edge(vertices[0], vertices[1]);
			for (int i = 2; i < vertices.Count; i++) {
				// A vertex right of or on the current edge replaces its end. After the pass, no
				// vertex lies on the right of the edge.
				if (edge.IsOnRight(vertices[i], Epsilon) || edge.Contains(vertices[i], Epsilon)) {
					edge = new Edge(vertices[0], vertices[i]);
				}
			}

			return edge;
		}

		private Edge GetLeftOverlappingEdge(IEnumerable<Edge> frontier, Edge edge)
		{
			// Local constants.
			const double Epsilon = 1e-10;	// An accuracy with which to compare errors in floating point calculations.

			// Local veariables.
			Edge leftOverlappingEdge = null;
			// Starts at MaxValue and keeps the smallest product. The result is null when no
			// frontier edge ends at edge.Begin with its begin on the left.
			double leftMaximum = double.MaxValue;
			double directional;

			// Find the edge with which starting edge have a minimal dihedral angle.
			foreach (Edge otherEdge in frontier) {
				// Check edges on the left overlapping.
				if (edge.Begin.Equals(otherEdge.End) && edge.IsOnLeft(otherEdge.Begin, Epsilon)) {
					// Calculate the linear product.
					directional = edge.Directional * otherEdge.Directional;
					if (directional < leftMaximum) {
						leftMaximum = directional;
						leftOverlappingEdge = otherEdge;
					}
				}
			}

			return leftOverlappingEdge;
		}

		private Edge GetRightOverlappingEdge(IEnumerable<Edge> frontier, Edge edge)
		{
			// Local constants.
			const double Epsilon = 1e-10;	// An accuracy with which to compare errors in floating point calculations.

			// Local veariables.
			Edge rightOverlappingEdge = null;
			// Starts at MinValue and keeps the largest product. The result is null when no
			// frontier edge starts at edge.End with its end on the left.
			double rightMaximum = double.MinValue;
			double directional;

			// Find the edge with which starting edge have a minimal dihedral angle.
			foreach (Edge otherEdge in frontier) {
				if (edge.End.Equals(otherEdge.Begin) && edge.IsOnLeft(otherEdge.End, Epsilon)) {
					// Calculate the linear product.
					directional = edge.Directional * otherEdge.Directional;
					if (rightMaximum < directional) {
						rightMaximum = directional;
						rightOverlappingEdge = otherEdge;
					}
				}
			}

			return rightOverlappingEdge;
		}

		private Vertex GetConjugateVector(IEnumerable<Vertex> vertices, Edge edge, Edge left, Edge right)
		{
			// Local constants.
			const double Epsilon = 1e-10;	// An accuracy with which to compare errors in floating point calculations.

			// Local variables.
			Vertex vertexMinimal = null;	// The vertex with a minimal radius.
			Vector edgeCenter, edgeNormal, vectorCenter, vectorNormal;
			double edgeRadius;	// The size of the radius of the circle drawn through 
									// this edge and the point Vk of the vertex.
			double minimalRadius = double.MaxValue;	// The minimal radius of the circle drawn through 
															// a common edge and the point Vk of the vertex.

			// Searching for the vertex with a minimal radius of describing circle from generated triangle.
			foreach (Vertex vertex in vertices) {
				// Check the radius.
				if (edge.IsOnLeft(vertex, Epsilon)) {
					// A candidate must not lie right of the neighbouring frontier edges.
					if (left == null || !left.IsOnRight(vertex, Epsilon)) {
						if (right == null || !right.IsOnRight(vertex, Epsilon)) {
							// Obtaining normals through the middle of the current edge and a line describing circle.
							// Formulas obtaining from canonical line equations.
							edgeCenter = (edge.Begin.Location + edge.End.Location) / 2;
							edgeNormal = new Vector(edge.Begin.Y - edge.End.Y, edge.End.X - edge.Begin.X);
							vectorCenter = (edge.Begin.Location + vertex.Location) / 2;
							vectorNormal = new Vector(edge.Begin.Y - vertex.Y, vertex.X - edge.Begin.X);

							// Calculate describing circle via distance between point of intersection of normal lines
							// and vertex of generated triangle.
							// Formulas obtaining from canonical line equations. Simplified.
							edgeRadius = (vectorCenter % vectorNormal - edgeCenter % vectorNormal) / (edgeNormal % vectorNormal);

							if (edgeRadius < minimalRadius)
							{
								minimalRadius = edgeRadius;
								vertexMinimal = vertex;
							}
						}
					}
				}
			}

			return vertexMinimal;
		}
		/// <summary>
		/// Updates a frontier, using the rule:
		/// if the inverse of the new edge is already in the frontier, remove it;
		/// otherwise, add the new edge to the frontier.
		/// </summary>
		/// <param name="frontier">A frontier collection.</param>
		/// <param name="begin">The begin vertex of the new edge.</param>
		/// <param name="end">The end vertex of the new edge.</param>
		private void UpdateFrontier(IList<Edge> frontier, Vertex begin, Vertex end)
		{
			// Verification edge.
			Edge edge = new Edge(begin, end);
			// An edge shared by two triangles appears in opposite directions, so finding its
			// reverse means both sides are built and the edge leaves the frontier.
			Edge inverseEdge = new Edge(end, begin);

			// Update frontier.
			if (!frontier.Remove(inverseEdge)) {
				frontier.Add(edge);
			}
		}
	}
}
