/*
 * Defines the model's geometric values: points, vectors, segments, arcs, ellipses, circles,
 * translation offsets and bounds. Each class keeps its data in private fields behind virtual
 * properties, and every operator builds a new instance instead of changing an operand. Points and
 * vectors stay distinct: subtracting two points gives a Vector3, while adding a Vector3 or a
 * Descriptor to a point gives a new Point3. LineSegment and Ellipse start with fresh objects in
 * their reference fields, so a new one holds no null geometry until a setter stores null.
 */
using System;
using App.Rendering;

namespace App.Model {
    /// <summary>
    /// 点。
    /// </summary>
    public class Point3 : SceneItem, IEntity, IDataObject {
        /// <summary>
        /// Coordinates default to zero, so new Point3() is the origin.
        /// </summary>
        private double x;
        private double y;
        private double z;

        public virtual double X
        {
            get => x;
            set => x = value;
        }
        public virtual double Y
        {
            get => y;
            set => y = value;
        }
        public virtual double Z
        {
            get => z;
            set => z = value;
        }

        /// <summary>
        /// The vector from b to a.
        /// </summary>
        public static Vector3 operator -(Point3 a, Point3 b)
            => new Vector3() { X = a.X - b.X, Y = a.Y - b.Y, Z = a.Z - b.Z };

        /// <summary>
        /// Returns a new point; for (1, 2, 3) + (1, 1, 1) that is (2, 3, 4).
        /// </summary>
        public static Point3 operator +(Point3 a, Vector3 b)
            => new Point3() { X = a.X + b.X, Y = a.Y + b.Y, Z = a.Z + b.Z };

        /// <summary>
        /// Moves against the vector: (1, 2, 3) - (1, 1, 1) gives (0, 1, 2).
        /// </summary>
        public static Point3 operator -(Point3 a, Vector3 b)
            => new Point3() { X = a.X - b.X, Y = a.Y - b.Y, Z = a.Z - b.Z };

        public Point3() { }
    }

    /// <summary>
    /// 方向と大きさ。
    /// </summary>
    public class Vector3 : IEntity, IDataObject {
        private double x;
        private double y;
        private double z;

        public virtual double X
        {
            get => x;
            set => x = value;
        }
        public virtual double Y
        {
            get => y;
            set => y = value;
        }
        public virtual double Z
        {
            get => z;
            set => z = value;
        }

        /// <summary>
        /// Scales each component: (1, -2, 0) * 3 gives (3, -6, 0). Only the vector-first form is
        /// declared, so 3 * v does not compile.
        /// </summary>
        public static Vector3 operator *(Vector3 a, double b)
            => new Vector3() { X = a.X * b, Y = a.Y * b, Z = a.Z * b };

        public Vector3() { }
    }

    /// <summary>
    /// 線分。
    /// </summary>
    public class LineSegment : CurveBase, IEntity, IDataObject, IRenderable, IMeasurable {
        /// <summary>
        /// Each end starts as its own origin point, so a new segment is degenerate at (0, 0, 0) and
        /// its two ends are not the same object.
        /// </summary>
        private Point3 start = new Point3();
        private Point3 end = new Point3();

        public virtual Point3 Start
        {
            get => start;
            set => start = value;
        }
        public virtual Point3 End
        {
            get => end;
            set => end = value;
        }
        public LineSegment() { }
    }

    /// <summary>
    /// 円弧。
    /// </summary>
    public class ArcSegment : CurveBase, IEntity, IDataObject, IRenderable, IMeasurable {
        /// <summary>
        /// Holds no fields, so an arc carries no geometry of its own.
        /// </summary>
        public ArcSegment() { }
    }

    /// <summary>
    /// 楕円。The axes are directions, each scaled by its radius.
    /// </summary>
    public class Ellipse : CurveBase, IEntity, IDataObject, IRenderable, IMeasurable {
        private Point3 center = new Point3();
        /// <summary>
        /// The default axes are +X and +Y and both radii start at zero, so a new ellipse has no
        /// extent until its radii are set.
        /// </summary>
        private Vector3 majorAxis = new Vector3() { X = 1.0, Y = 0.0, Z = 0.0 };
        private Vector3 minorAxis = new Vector3() { X = 0.0, Y = 1.0, Z = 0.0 };
        private double majorRadius;
        private double minorRadius;

        public virtual Point3 Center
        {
            get => center;
            set => center = value;
        }
        public virtual Vector3 MajorAxis
        {
            get => majorAxis;
            set => majorAxis = value;
        }
        public virtual Vector3 MinorAxis
        {
            get => minorAxis;
            set => minorAxis = value;
        }
        public virtual double MajorRadius
        {
            get => majorRadius;
            set => majorRadius = value;
        }
        public virtual double MinorRadius
        {
            get => minorRadius;
            set => minorRadius = value;
        }
        public Ellipse() { }
    }

    /// <summary>
    /// 円。An ellipse whose two radii are meant to be equal.
    /// </summary>
    public class Circle : Ellipse {
        /// <summary>
        /// Equal radii are not enforced: MajorRadius and MinorRadius stay independent, as on any
        /// Ellipse.
        /// </summary>
        public Circle() { }
    }

    /// <summary>
    /// 平行移動量。
    /// </summary>
    public class Descriptor : IDataObject {
        private double x;
        private double y;
        private double z;

        public virtual double X
        {
            get => x;
            set => x = value;
        }
        public virtual double Y
        {
            get => y;
            set => y = value;
        }
        public virtual double Z
        {
            get => z;
            set => z = value;
        }

        /// <summary>
        /// Declared on Descriptor so that Point3 + Descriptor resolves; (1, 1, 1) + (10, 20, 30)
        /// gives (11, 21, 31).
        /// </summary>
        public static Point3 operator +(Point3 a, Descriptor b)
            => new Point3() { X = a.X + b.X, Y = a.Y + b.Y, Z = a.Z + b.Z };

        public Descriptor() { }
    }

    /// <summary>
    /// 枠。A corner and three edges from it.
    /// </summary>
    public class Bounds : IDataObject {
        /// <summary>
        /// The four references are fixed at construction, though the Point3 and Vector3 objects
        /// they hold can still be changed through their setters.
        /// </summary>
        private readonly Point3 corner;
        private readonly Vector3 firstEdge;
        private readonly Vector3 secondEdge;
        private readonly Vector3 thirdEdge;

        public virtual Point3 Corner
        {
            get => corner;
        }
        public virtual Vector3 FirstEdge
        {
            get => firstEdge;
        }
        public virtual Vector3 SecondEdge
        {
            get => secondEdge;
        }
        public virtual Vector3 ThirdEdge
        {
            get => thirdEdge;
        }
        /// <summary>
        /// Stores the arguments as given with no null checks, so the bounds share the caller's
        /// point and vectors.
        /// </summary>
        public Bounds(Point3 corner, Vector3 firstEdge, Vector3 secondEdge, Vector3 thirdEdge) {
            this.corner = corner;
            this.firstEdge = firstEdge;
            this.secondEdge = secondEdge;
            this.thirdEdge = thirdEdge;
        }

        /// <summary>
        /// The corner at the origin, with the edges along +X, +Y and +Z.
        /// </summary>
        public Bounds()
            : this(new Point3(), new Vector3() { X = 1.0 }, new Vector3() { Y = 1.0 }, new Vector3() { Z = 1.0 }) { }
    }
}
