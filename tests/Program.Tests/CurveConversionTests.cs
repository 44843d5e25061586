/*
 * Checks the explicit casts between curve kinds: to NURBS, back to polylines and chains, and
 * closing a polyline. Each test builds a small shape, casts it, and checks points with the shared
 * At helper. It expects null wherever a cast does not apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Model;
using Xunit;
using static Program.Tests.Shapes;

namespace Program.Tests {
    public class CurveConversionTests {
        static Polyline Line(params Point3[] points) => new Polyline { Points = points.ToList() };

        [Fact]
        public void PolylineBecomesNurbsWithKnotsByLength() {
            // Lengths 3 and 1 total 4, so each knot is the running length over the total: 0, 3/4 =
            // 0.75, 4/4 = 1.
            var curve = (NurbsCurve)Line(P(0, 0, 0), P(3, 0, 0), P(3, 1, 0));

            Assert.Equal(new[] { 0.0, 0.75, 1.0 }, curve.Knots);
            Assert.Equal(new[] { 1.0, 1.0, 1.0 }, curve.Weights);
            At(curve.ControlPoints[2], 3, 1, 0);
        }

        [Fact]
        public void EllipseAndCircleBecomeNinePointNurbs() {
            // Centre (1, 1) with radius 2 along X and 1 along Y. The points go round the bounding
            // rectangle from (3, 1), through corner (3, 2) and edge midpoint (1, 2), and end back
            // at (3, 1).
            var ellipse = new Ellipse { Center = P(1, 1, 0), MajorRadius = 2, MinorRadius = 1 };
            var curve = (NurbsCurve)ellipse;

            Assert.Equal(9, curve.ControlPoints.Count);
            At(curve.ControlPoints[0], 3, 1, 0);
            At(curve.ControlPoints[1], 3, 2, 0);
            At(curve.ControlPoints[2], 1, 2, 0);
            At(curve.ControlPoints[4], -1, 1, 0);
            At(curve.ControlPoints[6], 1, 0, 0);
            At(curve.ControlPoints[8], 3, 1, 0);
            // The corner at index 1 weighs sqrt(0.5), and the edge point at index 2 weighs 1.
            Assert.Equal(Math.Sqrt(0.5), curve.Weights[1], 12);
            Assert.Equal(1.0, curve.Weights[2]);
            Assert.Equal(10, curve.Knots.Count);

            var circle = (NurbsCurve)new Circle { Center = P(0, 0, 0), MajorRadius = 1, MinorRadius = 1 };
            At(circle.ControlPoints[3], -1, 1, 0);
            // These are the same weights as the ellipse's, so the weights do not depend on the
            // radii.
            Assert.Equal(curve.Weights, circle.Weights);
        }

        [Fact]
        public void ChainBecomesNurbsOnlyWithOneSegment() {
            var segment = new LineSegment { Start = P(0, 0, 0), End = P(1, 0, 0) };

            Assert.Null((NurbsCurve)new CurveChain());
            Assert.Null((NurbsCurve)new CurveChain { Segments = new List<CurveBase> { segment, segment } });
            var inner = (CurveChain)segment;
            var curve = (NurbsCurve)new CurveChain { Segments = new List<CurveBase> { inner } };
            // The control point is the segment's End object itself, not a copy.
            Assert.Same(segment.End, curve.ControlPoints[1]);
        }

        [Fact]
        public void ChainBecomesPolylineWhenJoined() {
            var first = new LineSegment { Start = P(0, 0, 0), End = P(1, 0, 0) };
            var second = Line(P(1, 0, 0), P(1, 1, 0), P(2, 1, 0));
            var joined = (Polyline)new CurveChain { Segments = new List<CurveBase> { first, second } };
            Assert.Equal(4, joined.Points.Count);
            At(joined.Points[3], 2, 1, 0);

            // A gap of 0.00001 in y is enough to refuse the join.
            var apart = Line(P(1, 0.00001, 0), P(2, 0, 0));
            Assert.Null((Polyline)new CurveChain { Segments = new List<CurveBase> { first, apart } });
            Assert.Null((Polyline)new CurveChain { Segments = new List<CurveBase> { first, new Ellipse() } });
            Assert.Null((Polyline)new CurveChain());
        }

        [Fact]
        public void NurbsBecomesPolylineOnlyWhenKnotsMatchPoints() {
            var curve = (NurbsCurve)Line(P(0, 0, 0), P(1, 0, 0));
            // The polyline gets the curve's own list, so the two share it.
            Assert.Same(curve.ControlPoints, ((Polyline)curve).Points);

            var segmentCurve = (NurbsCurve)new LineSegment();
            // One extra knot breaks the count match with the points, so the cast gives null.
            segmentCurve.Knots.Add(2.0);
            Assert.Null((Polyline)segmentCurve);
        }

        [Fact]
        public void ClosedPolylineRepeatsItsFirstVertex() {
            Polyline open = new ClosedPolyline(new[] { P(0, 0, 0), P(1, 0, 0), P(1, 1, 0) });
            Assert.Equal(4, open.Points.Count);
            // The first vertex is appended again as the same object.
            Assert.Same(open.Points[0], open.Points[3]);

            Polyline empty = new ClosedPolyline(null);
            Assert.Empty(empty.Points);
        }

        [Fact]
        public void PolylineBecomesChainOfSegments() {
            var chain = (CurveChain)Line(P(0, 0, 0), P(1, 0, 0), P(1, 1, 0));

            Assert.Equal(2, chain.Segments.Count);
            var last = Assert.IsType<LineSegment>(chain.Segments[1]);
            At(last.Start, 1, 0, 0);
            At(last.End, 1, 1, 0);
            // One point has no segments, so the chain is empty rather than null.
            Assert.Empty(((CurveChain)Line(P(0, 0, 0))).Segments);
        }
    }
}
