namespace App.Geometry;

using System.Linq;
using App.Model;

/// <summary>
/// The overloads that ApplyTo* and Shift* reach at run time, one for each kind that has a public
/// method; any other kind falls to the IEntity overloads in ShapeTransforms.TransformOffset.cs.
/// </summary>
public static partial class ShapeTransforms {
  /// <summary>
  /// A point takes the whole matrix, p' = M (x, y, z, 1), so the last column moves it.
  /// </summary>
  static Point3 Transform(
    this Point3 point
    , Matrix4 matrix
  ) {
    var m = matrix.Values;

    return new Point3 {
      X = m[ 0 , 0 ] * point.X + m[ 0 , 1 ] * point.Y + m[ 0 , 2 ] * point.Z + m[ 0 , 3 ]
      , Y = m[ 1 , 0 ] * point.X + m[ 1 , 1 ] * point.Y + m[ 1 , 2 ] * point.Z + m[ 1 , 3 ]
      , Z = m[ 2 , 0 ] * point.X + m[ 2 , 1 ] * point.Y + m[ 2 , 2 ] * point.Z + m[ 2 , 3 ]
    };
  }

  /// <summary>
  /// A direction takes the upper 3×3 only, so a translation leaves it as it is.
  /// </summary>
  static Vector3 Transform(
    this Vector3 vector
    , Matrix4 matrix
  ) {
    var m = matrix.Values;

    return new Vector3 {
      X = m[ 0 , 0 ] * vector.X + m[ 0 , 1 ] * vector.Y + m[ 0 , 2 ] * vector.Z
      , Y = m[ 1 , 0 ] * vector.X + m[ 1 , 1 ] * vector.Y + m[ 1 , 2 ] * vector.Z
      , Z = m[ 2 , 0 ] * vector.X + m[ 2 , 1 ] * vector.Y + m[ 2 , 2 ] * vector.Z
    };
  }

  static NurbsCurve Transform(
    this NurbsCurve curve
    , Matrix4 matrix
  ) => new NurbsCurve {
    ControlPoints = curve.ControlPoints.Select(
                      point => point
                               .Transform(matrix)
                    )
                    .ToList()
    , Weights = curve.Weights.ToList()
    , Knots = curve.Knots.ToList()
  };

  /// <summary>
  /// A Circle comes here too: under a matrix it becomes an Ellipse.
  /// </summary>
  static Ellipse Transform(
    this Ellipse ellipse
    , Matrix4 matrix
  ) => new Ellipse {
    Center = ellipse.Center.Transform(matrix)
    , MajorAxis = ellipse.MajorAxis.Transform(matrix)
    , MinorAxis = ellipse.MinorAxis.Transform(matrix)
    , MajorRadius = ellipse.MajorRadius
    , MinorRadius = ellipse.MinorRadius
  };

  static EditableMesh Transform(
    this EditableMesh mesh
    , Matrix4 matrix
  ) => mesh.TransformGroup(matrix);

  static Assembly Transform(
    this Assembly assembly
    , Matrix4 matrix
  ) => assembly.TransformPolyline(matrix);

  static SceneGroup Transform(
    this SceneGroup layer
    , Matrix4 matrix
  ) => layer.TransformLayer(matrix);

  static Point3 Shift(
    this Point3 point
    , Descriptor offset
  ) => point.AddOffset(offset);

  static LineSegment Shift(
    this LineSegment segment
    , Descriptor offset
  ) => segment.OffsetRegion(offset);

  static Ellipse Shift(
    this Ellipse ellipse
    , Descriptor offset
  ) => ellipse.OffsetMark(offset);

  static NurbsCurve Shift(
    this NurbsCurve curve
    , Descriptor offset
  ) => curve.OffsetShape(offset);

  static CurveChain Shift(
    this CurveChain chain
    , Descriptor offset
  ) => chain.OffsetStroke(offset);

  static Polyline Shift(
    this Polyline polyline
    , Descriptor offset
  ) => polyline.OffsetFill(offset);

  static Extrusion Shift(
    this Extrusion extrusion
    , Descriptor offset
  ) => extrusion.OffsetPen(offset);

  static EditableMesh Shift(
    this EditableMesh mesh
    , Descriptor offset
  ) => mesh.OffsetShapeGroup(offset);

  static SceneGroup Shift(
    this SceneGroup layer
    , Descriptor offset
  ) => layer.OffsetLayer(offset);

  static Sphere Shift(
    this Sphere sphere
    , Descriptor offset
  ) => sphere.OffsetLabel(offset);

  static Box Shift(
    this Box box
    , Descriptor offset
  ) => box.OffsetFrame(offset);

  /// <summary>
  /// A new translation matrix: the identity with the offset in its last column. Matrix4.Identity
  /// is shared, so it is never written into.
  /// </summary>
  static Matrix4 ToTranslationMatrix(
    this Descriptor offset
  ) => new Matrix4 {
    Values = new[ , ] {
      { 1.0 , 0.0 , 0.0 , offset.X }
      , { 0.0 , 1.0 , 0.0 , offset.Y }
      , { 0.0 , 0.0 , 1.0 , offset.Z }
      , { 0.0 , 0.0 , 0.0 , 1.0 }
    }
  };
}
