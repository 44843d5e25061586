/*
 * Checks how scene entities, points and vectors come out of a 4x4 matrix transform. Most cases use
 * an affine matrix that scales and then moves, and expected coordinates are worked by hand. Other
 * cases check which results are copies, which objects stay shared, when a length survives, and
 * which kinds map to null.
 */
using System.Collections.Generic;
using App.Geometry;
using App.Model;
using Xunit;
using static Program.Tests.Shapes;

namespace Program.Tests {
    public class TransformTests {
        /// <summary>
        /// Scales by (x, y, z), then moves by (dx, dy, dz).
        /// </summary>
        static Matrix4 Affine(double x, double y, double z, double dx = 0, double dy = 0, double dz = 0) => new Matrix4 {
            Values = new double[,] { { x, 0, 0, dx }, { 0, y, 0, dy }, { 0, 0, z, dz }, { 0, 0, 0, 1 } }
        };

        [Fact]
        public void MeshMovesItsVerticesAndCopiesItsFaces() {
            var mesh = new EditableMesh { Vertices = new List<Point3> { P(1, 2, 3) }, Faces = new List<QuadIndices> { new QuadIndices() } };

            // Scaling by 2 and moving x by 1 takes (1,2,3) to (2,4,6), then to (3,4,6).
            var moved = mesh.TransformGroup(Affine(2, 2, 2, 1, 0, 0));

            At(moved.Vertices[0], 3, 4, 6);
            At(mesh.Vertices[0], 1, 2, 3);
            // The face list is new, but the face objects inside it are the same instances.
            Assert.NotSame(mesh.Faces, moved.Faces);
            Assert.Same(mesh.Faces[0], moved.Faces[0]);
        }

        [Fact]
        public void AssemblyKeepsItsLengthOnlyUnderAUniformScale() {
            var assembly = new Assembly(new SceneItem[] { P(1, 1, 1) }, 7.0);

            // Under a uniform scale of 3 plus a move of 5 in y, the stored length stays 7, while
            // (1,1,1) goes to (3,8,3).
            var uniform = assembly.TransformPolyline(Affine(3, 3, 3, 0, 5, 0));
            Assert.Equal(7.0, uniform.Length);
            At((Point3)uniform.Items[0], 3, 8, 3);

            var stretched = assembly.TransformPolyline(Affine(3, 3, 1));
            // Unequal scale factors leave no single length, so the result is NaN.
            Assert.Equal(double.NaN, stretched.Length);
            At((Point3)stretched.Items[0], 3, 3, 1);

            var skewed = Affine(2, 2, 2);
            // An off-diagonal entry makes a skew even though the diagonal is uniform, and the
            // length again becomes NaN.
            skewed.Values[1, 2] = 0.5;
            Assert.Equal(double.NaN, assembly.TransformPolyline(skewed).Length);
        }

        [Fact]
        public void LayerTransformsEachKindItKnows() {
            var layer = new SceneGroup {
                Children = new List<IEntity> {
                    new EditableMesh { Vertices = new List<Point3> { P(1, 0, 0) } },
                    new NurbsCurve { ControlPoints = new List<Point3> { P(0, 1, 0) }, Weights = new List<double> { 0.5 }, Knots = new List<double> { 0.25 } },
                    new Circle { Center = P(0, 0, 1), MajorRadius = 2, MinorRadius = 2 },
                    new SceneGroup { Children = new List<IEntity> { P(1, 1, 1) } },
                    new Quaternion()
                }
            };

            // This is a pure move of 10 in x, so every child point gains 10 in x.
            var moved = layer.TransformLayer(Affine(1, 1, 1, 10, 0, 0)).Children;

            At(Assert.IsType<EditableMesh>(moved[0]).Vertices[0], 11, 0, 0);
            var curve = Assert.IsType<NurbsCurve>(moved[1]);
            At(curve.ControlPoints[0], 10, 1, 0);
            Assert.Equal(new[] { 0.5 }, curve.Weights);
            Assert.Equal(new[] { 0.25 }, curve.Knots);
            // A circle comes back as an ellipse whose major axis is the unit x direction and whose
            // minor radius is still 2.
            var ellipse = Assert.IsType<Ellipse>(moved[2]);
            At(ellipse.Center, 10, 0, 1);
            At(ellipse.MajorAxis, 1, 0, 0);
            Assert.Equal(2.0, ellipse.MinorRadius);
            // The nested group is transformed as well, so its point goes from (1,1,1) to (11,1,1).
            At((Point3)Assert.IsType<SceneGroup>(moved[3]).Children[0], 11, 1, 1);
            // A quaternion is not a kind the layer transforms, so its slot holds null.
            Assert.Null(moved[4]);
        }

        [Fact]
        public void ApplyToTurnsDirectionsOnlyByTheUpperPart() {
            var matrix = Affine(1, 2, 1, 5, 5, 5);

            // A vertex takes the move: (1,1,1) scaled to (1,2,1), then moved by 5 each way to
            // (6,7,6).
            At((Point3)P(1, 1, 1).ApplyToVertex(matrix), 6, 7, 6);
            // A direction uses only the upper 3x3 part, so it gets the scale but not the move.
            At((Vector3)V(1, 1, 1).ApplyToNode(matrix), 1, 2, 1);
            Assert.Null(new Polyline().ApplyToSegment(matrix));
        }

        [Fact]
        public void TransposeSwapsRowsAndColumns() {
            var values = new double[,] { { 1, 2, 3, 4 }, { 5, 6, 7, 8 }, { 9, 10, 11, 12 } };

            var transposed = values.Transpose();

            Assert.Equal(4, transposed.GetLength(0));
            Assert.Equal(3, transposed.GetLength(1));
            // The 3x4 array becomes 4x3, and transposed[3,1] reads values[1,3], which is 8.
            Assert.Equal(8.0, transposed[3, 1]);
            Assert.Equal(2.0, values[0, 1]);

            var matrix = new Matrix4 { Values = new double[4, 4] };
            matrix.Values[0, 3] = 9;
            // CloneMatrix is expected to return the transpose: the 9 at [0,3] appears at [3,0],
            // and [0,3] is 0.
            Assert.Equal(9.0, matrix.CloneMatrix().Values[3, 0]);
            Assert.Equal(0.0, matrix.CloneMatrix().Values[0, 3]);
        }
    }
}
