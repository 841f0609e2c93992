/*
 * Builds Delaunay triangulations padded by a bounding rectangle and extracts from them the contour
 * lines of one level. BuildTriangulation adds four corner vertices around the input before
 * triangulating. GetIsolineCollection weights each triangle corner through a caller-supplied
 * function and cuts every triangle at the requested level into small directed segments. It then
 * drops repeated and opposite segments, chains the rest into closed and open isolines, and closes
 * the open ones by walking along the triangulation's convex envelope. The weighted corners are new
 * Vertex objects, so this code gives no new weights to the triangulation's own vertices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace NetSpot.Survey.II
{
    public static class Engine
    {
        #region Public Methods

        /// <summary>
        /// Works out the axis-aligned box of all inputs, grown by radius on every side, adds its
        /// four corners as extra vertices and triangulates everything. Example: inputs (0,0) and
        /// (4,2) with radius 1 give corners (-1,-1), (-1,3), (5,3) and (5,-1). With no input
        /// vertices the extremes stay at double.MaxValue and double.MinValue, so the corners land
        /// on those values.
        /// </summary>
        public static DelaunayTriangulation BuildTriangulation(IEnumerable<Vertex> vertices, double radius)
        {
            if (vertices == null) {
                throw new ArgumentNullException("vertices", "The parameter value is null.");
            }
            // A radius of zero is accepted and puts the corners on the outermost inputs.
            if (radius < 0) {
                throw new ArgumentOutOfRangeException("radius", radius, "The parameter value is out of range.");
            }


            List<Vertex> lstVertices = new List<Vertex>(vertices);
            double minimumX = double.MaxValue;
            double maximumX = double.MinValue;
            double minimumY = double.MaxValue;
            double maximumY = double.MinValue;
            foreach (Vertex vertex in vertices) {
                minimumX = Math.Min(minimumX, vertex.X - radius);
                maximumX = Math.Max(maximumX, vertex.X + radius);
                minimumY = Math.Min(minimumY, vertex.Y - radius);
                maximumY = Math.Max(maximumY, vertex.Y + radius);
            }

            Vertex vertexStart = new Vertex(minimumX, minimumY);
            lstVertices.Add(vertexStart);

            Vertex vertexEnd = new Vertex(minimumX, maximumY);
            lstVertices.Add(vertexEnd);

            Vertex vertexMax = new Vertex(maximumX, maximumY);
            lstVertices.Add(vertexMax);

            Vertex vertexWidth = new Vertex(maximumX, minimumY);
            lstVertices.Add(vertexWidth);

            DelaunayTriangulation result = new DelaunayTriangulation(lstVertices);
            result.ConstructTriangulation();
            return result;
        }

        /// <summary>
        /// The level is weight, and function gives each triangle corner a double weight, receiving
        /// parameters unchanged on each call. Every isoline returned is marked closed: open ones
        /// are either closed along the envelope or dropped.
        /// </summary>
        public static List<Isoline> GetIsolineCollection(DelaunayTriangulation triangulation, double weight, WeightFunction function, params Object[] parameters)
        {
            if (triangulation == null) {
                throw new ArgumentNullException("triangulation", "The parameter value is null.");
            }
            if (function == null) {
                throw new ArgumentNullException("function", "The parameter value is null.");
            }


            // The envelope serves later both as a fallback outer isoline and as the path along
            // which open isolines are closed.
            List<Vertex> envelope = new List<Vertex>(triangulation.ConvexEnvelopeVertices);
            List<Edge> lstEdges = new List<Edge>();

            // Weights are evaluated per triangle, so a vertex shared by several triangles is
            // passed to function once for each of them.
            foreach (Triangle triangle in triangulation.Triangles) {
                double weight1 = function(triangle.First, parameters);
                Vertex first = new Vertex(triangle.First.Location, weight1);

                double weight2 = function(triangle.Second, parameters);
                Vertex second = new Vertex(triangle.Second.Location, weight2);

                double weight3 = function(triangle.Third, parameters);
                Vertex third = new Vertex(triangle.Third.Location, weight3);

                AddIsolineEdges(lstEdges, first, second, third, weight);
            }
            // A side shared by two triangles can yield the same segment twice or in both
            // directions, and this pass cleans those up before chaining.
            RemoveDuplicateAndInversedEdges(lstEdges);

            List<Isoline> closed, unclosed;
            ConstructIsolinesFromEdges(lstEdges, out closed, out unclosed);

            // Iterates backwards so RemoveAt does not shift entries still to be visited. A zero
            // signed area means the loop encloses nothing, for example when all its vertices lie
            // on one line.
            for (int index = closed.Count - 1; 0 <= index; --index) {
                if (closed[index].SignArea == 0) {
                    closed.RemoveAt(index);
                }
            }

            // With no open isolines, the envelope is added as an extra closed isoline when some
            // counterclockwise loop lies inside no clockwise one.
            if (unclosed.Count == 0) {
                if (HasWrongDirectionIsoline(closed)) {
                    Isoline isoline = new Isoline(envelope, true);
                    closed.Add(isoline);
                }
            }
            else {
                // Otherwise the open isolines are joined or closed along the envelope, which
                // empties the unclosed list.
                List<Isoline> additionalList = CloseIsolinesForConvexEnvelope(unclosed, envelope);
                closed.AddRange(additionalList);
            }
            return closed;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Compares each corner weight with the level (below, on or above) and adds the part of the
        /// triangle that lies on the level as directed edges. Three corners on the level add all
        /// three sides, and two on it add the side between them. One on it, with the other two on
        /// opposite sides, adds a segment to a point interpolated on the opposite side. With no
        /// corner on it, a cut between two interpolated points is added. A triangle that only
        /// touches the level at a corner, or lies wholly above or below it, adds nothing.
        /// </summary>
        private static void AddIsolineEdges(IList<Edge> edges, Vertex first, Vertex second, Vertex third, double weight)
        {
            Vertex intersection1;
            Vertex intersection2;
            // The weights must be boxed doubles, which GetIsolineCollection always supplies; any
            // other type makes the cast throw.
            double weight1 = (double)first.Weight;
            double weight2 = (double)second.Weight;
            double weight3 = (double)third.Weight;
            int sign1 = weight1.CompareTo(weight);
            int sign2 = weight2.CompareTo(weight);
            int sign3 = weight3.CompareTo(weight);

            Edge newEdge;

            if (sign1 == 0) {
                if (sign2 == 0) {
                    if (sign3 == 0) {
                        newEdge = new Edge(first, second);
                        edges.Add(newEdge);
                        newEdge = new Edge(second, third);
                        edges.Add(newEdge);
                        newEdge = new Edge(third, first);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (sign3 < 0) {
                        newEdge = new Edge(second, first);
                        edges.Add(newEdge);
                        return;
                    }
                    else {
                        newEdge = new Edge(first, second);
                        edges.Add(newEdge);
                        return;
                    }
                }
                else if (sign2 < 0) {
                    if (sign3 == 0) {
                        newEdge = new Edge(first, third);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (0 <= sign3) {
                        intersection2 = Interpolate(second, third, weight);
                        newEdge = new Edge(first, intersection2);
                        edges.Add(newEdge);
                        return;
                    }
                }
                else {
                    if (sign3 == 0) {
                        newEdge = new Edge(third, first);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (sign3 < 0) {
                        intersection1 = Interpolate(third, second, weight);
                        newEdge = new Edge(intersection1, first);
                        edges.Add(newEdge);
                        return;
                    }
                }
            }
            else if (sign1 < 0) {
                if (sign2 == 0) {
                    if (sign3 == 0) {
                        newEdge = new Edge(third, second);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (0 <= sign3) {
                        intersection1 = Interpolate(first, third, weight);
                        newEdge = new Edge(intersection1, second);
                        edges.Add(newEdge);
                        return;
                    }
                }
                else if (sign2 < 0) {
                    // First and second are below, so only a third corner above crosses the level,
                    // cutting the two sides that meet at it.
                    if (sign3 != 0) {
                        if (0 <= sign3) {
                            intersection1 = Interpolate(first, third, weight);
                            intersection2 = Interpolate(second, third, weight);
                            // Equal end points would give a zero-length segment, which is not
                            // added.
                            if (intersection1.Equals(intersection2) == false) {
                                newEdge = new Edge(intersection1, intersection2);
                                edges.Add(newEdge);
                            }
                            return;
                        }
                    }
                }
                else {
                    if (sign3 == 0) {
                        intersection2 = Interpolate(first, second, weight);
                        newEdge = new Edge(third, intersection2);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (sign3 < 0) {
                        intersection1 = Interpolate(third, second, weight);
                        intersection2 = Interpolate(first, second, weight);
                        if (intersection1.Equals(intersection2) == false) {
                            newEdge = new Edge(intersection1, intersection2);
                            edges.Add(newEdge);
                        }
                        return;
                    }
                    else {
                        intersection1 = Interpolate(first, third, weight);
                        intersection2 = Interpolate(first, second, weight);
                        if (intersection1.Equals(intersection2) == false) {
                            newEdge = new Edge(intersection1, intersection2);
                            edges.Add(newEdge);
                        }
                        return;
                    }
                }
            }
            else {
                if (sign2 == 0) {
                    if (sign3 == 0) {
                        newEdge = new Edge(second, third);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (sign3 < 0) {
                        intersection2 = Interpolate(third, first, weight);
                        newEdge = new Edge(second, intersection2);
                        edges.Add(newEdge);
                        return;
                    }
                }
                else if (sign2 < 0) {
                    if (sign3 == 0) {
                        intersection1 = Interpolate(second, first, weight);
                        newEdge = new Edge(intersection1, third);
                        edges.Add(newEdge);
                        return;
                    }
                    else if (sign3 < 0) {
                        intersection1 = Interpolate(second, first, weight);
                        intersection2 = Interpolate(third, first, weight);
                        if (intersection1.Equals(intersection2) == false) {
                            newEdge = new Edge(intersection1, intersection2);
                            edges.Add(newEdge);
                        }
                        return;
                    }
                    else {
                        intersection1 = Interpolate(second, first, weight);
                        intersection2 = Interpolate(second, third, weight);
                        if (intersection1.Equals(intersection2) == false) {
                            newEdge = new Edge(intersection1, intersection2);
                            edges.Add(newEdge);
                        }
                        return;
                    }
                }
                else {
                    // First and second are above, so only a third corner below produces a cut.
                    if (sign3 != 0) {
                        if (sign3 < 0) {
                            intersection1 = Interpolate(third, second, weight);
                            intersection2 = Interpolate(third, first, weight);
                            if (intersection1.Equals(intersection2) == false) {
                                newEdge = new Edge(intersection1, intersection2);
                                edges.Add(newEdge);
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places the point where the weight reaches the level by linear interpolation from begin
        /// to end, and gives it that weight. Example: begin (0,0) with weight 2, end (4,0) with
        /// weight 6 and level 3 give the fraction (3-2)/(6-2) = 0.25, so the point is (1,0). Equal
        /// end weights return null, but every caller passes corners on opposite sides of the level,
        /// with the corner below the level first.
        /// </summary>
        private static Vertex Interpolate(Vertex begin, Vertex end, double weight)
        {
            double weight1 = (double)begin.Weight;
            double weight2 = (double)end.Weight;
            if (weight1 == weight2) {
                return null;
            }

            Vertex result = new Vertex(
                begin.Location + (end.Location - begin.Location) * (weight - weight1) / (weight2 - weight1),
                weight);
            return result;
        }

        /// <summary>
        /// Pairwise scan, quadratic in the number of edges. An exact repeat of edge index1 is
        /// removed and the scan then moves on to the next index1, so only the first repeat is
        /// removed at that point. A reversed pair removes both edges.
        /// </summary>
        private static void RemoveDuplicateAndInversedEdges(IList<Edge> edges)
        {
            for (int index1 = 0; index1 < edges.Count - 1; index1++) {
                for (int index2 = index1 + 1; index2 < edges.Count; index2++) {
                    if (edges[index1].Begin.Equals(edges[index2].Begin) &&
                        edges[index1].End.Equals(edges[index2].End)) {
                        edges.RemoveAt(index2);
                        break;
                    }
                    else if (edges[index1].Begin.Equals(edges[index2].End) &&
                             edges[index1].End.Equals(edges[index2].Begin)) {
                        // The later index is removed first so index1 still points at the same
                        // edge. Stepping index1 back makes the outer loop revisit that slot, which
                        // now holds the following edge.
                        edges.RemoveAt(index2);
                        edges.RemoveAt(index1);
                        --index1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Chains edges greedily. It seeds a chain with the first remaining edge, then scans the
        /// rest for an edge that continues the chain at either end, matching vertices with Equals.
        /// The scan restarts from the head after each extension, because an edge skipped earlier
        /// may fit the new end. The chain becomes closed when an edge leads from its last vertex
        /// back to its first, and open when no edge fits.
        /// </summary>
        private static void ConstructIsolinesFromEdges(IEnumerable<Edge> collection, out List<Isoline> closed, out List<Isoline> unclosed)
        {
            LinkedList<Edge> listEdges = new LinkedList<Edge>(collection);
            LinkedList<Vertex> listVertices = new LinkedList<Vertex>();

            closed = new List<Isoline>(listEdges.Count);
            unclosed = new List<Isoline>(listEdges.Count);

            while (listEdges.Count != 0) {
                LinkedListNode<Edge> edge;

                bool hasBegin;
                bool hasEnd;
                bool hasClosed = false;

                edge = listEdges.First;
                listEdges.RemoveFirst();

                listVertices.AddFirst(edge.Value.Begin);
                listVertices.AddLast(edge.Value.End);

                edge = listEdges.First;
                while (edge != null) {
                    hasEnd = edge.Value.Begin.Equals(listVertices.Last.Value);
                    hasBegin = edge.Value.End.Equals(listVertices.First.Value);

                    // The closing edge adds no vertex, so a closed isoline does not repeat its
                    // first vertex at the end.
                    if (hasBegin && hasEnd) {
                        hasClosed = true;
                        listEdges.Remove(edge);
                        break;
                    }
                    else if (hasEnd) {
                        listVertices.AddLast(edge.Value.End);
                        listEdges.Remove(edge);
                        edge = listEdges.First;
                    }
                    else if (hasBegin) {
                        listVertices.AddFirst(edge.Value.Begin);
                        listEdges.Remove(edge);
                        edge = listEdges.First;
                    }
                    else {
                        edge = edge.Next;
                    }
                }

                if (hasClosed) {
                    Isoline isoline = new Isoline(listVertices, true);
                    closed.Add(isoline);
                }
                else {
                    Isoline isoline = new Isoline(listVertices, false);
                    unclosed.Add(isoline);
                }
                // Cleared for reuse, which is possible because the Isoline constructor copies the
                // vertices.
                listVertices.Clear();
            }
        }

        /// <summary>
        /// Returns true when some isoline with non-positive signed area is contained in no
        /// clockwise isoline. Containment here means every vertex of the inner isoline lies inside
        /// the other, per Isoline.Contains. An empty list gives false.
        /// </summary>
        private static bool HasWrongDirectionIsoline(IList<Isoline> list)
        {
            bool result = false;

            for (int index1 = 0; index1 < list.Count; ++index1) {
                if (list[index1].IsClockwiseDirection == false) {
                    result = true;
                    for (int index2 = 0; index2 < list.Count; ++index2) {
                        if (index2 == index1) continue;
                        if (list[index2].IsClockwiseDirection == false) continue;

                        if (list[index2].Contains(list[index1])) {
                            result = false;
                            break;
                        }
                    }
                }

                // result is set true only for a non-clockwise isoline left uncovered, so the first
                // such isoline ends the search.
                if (result) break;
            }
            return result;
        }

        /// <summary>
        /// Consumes list: every open isoline is merged, closed or dropped. The base is always
        /// list[0]. Its end is located on an envelope side, and the envelope vertices are then
        /// walked from that side onwards. On each stretch from the base's current end to the next
        /// envelope vertex, the code seeks the open isoline whose start lies nearest to that end on
        /// the stretch. Finding the base itself closes it into the result. Finding another isoline
        /// joins it onto the base and starts over. Finding none extends the base with the envelope
        /// vertex.
        /// </summary>
        private static List<Isoline> CloseIsolinesForConvexEnvelope(IList<Isoline> list, IList<Vertex> envelope)
        {
            List<Isoline> result = new List<Isoline>();

            while (list.Count != 0) {
                Isoline base1 = list[0];

                Edge begin = null;
                Edge end = null;
                Edge target = null;

                int indexContainedInEnvelope = -1;
                int indexIsolineOnEnd = -1;
                double distanceStartToOther = double.MaxValue;

                // Side index runs from envelope[last] to envelope[index], and last wraps to the
                // final vertex when index is 0. An end lying exactly on a side's End vertex is
                // matched to the next side instead, where it is the Begin.
                for (int index = 0, last = envelope.Count - 1; index < envelope.Count; last = index++) {
                    begin = new Edge(envelope[last], envelope[index]);
                    if ((begin.End.Equals(base1.End) == false) && begin.Contains(base1.End, 1e-10)) {
                        indexContainedInEnvelope = index;
                        break;
                    }
                }

                // An end that touches no envelope side cannot be closed this way, so that isoline
                // is dropped. An empty envelope drops every open isoline.
                if (indexContainedInEnvelope == -1) {
                    list.RemoveAt(0);
                    continue;
                }

                // offset goes one past the envelope size, so the walk can make a full lap back to
                // the starting side.
                for (int offset = 0; offset <= envelope.Count; ++offset) {
                    end = new Edge(base1.End, envelope[(indexContainedInEnvelope + offset) % envelope.Count]);

                    indexIsolineOnEnd = -1;
                    distanceStartToOther = double.MaxValue;
                    // Picks the candidate nearest to the base's current end, so the isoline
                    // starting closest along this stretch is taken.
                    for (int index = 0; index < list.Count; ++index) {
                        if (end.Contains(list[index].Begin, 1e-10)) {
                            target = new Edge(end.Begin, list[index].Begin);
                            if (target.Length < distanceStartToOther) {
                                distanceStartToOther = target.Length;
                                indexIsolineOnEnd = index;
                            }
                        }
                    }

                    if (indexIsolineOnEnd == -1) {
                        // The walk has reached an envelope vertex the base already holds.
                        if (base1.IsVertex(end.End) == true) {
                            // Incomplete: there are no enough conjugate vertices.
                            list.RemoveAt(0);
                            break;
                        }

                        // The base is rebuilt with the envelope vertex appended, so the next
                        // stretch starts from that vertex.
                        List<Vertex> localVertices = new List<Vertex>(base1);
                        localVertices.Add(end.End);

                        base1 = new Isoline(localVertices, false);
                        list[0] = base1;
                    }
                    else if (indexIsolineOnEnd == 0) {
                        base1 = new Isoline(base1, true);
                        result.Add(base1);
                        list.RemoveAt(0);
                        break;
                    }
                    else {
                        // The found isoline's vertices are appended after the base's. list[0] is
                        // replaced before the found isoline is removed, and its index is above 0,
                        // so the base keeps slot 0.
                        List<Vertex> localVertices = new List<Vertex>(base1);
                        localVertices.AddRange(list[indexIsolineOnEnd]);

                        base1 = new Isoline(localVertices, false);
                        list[0] = base1;
                        list.RemoveAt(indexIsolineOnEnd);
                        break;
                    }
                }
            }
            return result;
        }

        #endregion


        #region Public Delegate

        /// <summary>
        /// Signature of the weight callback; GetIsolineCollection forwards its own parameters array
        /// unchanged on every call.
        /// </summary>
        public delegate double WeightFunction(Vertex vertex, params Object[] parameters);

        #endregion
    }
}
