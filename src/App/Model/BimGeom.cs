/*
 * Converts between the model's curve kinds: line segments, polylines, closed polylines, ellipses,
 * circles, chains of segments, and rational curves stored as parallel lists of control points,
 * weights and knots. Every conversion is an explicit cast except closed polyline to polyline,
 * which is implicit. Several casts return null instead of throwing when the source does not fit.
 * The chain casts call each other recursively, so a chain nested inside a chain is converted
 * through the same rules. Some results share a list with their source instead of copying it, so an
 * edit to one object shows up in the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Data;
using App.Rendering;

namespace App.Model {
    /// <summary>
    /// 制御点、重み、ノットで表す曲線。
    /// </summary>
    public class NurbsCurve : CurveBase, IEntity, IDataObject, IRenderable, IMeasurable {
        /// <summary>
        /// The casts below fill these three lists together, with one weight per control point.
        /// Nothing here checks the list lengths against each other. The cast to Polyline succeeds
        /// only when Knots has exactly as many entries as ControlPoints.
        /// </summary>
        private List<Point3> controlPoints = new List<Point3>();
        public virtual List<Point3> ControlPoints
        {
            get => controlPoints;
            set => controlPoints = value;
        }

        private List<double> weights = new List<double>();
        public virtual List<double> Weights
        {
            get => weights;
            set => weights = value;
        }

        private List<double> knots = new List<double>();
        public virtual List<double> Knots
        {
            get => knots;
            set => knots = value;
        }

        public NurbsCurve() { }

        /// <summary>
        /// 線分の両端を制御点とする曲線へ変換。
        /// </summary>
        public static explicit operator NurbsCurve(LineSegment segment)
            => new NurbsCurve() {
                ControlPoints = new List<Point3>() { segment.Start, segment.End },
                Knots = new List<double>() { 0.0, 1.0 },
                Weights = new List<double>() { 1.0, 1.0 }
            };

        /// <summary>
        /// 折れ線の頂点を制御点とし、累積長さで正規化したノットをもつ曲線へ変換。
        /// </summary>
        public static explicit operator NurbsCurve(Polyline polyline) {
            // The result's ControlPoints is this same Points list, not a copy, so later edits to
            // either object affect both.
            var points = polyline.Points;
            var pointWeights = points.Select(p => 1.0).ToList();
            var pointKnots = new List<double>() { 0.0 };
            var total = 0.0;
            // Knots are cumulative chord lengths. The first vertex gets 0, and each later vertex
            // gets the distance travelled along the polyline up to that vertex.
            for (int i = 1; i < points.Count; i++) {
                var delta = points[i] - points[i - 1];
                total += Math.Sqrt(delta.X * delta.X + delta.Y * delta.Y + delta.Z * delta.Z);
                pointKnots.Add(total);
            }
            // Dividing by the total length maps the knots into 0..1. For vertices (0,0,0),
            // (3,0,0), (3,4,0), the running lengths 0, 3, 8 become 0, 0.375, 1.
            pointKnots = pointKnots.Select(length => length / total).ToList();
            return new NurbsCurve() { ControlPoints = points, Weights = pointWeights, Knots = pointKnots };
        }

        /// <summary>
        /// 楕円を9個の制御点をもつ曲線へ変換。
        /// </summary>
        public static explicit operator NurbsCurve(Ellipse ellipse) {
            var p0 = ellipse.Center;
            var p2 = ellipse.MajorAxis * ellipse.MajorRadius;
            var p1 = ellipse.MinorAxis * ellipse.MinorRadius;
            // cos(π/4) ≈ 0.7071 is the weight put on each corner point so that the curve bends as
            // a quarter arc. The points at the axis ends keep weight 1.
            var cornerWeight = Math.Cos(Math.PI / 4.0);
            // Starts at centre plus the major offset, then passes +minor, −major and −minor, and
            // ends by repeating the start point. Axis-end points alternate with the corners of the
            // parallelogram spanned by ±p2 and ±p1.
            var points = new List<Point3>() { p0 + p2, p0 + p2 + p1, p0 + p1, p0 - p2 + p1, p0 - p2, p0 - p2 - p1, p0 - p1, p0 + p2 - p1, p0 + p2 };
            // Each quarter value 0, 0.25, 0.5, 0.75 and 1 appears twice, giving 10 knots for 9
            // control points. Because the counts differ, casting this result to Polyline gives
            // null.
            var pointKnots = new List<double>() { 0.00, 0.00, 0.25, 0.25, 0.50, 0.50, 0.75, 0.75, 1.00, 1.00 };
            var pointWeights = new List<double>() { 1.0, cornerWeight, 1.0, cornerWeight, 1.0, cornerWeight, 1.0, cornerWeight, 1.0 };
            return new NurbsCurve() { ControlPoints = points, Knots = pointKnots, Weights = pointWeights };
        }

        /// <summary>
        /// Converts the circle to an Ellipse first and then applies the ellipse cast above, so a
        /// circle gets the same nine-point layout.
        /// </summary>
        public static explicit operator NurbsCurve(Circle circle) => (NurbsCurve)(Ellipse)circle;

        /// <summary>
        /// 1個の辺だけを含む複合曲線を変換。それ以外はnull。
        /// </summary>
        public static explicit operator NurbsCurve(CurveChain chain) {
            // An empty chain, or a chain with two or more segments, gives null rather than an
            // error.
            if (chain.Segments.Count != 1) return null;
            var segment = chain.Segments[0];
            // An existing NurbsCurve comes back as the same instance.
            if (segment is NurbsCurve) return segment as NurbsCurve;
            if (segment is LineSegment) return (NurbsCurve)(segment as LineSegment);
            if (segment is Polyline) return (NurbsCurve)(segment as Polyline);
            if (segment is Circle) return (NurbsCurve)(segment as Circle);
            if (segment is Ellipse) return (NurbsCurve)(segment as Ellipse);
            // This branch recurses. A chain holding one single-segment chain unwraps to that inner
            // segment, while an inner chain with any other count gives null.
            if (segment is CurveChain) return (NurbsCurve)(segment as CurveChain);
            return null;
        }
    }

    /// <summary>
    /// 辺の列からなる複合曲線。
    /// </summary>
    public class CurveChain : CurveBase, IEntity, IDataObject, IRenderable, IMeasurable, ICurveSource {
        private List<CurveBase> segments = new List<CurveBase>();
        public virtual List<CurveBase> Segments
        {
            get => segments;
            set => segments = value;
        }
        public CurveChain() { }
        /// <summary>
        /// 1個の辺だけを含む。
        /// </summary>
        public static explicit operator CurveChain(ArcSegment a) => new CurveChain() { Segments = new List<CurveBase>() { a } };

        /// <summary>
        /// 1個の辺だけを含む。
        /// </summary>
        public static explicit operator CurveChain(Circle a) => new CurveChain() { Segments = new List<CurveBase>() { a } };

        /// <summary>
        /// 1個の辺だけを含む。
        /// </summary>
        public static explicit operator CurveChain(Ellipse a) => new CurveChain() { Segments = new List<CurveBase>() { a } };

        /// <summary>
        /// 1個の辺だけを含む。
        /// </summary>
        public static explicit operator CurveChain(LineSegment a) => new CurveChain() { Segments = new List<CurveBase>() { a } };

        /// <summary>
        /// 1個の辺だけを含む。
        /// </summary>
        public static explicit operator CurveChain(NurbsCurve a) => new CurveChain() { Segments = new List<CurveBase>() { a } };

        /// <summary>
        /// 隣り合う頂点を結ぶ線分の列にする。
        /// </summary>
        public static explicit operator CurveChain(Polyline a) {
            // A polyline with n points becomes n−1 line segments, one for each pair of
            // neighbouring points. Fewer than two points gives an empty chain, and casting an
            // empty chain back to Polyline gives null.
            CurveChain b = new CurveChain();
            for (int i = 0; i < a.Points.Count - 1; i++) b.Segments.Add(new LineSegment() { Start = a.Points[i], End = a.Points[i + 1] });
            return b;
        }
    }

    /// <summary>
    /// 頂点の変更できない閉じた折れ線。
    /// </summary>
    public class ClosedPolyline : IPolylineSource, CurveBase, IEntity, IDataObject, IRenderable, IMeasurable, IClosedShape, IExportable {
        /// <summary>
        /// The constructor copies the input into a private list and wraps it read-only, so later
        /// changes to the caller's sequence do not reach Vertices.
        /// </summary>
        private readonly IReadOnlyList<Point3> vertices;
        public virtual IReadOnlyList<Point3> Vertices
        {
            get => vertices;
        }

        public ClosedPolyline(IEnumerable<Point3> points)
            => vertices = new ReadOnlyCollection<Point3>(points == null ? new List<Point3>() : points.ToList());

        /// <summary>
        /// 始点を終点として加えた折れ線にする。
        /// </summary>
        public static implicit operator Polyline(ClosedPolyline a) {
            Polyline b = new Polyline() { Points = a.Vertices.ToList() };
            // Repeating the first vertex closes the loop, so A, B, C becomes A, B, C, A. An empty
            // shape stays empty and never reads index 0. The list comes from ToList, so editing
            // the result leaves Vertices unchanged.
            if (b.Points.Count > 0) b.Points.Add(b.Points[0]);
            return b;
        }
    }

    /// <summary>
    /// 折れ線。
    /// </summary>
    public class Polyline : CurveBase, IEntity, IDataObject, IRenderable, IMeasurable, IPolylineSource {
        private List<Point3> points = new List<Point3>();
        public virtual List<Point3> Points
        {
            get => points;
            set => points = value;
        }

        public Polyline() { }

        public static explicit operator Polyline(LineSegment a) => new Polyline() { Points = new List<Point3>() { a.Start, a.End } };

        /// <summary>
        /// ノットの数が制御点の数と異なる場合はnull。
        /// </summary>
        public static explicit operator Polyline(NurbsCurve a) {
            // Returns null unless there is one knot per control point. That holds for results of
            // the LineSegment and Polyline casts but not for ellipses or circles. Weights and knot
            // values are dropped, and the polyline shares the ControlPoints list.
            if (a.Knots.Count != a.ControlPoints.Count) return null;
            return new Polyline() { Points = a.ControlPoints };
        }

        /// <summary>
        /// 辺をつないだ折れ線へ変換。つながっていない場合や他の曲線を含む場合はnull。
        /// </summary>
        public static explicit operator Polyline(CurveChain a) {
            if (a.Segments.Count == 0) return null;
            List<Polyline> parts = new List<Polyline>();
            foreach (var segment in a.Segments) {
                // Each segment becomes a polyline first, and nested chains recurse through this
                // same cast. A failed conversion, or any segment type not handled here, makes the
                // whole result null.
                if (segment is LineSegment) parts.Add((Polyline)(segment as LineSegment));
                else if (segment is Polyline) parts.Add(segment as Polyline);
                else if (segment is NurbsCurve) {
                    var part = (Polyline)(segment as NurbsCurve);
                    if (part == null) return null;
                    parts.Add(part);
                }
                else if (segment is CurveChain) {
                    var part = (Polyline)(segment as CurveChain);
                    if (part == null) return null;
                    parts.Add(part);
                }
                else return null;
            }

            var result = new Polyline();
            result.Points.AddRange(parts[0].Points);
            for (int i = 1; i < parts.Count; i++) {
                var gap = parts[i].Points[0] - parts[i - 1].Points.Last();
                // Consecutive parts must meet end to start. A squared gap above 1e-12, meaning a
                // distance above 1e-6, counts as a break and returns null.
                if (gap.X * gap.X + gap.Y * gap.Y + gap.Z * gap.Z > 1e-12) return null;
                // Skip(1) drops the shared joint point so it is not repeated: [A,B] followed by
                // [B,C] gives A, B, C. The result owns a new list, so it shares no list with any
                // segment.
                result.Points.AddRange(parts[i].Points.Skip(1));
            }
            return result;
        }
    }
}
