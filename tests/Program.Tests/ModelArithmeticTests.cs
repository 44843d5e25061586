/*
 * Checks the box, quaternion and 4×4 matrix operators on small hand-worked values. Any null box or
 * vector operand makes the box result null.
 */
using System;
using App.Model;
using Xunit;
using static Program.Tests.Shapes;

namespace Program.Tests {
    public class ModelArithmeticTests {
        static BoundingBox Box(Point3 min, Point3 max) => new BoundingBox { Min = min, Max = max };

        [Fact]
        public void BoxesUniteAndMove() {
            // On each axis the union keeps the lower min and the higher max: x gives -1 and 1, y
            // gives 0 and 4, z gives -1 and 2.
            var union = Box(P(0, 2, -1), P(1, 3, 0)) + Box(P(-1, 0, 0), P(0.5, 4, 2));
            At(union.Min, -1, 0, -1);
            At(union.Max, 1, 4, 2);

            var moved = Box(P(0, 0, 0), P(1, 2, 3)) + V(10, 0, -1);
            At(moved.Min, 10, 0, -1);
            At(moved.Max, 11, 2, 2);

            Assert.Null(Box(P(0, 0, 0), P(1, 1, 1)) + (BoundingBox)null);
            Assert.Null((BoundingBox)null + V(1, 0, 0));
            Assert.Null(Box(P(0, 0, 0), P(1, 1, 1)) + (Vector3)null);
        }

        [Fact]
        public void QuaternionProductIsHamiltonsAndMinusIsTheConjugate() {
            var i = new Quaternion { X = 1 };
            var j = new Quaternion { Y = 1 };

            var ij = i * j;
            // i·j is k but j·i is -k, so the product does not commute; the tuples read X, Y, Z, W.
            var ji = j * i;
            Assert.Equal((0.0, 0.0, 1.0, 0.0), (ij.X, ij.Y, ij.Z, ij.W));
            Assert.Equal((0.0, 0.0, -1.0, 0.0), (ji.X, ji.Y, ji.Z, ji.W));

            // Unary minus negates X, Y and Z but keeps W, which gives the conjugate.
            var conjugate = -new Quaternion { X = 1, Y = 2, Z = 3, W = 4 };
            Assert.Equal((-1.0, -2.0, -3.0, 4.0), (conjugate.X, conjugate.Y, conjugate.Z, conjugate.W));
        }

        static Matrix4 M(int start) {
            var values = new double[4, 4];
            // Fills row by row from start, so M(1) holds 1 to 16 and M(17) holds 17 to 32.
            for (int n = 0; n < 16; n++) values[n / 4, n % 4] = start + n;
            return new Matrix4 { Values = values };
        }

        [Fact]
        public void MatrixArithmetic() {
            var a = M(1);
            var b = M(17);

            Assert.Equal(18.0, (a + b).Values[0, 0]);
            Assert.Equal(48.0, (a + b).Values[3, 3]);
            // Row by column: [0,1] is 1*18 + 2*22 + 3*26 + 4*30.
            Assert.Equal(260.0, (a * b).Values[0, 1]);
            Assert.NotEqual((a * b).Values[0, 1], (b * a).Values[0, 1]);
            Assert.Equal(M(1).Values, (Matrix4.Identity * a).Values);
            // A scalar applies to every entry, so M(1) + 2 equals M(3). Division by zero gives
            // infinity (10 / 0 at [2, 1]) rather than throwing.
            Assert.Equal(M(3).Values, (a + 2.0).Values);
            Assert.Equal(14.0, (a * 2.0).Values[1, 2]);
            Assert.Equal(3.5, (a / 2.0).Values[1, 2]);
            Assert.Equal(double.PositiveInfinity, (a / 0.0).Values[2, 1]);
            Assert.Equal(new double[4, 4], (Matrix4.Zero * a).Values);
            Assert.Equal(new double[4, 4] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } }, Matrix4.Identity.Values);
        }
    }
}
