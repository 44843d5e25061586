/*
 * Checks the offset methods on shapes, frames, parts and containers. Most cases use the shared
 * Shift of (10, 20, 30). Each test confirms that positions move by it while sizes, radii,
 * directions and flags keep their values. Kinds with no offset leave null in their slot.
 */
using System.Collections.Generic;
using App.Geometry;
using App.Model;
using App.Drawing;
using Xunit;
using static Program.Tests.Shapes;

namespace Program.Tests {
    public class OffsetTests {
        /// <summary>
        /// Each axis gets a different value, so a swapped or dropped component shows in the result.
        /// </summary>
        static readonly Descriptor Shift = new Descriptor { X = 10, Y = 20, Z = 30 };

        static LineSegment Segment() => new LineSegment { Start = P(0, 0, 0), End = P(1, 0, 0) };

        [Fact]
        public void LayerShiftsEveryKindOfChild() {
            // Holds one child of each kind below, including a nested layer and a Quaternion, so
            // each branch of the layer offset is reached.
            var layer = new SceneGroup {
                Children = new List<IEntity> {
                    new Polyline { Points = new List<Point3> { P(1, 1, 1) } },
                    new EditableMesh { Vertices = new List<Point3> { P(2, 2, 2) } },
                    Segment(),
                    new SceneGroup { Children = new List<IEntity> { new Sphere { Center = P(3, 3, 3), Radius = 4 } } },
                    new Quaternion()
                }
            };

            var shifted = layer.OffsetLayer(new Descriptor { X = 10 }).Children;

            At(Assert.IsType<Polyline>(shifted[0]).Points[0], 11, 1, 1);
            At(Assert.IsType<EditableMesh>(shifted[1]).Vertices[0], 12, 2, 2);
            At(Assert.IsType<LineSegment>(shifted[2]).End, 11, 0, 0);
            var sphere = Assert.IsType<Sphere>(Assert.IsType<SceneGroup>(shifted[3]).Children[0]);
            At(sphere.Center, 13, 3, 3);
            Assert.Equal(4.0, sphere.Radius);
            // The Quaternion's slot holds null rather than being removed, so the indices match the
            // input.
            Assert.Null(shifted[4]);
        }

        [Fact]
        public void CurvesShiftThroughTheirOwnKind() {
            var stroke = new CurveChain { Segments = new List<CurveBase> { Segment(), Segment() } }.OffsetStroke(Shift);
            At(Assert.IsType<LineSegment>(stroke.Segments[1]).Start, 10, 20, 30);

            var pen = new Extrusion { Profile = Segment(), Direction = V(0, 1, 0), IsCapped = false }.OffsetPen(Shift);
            At(Assert.IsType<LineSegment>(pen.Profile).End, 11, 20, 30);
            // Direction is a vector, so it stays (0, 1, 0); only the profile's points move.
            At(pen.Direction, 0, 1, 0);
            Assert.False(pen.IsCapped);

            var figure = new Circle { Center = P(1, 0, 0), MajorRadius = 2, MinorRadius = 2 }.OffsetFigure(Shift);
            // IsType is exact, so the shifted Circle comes back as a plain Ellipse, with its
            // centre (1, 0, 0) moved to (11, 20, 30).
            var ellipse = Assert.IsType<Ellipse>(figure);
            At(ellipse.Center, 11, 20, 30);
            At(ellipse.MinorAxis, 0, 1, 0);
            Assert.Equal(2.0, ellipse.MajorRadius);

            var shape = ((NurbsCurve)Segment()).OffsetShape(Shift);
            At(shape.ControlPoints[1], 11, 20, 30);
        }

        [Fact]
        public void FramesMoveOnlyTheirCorner() {
            var bounds = new Bounds().OffsetBounds(Shift);
            At(bounds.Corner, 10, 20, 30);
            // The edges are directions and keep their default unit lengths; only the corner moves.
            At(bounds.FirstEdge, 1, 0, 0);
            At(bounds.ThirdEdge, 0, 0, 1);

            var box = new Box { Width = 1, Height = 2, Depth = 3 }.OffsetFrame(Shift);
            At(box.Frame.Corner, 10, 20, 30);
            Assert.Equal((1.0, 2.0, 3.0), (box.Width, box.Height, box.Depth));

            var marker = new Marker { Position = P(1, 1, 1), cUB = 5, cUb = 6 }.OffsetMarker(Shift);
            // Position (1, 1, 1) plus the shift is (11, 21, 31), and both sizes pass through
            // unchanged.
            At(marker.Position, 11, 21, 31);
            Assert.Equal((5.0, 6.0), (marker.cUB, marker.cUb));
        }

        [Fact]
        public void CloneTranslationAddsNothing() {
            var clone = new Descriptor { X = 1, Y = 2, Z = 3 }.CloneTranslation(Shift);

            // The clone keeps its own (1, 2, 3) and ignores the shift passed in.
            Assert.Equal((1.0, 2.0, 3.0), (clone.X, clone.Y, clone.Z));
        }

        [Fact]
        public void PartsShiftThroughShiftPointAndShiftSegment() {
            var ruler = new Ruler { Item = P(0, 0, 1), cAQ = 7, cAq = 8 }.OffsetRuler(Shift);
            // The ruler's point (0, 0, 1) moves to (10, 20, 31).
            At((Point3)ruler.Item, 10, 20, 31);
            Assert.Equal((7.0, 8.0), (ruler.cAQ, ruler.cAq));

            var panel = new Panel { Items = new List<SceneItem> { P(1, 0, 0), new Extrusion { Profile = Segment() } } }.OffsetPanel(Shift);
            At((Point3)panel.Items[0], 11, 20, 30);
            At(((LineSegment)((Extrusion)panel.Items[1]).Profile).Start, 10, 20, 30);

            var group = new Group(Segment(), new List<CurveBase> { new Polyline { Points = new List<Point3> { P(0, 1, 0) } } }).OffsetGroup(Shift);
            At(((LineSegment)group.Curve).End, 11, 20, 30);
            At(((Polyline)group.Curves[0]).Points[0], 10, 21, 30);

            var brush = new Brush { Curves = new List<CurveBase> { new Ellipse(), new ArcSegment() } }.OffsetBrush(Shift);
            At(((Ellipse)brush.Curves[0]).Center, 10, 20, 30);
            // An ArcSegment has no offset, so its slot becomes null, as with the layer's
            // Quaternion.
            Assert.Null(brush.Curves[1]);
        }
    }
}
