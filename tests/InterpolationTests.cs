/*
 * Tests the triangulation and isoline routines on small point sets: Delaunay triangulation with an
 * interior point, the argument checks and padded corners of BuildTriangulation, and
 * GetIsolineCollection on a peak, a valley and flat data. Weight is the value function handed to
 * GetIsolineCollection. It reads each vertex's stored double, or the first extra argument for a
 * vertex without one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetSpot.Survey.II;
using Xunit;

namespace NetSpot.Tests
{
	public class InterpolationTests
	{
		static double Weight(Vertex v, params object[] p) { return v.Weight is double ? (double)v.Weight : (double)p[0]; }

		[Fact]
		public void DelaunayTriangulationOfASquareWithCentreGivesFourTriangles()
		{
			var points = new[] { new Vertex(0, 0), new Vertex(10, 0), new Vertex(10, 10), new Vertex(0, 10), new Vertex(5, 5) };
			var dt = new DelaunayTriangulation(points);
			dt.ConstructTriangulation();
			var triangles = dt.Triangles.ToList();
			Assert.Equal(4, triangles.Count);
			// The centre is interior, so every triangle uses it and the envelope is just the four
			// corners.
			Assert.All(triangles, t => Assert.True(t.IsVertex(points[4])));
			Assert.Equal(4, dt.ConvexEnvelopeVertices.Count());
			Assert.DoesNotContain(points[4], dt.ConvexEnvelopeVertices);
		}

		[Fact]
		public void TriangulationRejectsTooFewPointsAndBuildAddsPaddedCorners()
		{
			// Fewer than three points are refused.
			Assert.Throws<ArgumentException>(() => new DelaunayTriangulation(new[] { new Vertex(0, 0), new Vertex(1, 1) }));
			// A negative padding is out of range.
			Assert.Throws<ArgumentOutOfRangeException>(() => Engine.BuildTriangulation(new[] { new Vertex(0, 0) }, -1));

			// With padding 2, the bounding box x 0..4, y 0..3 becomes corners (-2,-2) to (6,5); 3
			// points + 4 corners = 7 vertices.
			var dt = Engine.BuildTriangulation(new[] { new Vertex(0, 0, 1.0), new Vertex(4, 0, 1.0), new Vertex(2, 3, 1.0) }, 2);
			var envelope = dt.ConvexEnvelopeVertices.ToList();
			Assert.Contains(envelope, v => v.X == -2 && v.Y == -2);
			Assert.Contains(envelope, v => v.X == 6 && v.Y == 5);
			Assert.Equal(7, dt.Vertices.Count());
		}

		[Fact]
		public void IsolineAroundAPeakIsOneClosedLoopThroughTheMidpoints()
		{
			// A peak of -40 dBm in the middle, -80 dBm on the corners: the -60 level is a closed ring half way out.
			var points = new List<Vertex> { new Vertex(0, 0, -80.0), new Vertex(10, 0, -80.0), new Vertex(10, 10, -80.0), new Vertex(0, 10, -80.0), new Vertex(5, 5, -40.0) };
			var dt = new DelaunayTriangulation(points);
			dt.ConstructTriangulation();
			// Along each corner-to-centre edge, -60 lies halfway between -80 and -40, for example
			// at (2.5,2.5) between (0,0) and (5,5).
			var isolines = Engine.GetIsolineCollection(dt, -60, Weight);
			var ring = Assert.Single(isolines);
			Assert.True(ring.IsClosed);
			// Every ring vertex is at Chebyshev distance 2.5 from the centre, to 6 decimals.
			Assert.All(ring, v => Assert.Equal(2.5, Math.Max(Math.Abs(v.X - 5), Math.Abs(v.Y - 5)), 6));
			Assert.True(ring.Contains(new Vertex(5, 5)));
			Assert.False(ring.Contains(new Vertex(1, 1)));
		}

		[Fact]
		public void IsolineOfAValleyIsClosedAgainstTheEnvelope()
		{
			// Higher on the corners than in the middle: the region above the level is the square minus a hole.
			var points = new List<Vertex> { new Vertex(0, 0, -40.0), new Vertex(10, 0, -40.0), new Vertex(10, 10, -40.0), new Vertex(0, 10, -40.0), new Vertex(5, 5, -80.0) };
			var dt = new DelaunayTriangulation(points);
			dt.ConstructTriangulation();
			var isolines = Engine.GetIsolineCollection(dt, -60, Weight);
			// One isoline is the four-point outer square on the envelope and the other is the ring
			// around the hole.
			Assert.Equal(2, isolines.Count);
			Assert.Contains(isolines, i => i.Count == 4 && i.Contains(new Vertex(1, 1)));
			Assert.Contains(isolines, i => i.Contains(new Vertex(5, 5)) && !i.Contains(new Vertex(1, 1)));
		}

		[Fact]
		public void LevelAboveEverythingGivesNoRegion()
		{
			// Every value is -70 and the padding is 0. Any vertex without a double weight gets the
			// -90 passed after the level.
			var dt = Engine.BuildTriangulation(new[] { new Vertex(0, 0, -70.0), new Vertex(10, 0, -70.0), new Vertex(5, 8, -70.0) }, 0);
			Assert.Empty(Engine.GetIsolineCollection(dt, -30, Weight, -90.0));
		}
	}
}
