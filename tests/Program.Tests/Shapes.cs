/*
 * Builds points and vectors from three coordinates and asserts a point's or vector's coordinates,
 * so the transform tests can state expected positions in one line each.
 */
using App.Model;
using Xunit;

namespace Program.Tests {
    static class Shapes {
        public static Point3 P(double x, double y, double z) => new Point3 { X = x, Y = y, Z = z };

        public static Vector3 V(double x, double y, double z) => new Vector3 { X = x, Y = y, Z = z };

        public static void At(Point3 p, double x, double y, double z) {
            // Comparing to 9 decimal places absorbs rounding left by matrix products, so exact
            // values such as 3 match a computed 2.9999999999.
            Assert.Equal(x, p.X, 9);
            Assert.Equal(y, p.Y, 9);
            Assert.Equal(z, p.Z, 9);
        }

        public static void At(Vector3 v, double x, double y, double z) {
            Assert.Equal(x, v.X, 9);
            Assert.Equal(y, v.Y, 9);
            Assert.Equal(z, v.Z, 9);
        }
    }
}
