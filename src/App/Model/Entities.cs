/*
 * Defines plain data objects for the model: mesh index records and meshes, bounding boxes, scene
 * grouping and state flags, rotation and transform math, and parametric solids. Most types are
 * mutable, with each field behind a virtual property and a parameterless constructor.
 * ReadOnlyMesh, Connection and Assembly instead receive their contents in the constructor and
 * expose only getters. Every operator on BoundingBox, Quaternion and Matrix4 builds a new instance
 * and leaves its operands unchanged. In Cylinder, Box, Cone, Sphere and Torus, the size values
 * carry the Parameter attribute, while positions and axes do not.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Attributes;
using App.Data;
using App.Geometry;

namespace App.Model {
    public class SamplingRange : IDataObject {
        private double minimum;
        private double maximum;
        private double step;
        /// <summary>
        /// Samples starts as an empty array rather than null. Nothing here derives it from Minimum,
        /// Maximum and Step, so keeping the four values consistent is up to whoever sets them.
        /// </summary>
        private double[] samples = new double[0];

        public virtual double Minimum
        {
            get => minimum;
            set => minimum = value;
        }
        public virtual double Maximum
        {
            get => maximum;
            set => maximum = value;
        }
        public virtual double Step
        {
            get => step;
            set => step = value;
        }
        public virtual double[] Samples
        {
            get => samples;
            set => samples = value;
        }
        public SamplingRange() { }
    }

    public class EdgeIndices : IEntity, IDataObject {
        /// <summary>
        /// Both indices start at -1, which is outside any list index, until they are assigned.
        /// </summary>
        private int start = -1;
        private int end = -1;

        public virtual int Start
        {
            get => start;
            set => start = value;
        }
        public virtual int End
        {
            get => end;
            set => end = value;
        }
        public EdgeIndices() { }
    }

    public class QuadIndices : IEntity, IDataObject {
        private int first;
        private int second;
        private int third;
        /// <summary>
        /// Only Fourth defaults to -1; the first three default to 0. A face whose fourth index is
        /// never set therefore carries -1 in that slot.
        /// </summary>
        private int fourth = -1;

        public virtual int First
        {
            get => first;
            set => first = value;
        }
        public virtual int Second
        {
            get => second;
            set => second = value;
        }
        public virtual int Third
        {
            get => third;
            set => third = value;
        }
        public virtual int Fourth
        {
            get => fourth;
            set => fourth = value;
        }
        public QuadIndices() { }
    }

    public class EditableMesh : IEntity, IDataObject {
        private List<Point3> vertices = new List<Point3>();
        /// <summary>
        /// Nothing here checks that the indices in Faces fall within the Vertices list.
        /// </summary>
        private List<QuadIndices> faces = new List<QuadIndices>();

        public virtual List<Point3> Vertices
        {
            get => vertices;
            set => vertices = value;
        }
        public virtual List<QuadIndices> Faces
        {
            get => faces;
            set => faces = value;
        }
        public EditableMesh() { }
    }

    public class ReadOnlyMesh : IEntity, IDataObject, IExportable {
        private readonly IReadOnlyList<Point3> vertices;
        private readonly IReadOnlyList<QuadIndices> faces;
        private readonly IReadOnlyList<EdgeIndices> edges;

        public virtual IReadOnlyList<Point3> Vertices
        {
            get => vertices;
        }
        public virtual IReadOnlyList<QuadIndices> Faces
        {
            get => faces;
        }
        public virtual IReadOnlyList<EdgeIndices> Edges
        {
            get => edges;
        }
        /// <summary>
        /// The lists are stored as given, not copied. The caller still holds writable List
        /// references, so changes made through them show through these read-only properties. Null
        /// arguments are stored as null.
        /// </summary>
        public ReadOnlyMesh(List<Point3> vertices, List<QuadIndices> faces, List<EdgeIndices> edges) {
            this.vertices = vertices;
            this.faces = faces;
            this.edges = edges;
        }
    }

    public class BoundingBox : IEntity, IDataObject {
        private Point3 min = new Point3();
        private Point3 max = new Point3();

        public virtual Point3 Min
        {
            get => min;
            set => min = value;
        }
        public virtual Point3 Max
        {
            get => max;
            set => max = value;
        }

        /// <summary>
        /// 両方を囲む箱。
        /// </summary>
        public static BoundingBox operator +(BoundingBox a, BoundingBox b) {
            // If either box is null the result is null. Otherwise each axis takes the smaller
            // minimum and the larger maximum. For example, (0,0,0)-(1,1,1) plus (-1,2,0)-(0,3,5)
            // gives (-1,0,0)-(1,3,5).
            if (a == null || b == null) return null;
            return new BoundingBox() {
                Min = new Point3() { X = Math.Min(a.Min.X, b.Min.X), Y = Math.Min(a.Min.Y, b.Min.Y), Z = Math.Min(a.Min.Z, b.Min.Z) },
                Max = new Point3() { X = Math.Max(a.Max.X, b.Max.X), Y = Math.Max(a.Max.Y, b.Max.Y), Z = Math.Max(a.Max.Z, b.Max.Z) }
            };
        }

        /// <summary>
        /// 平行移動した箱。
        /// </summary>
        public static BoundingBox operator +(BoundingBox a, Vector3 b) {
            // `is null` checks the reference directly. Both corners move by the same vector, so
            // the box keeps its size and only shifts position.
            if (a == null || b is null) return null;
            return new BoundingBox() { Min = a.Min + b, Max = a.Max + b };
        }
        public BoundingBox() { }
    }

    public class SceneGroup : IEntity, IDataObject {
        private List<IEntity> children = new List<IEntity>();

        public virtual List<IEntity> Children
        {
            get => children;
            set => children = value;
        }
        public SceneGroup() { }
    }

    public class ItemState : IDataObject {
        /// <summary>
        /// All four flags default to true, so a new state is visible, selected, locked and
        /// highlighted until a flag is cleared.
        /// </summary>
        private bool isVisible = true;
        private bool isSelected = true;
        private bool isLocked = true;
        private bool isHighlighted = true;

        public virtual bool IsVisible
        {
            get => isVisible;
            set => isVisible = value;
        }
        public virtual bool IsSelected
        {
            get => isSelected;
            set => isSelected = value;
        }
        public virtual bool IsLocked
        {
            get => isLocked;
            set => isLocked = value;
        }
        public virtual bool IsHighlighted
        {
            get => isHighlighted;
            set => isHighlighted = value;
        }
        public ItemState() { }
    }

    public class Quaternion : IEntity, IDataObject {
        private double x;
        private double y;
        private double z;
        private double w;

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
        public virtual double W
        {
            get => w;
            set => w = value;
        }

        /// <summary>
        /// Quaternion product with W as the scalar part. The order of operands matters. With x=1 in
        /// a and y=1 in b, the result has z=1. With the operands swapped, the result has z=−1.
        /// Chaining products therefore has to keep the intended order.
        /// </summary>
        public static Quaternion operator *(Quaternion a, Quaternion b)
            => new Quaternion() {
                X = a.W * b.X + a.X * b.W + a.Y * b.Z - a.Z * b.Y,
                Y = a.W * b.Y - a.X * b.Z + a.Y * b.W + a.Z * b.X,
                Z = a.W * b.Z + a.X * b.Y - a.Y * b.X + a.Z * b.W,
                W = a.W * b.W - a.X * b.X - a.Y * b.Y - a.Z * b.Z
            };

        /// <summary>
        /// Negates only X, Y and Z and keeps W, so (1,2,3,4) becomes (-1,-2,-3,4). This is the
        /// conjugate rather than a full negation, and for a unit quaternion it is also the inverse.
        /// </summary>
        public static Quaternion operator -(Quaternion a)
            => new Quaternion() { X = -a.X, Y = -a.Y, Z = -a.Z, W = a.W };

        public Quaternion() { }
    }

    public class Connection : IEntity, IDataObject, IExportable {
        private readonly CurveBase first;
        private readonly CurveBase second;

        public virtual CurveBase First
        {
            get => first;
        }
        public virtual CurveBase Second
        {
            get => second;
        }
        /// <summary>
        /// Holds the two curve references as given, with no null checks, and they cannot be
        /// replaced later.
        /// </summary>
        public Connection(CurveBase first, CurveBase second) {
            this.first = first;
            this.second = second;
        }
    }

    public class Matrix4 : IEntity, IDataObject {
        /// <summary>
        /// Each operator reads indices 0 to 3 in both dimensions, so any array assigned to Values
        /// must be at least 4 by 4.
        /// </summary>
        private double[,] values = new double[4, 4];

        public virtual double[,] Values
        {
            get => values;
            set => values = value;
        }

        public static Matrix4 operator +(Matrix4 a, Matrix4 b) {
            var left = a.Values;
            var right = b.Values;
            var result = new double[4, 4];
            for (int row = 0; row < 4; row++) {
                for (int col = 0; col < 4; col++) {
                    result[row, col] = left[row, col] + right[row, col];
                }
            }
            return new Matrix4() { Values = result };
        }

        /// <summary>
        /// The scalar is added to every entry, not only the diagonal: Identity + 1 has 2 on the
        /// diagonal and 1 everywhere else.
        /// </summary>
        public static Matrix4 operator +(Matrix4 a, double b) {
            var source = a.Values;
            var result = new double[4, 4];
            for (int row = 0; row < 4; row++) {
                for (int col = 0; col < 4; col++) {
                    result[row, col] = source[row, col] + b;
                }
            }
            return new Matrix4() { Values = result };
        }

        public static Matrix4 operator *(Matrix4 a, Matrix4 b) {
            var left = a.Values;
            var right = b.Values;
            var result = new double[4, 4];
            for (int row = 0; row < 4; row++) {
                for (int col = 0; col < 4; col++) {
                    for (int k = 0; k < 4; k++) {
                        // Row-by-column product. The new array starts at zero, which lets `+=`
                        // accumulate each sum. Swapping the two operands generally gives a
                        // different matrix.
                        result[row, col] += left[row, k] * right[k, col];
                    }
                }
            }
            return new Matrix4() { Values = result };
        }

        public static Matrix4 operator *(Matrix4 a, double b) {
            var source = a.Values;
            var result = new double[4, 4];
            for (int row = 0; row < 4; row++) {
                for (int col = 0; col < 4; col++) {
                    result[row, col] = source[row, col] * b;
                }
            }
            return new Matrix4() { Values = result };
        }

        public static Matrix4 operator /(Matrix4 a, double b) {
            var source = a.Values;
            var result = new double[4, 4];
            for (int row = 0; row < 4; row++) {
                for (int col = 0; col < 4; col++) {
                    // Division by zero raises no error; the entries become infinity or NaN under
                    // floating-point rules.
                    result[row, col] = source[row, col] / b;
                }
            }
            return new Matrix4() { Values = result };
        }

        public Matrix4() { }

        /// <summary>
        /// These shared instances are readonly fields, but their arrays can still be written
        /// through Values. Writing into Zero or Identity would change them for every user.
        /// </summary>
        public static readonly Matrix4 Zero = new Matrix4() { Values = new double[4, 4] };
        public static readonly Matrix4 Identity = new Matrix4() {
            Values = new double[,] {
                { 1.0, 0.0, 0.0, 0.0 },
                { 0.0, 1.0, 0.0, 0.0 },
                { 0.0, 0.0, 1.0, 0.0 },
                { 0.0, 0.0, 0.0, 1.0 }
            }
        };
    }

    public class Assembly : ParametricBase, IEntity, IDataObject, IExportable {
        private readonly ReadOnlyCollection<SceneItem> items;
        private readonly double length = double.NaN;

        public virtual ReadOnlyCollection<SceneItem> Items
        {
            get => items;
        }
        [Derived]
        public virtual double Length
        {
            get => length;
        }
        public Assembly(IEnumerable<SceneItem> items, double length) {
            // The items are copied into a new list, so later changes to the source sequence are
            // not seen. A null sequence makes ToList throw ArgumentNullException.
            this.items = new ReadOnlyCollection<SceneItem>(items.ToList());
            // The constructor always replaces the NaN default, so Length is exactly whatever the
            // caller passed.
            this.length = length;
        }
    }

    /// <summary>
    /// 円柱
    /// </summary>
    public class Cylinder : ParametricBase, IEntity, IDataObject {
        private Point3 origin = new Point3();
        /// <summary>
        /// The axis defaults to the unit +Z vector, and the origin to a fresh Point3. Radius and
        /// Height start at 0 until set.
        /// </summary>
        private Vector3 axis = new Vector3() { X = 0.0, Y = 0.0, Z = 1.0 };
        private double radius;
        private double height;

        public virtual Point3 Origin
        {
            get => origin;
            set => origin = value;
        }
        public virtual Vector3 Axis
        {
            get => axis;
            set => axis = value;
        }
        [Parameter]
        public virtual double Radius
        {
            get => radius;
            set => radius = value;
        }
        [Parameter]
        public virtual double Height
        {
            get => height;
            set => height = value;
        }
        public Cylinder() { }
    }

    /// <summary>
    /// 直方体
    /// </summary>
    public class Box : ParametricBase, IEntity, IDataObject {
        private Bounds frame = new Bounds();
        private double width;
        private double height;
        private double depth;

        /// <summary>
        /// Frame is stored separately from Width, Height and Depth, and nothing here keeps them in
        /// step.
        /// </summary>
        public virtual Bounds Frame
        {
            get => frame;
            set => frame = value;
        }
        [Parameter]
        public virtual double Width
        {
            get => width;
            set => width = value;
        }
        [Parameter]
        public virtual double Height
        {
            get => height;
            set => height = value;
        }
        [Parameter]
        public virtual double Depth
        {
            get => depth;
            set => depth = value;
        }
        public Box() { }
    }

    /// <summary>
    /// 円錐
    /// </summary>
    public class Cone : ParametricBase, IEntity, IDataObject {
        private Point3 origin = new Point3();
        private Vector3 axis = new Vector3() { X = 0.0, Y = 0.0, Z = 1.0 };
        private double baseRadius;
        private double height;

        public virtual Point3 Origin
        {
            get => origin;
            set => origin = value;
        }
        public virtual Vector3 Axis
        {
            get => axis;
            set => axis = value;
        }
        [Parameter]
        public virtual double BaseRadius
        {
            get => baseRadius;
            set => baseRadius = value;
        }
        [Parameter]
        public virtual double Height
        {
            get => height;
            set => height = value;
        }
        public Cone() { }
    }

    /// <summary>
    /// 球
    /// </summary>
    public class Sphere : ParametricBase, IEntity, IDataObject {
        private Point3 center = new Point3();
        private double radius;

        public virtual Point3 Center
        {
            get => center;
            set => center = value;
        }
        [Parameter]
        public virtual double Radius
        {
            get => radius;
            set => radius = value;
        }
        public Sphere() { }
    }

    /// <summary>
    /// 円環体
    /// </summary>
    public class Torus : ParametricBase, IEntity, IDataObject {
        private Point3 center = new Point3();
        /// <summary>
        /// Like Cylinder and Cone, the torus defaults its axis to +Z. Both radii start at 0, and
        /// nothing checks how they relate to each other.
        /// </summary>
        private Vector3 axis = new Vector3() { X = 0.0, Y = 0.0, Z = 1.0 };
        private double majorRadius;
        private double minorRadius;

        public virtual Point3 Center
        {
            get => center;
            set => center = value;
        }
        public virtual Vector3 Axis
        {
            get => axis;
            set => axis = value;
        }
        [Parameter]
        public virtual double MajorRadius
        {
            get => majorRadius;
            set => majorRadius = value;
        }
        [Parameter]
        public virtual double MinorRadius
        {
            get => minorRadius;
            set => minorRadius = value;
        }
        public Torus() { }
    }

    /// <summary>
    /// 断面曲線を方向ベクトルに沿って押し出した立体
    /// </summary>
    public class Extrusion : SceneItem, IEntity, IDataObject {
        /// <summary>
        /// A new extrusion starts with its own fresh LineSegment profile, is pushed along +Z and is
        /// capped. Profile accepts any CurveBase, and nothing here checks that it is closed before
        /// it is capped.
        /// </summary>
        private CurveBase profile = new LineSegment();
        private Vector3 direction = new Vector3() { X = 0.0, Y = 0.0, Z = 1.0 };
        private bool isCapped = true;

        public virtual CurveBase Profile
        {
            get => profile;
            set => profile = value;
        }
        [Parameter]
        public virtual Vector3 Direction
        {
            get => direction;
            set => direction = value;
        }
        public virtual bool IsCapped
        {
            get => isCapped;
            set => isCapped = value;
        }
        public Extrusion() { }
    }
}
