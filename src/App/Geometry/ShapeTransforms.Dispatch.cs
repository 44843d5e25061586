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
  static Point3 xd2d68041b53daa75(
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
  static Vector3 xd2d68041b53daa75(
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

  static NurbsCurve xd2d68041b53daa75(
    this NurbsCurve curve
    , Matrix4 matrix
  ) => new NurbsCurve {
    ControlPoints = curve.ControlPoints.Select(
                      point => point
                               .xd2d68041b53daa75(matrix)
                    )
                    .ToList()
    , Weights = curve.Weights.ToList()
    , Knots = curve.Knots.ToList()
  };

  /// <summary>
  /// A Circle comes here too: under a matrix it becomes an Ellipse.
  /// </summary>
  static Ellipse xd2d68041b53daa75(
    this Ellipse ellipse
    , Matrix4 matrix
  ) => new Ellipse {
    Center = ellipse.Center.xd2d68041b53daa75(matrix)
    , MajorAxis = ellipse.MajorAxis.xd2d68041b53daa75(matrix)
    , MinorAxis = ellipse.MinorAxis.xd2d68041b53daa75(matrix)
    , MajorRadius = ellipse.MajorRadius
    , MinorRadius = ellipse.MinorRadius
  };

  static EditableMesh xd2d68041b53daa75(
    this EditableMesh mesh
    , Matrix4 matrix
  ) => mesh.TransformGroup(matrix);

  static Assembly xd2d68041b53daa75(
    this Assembly assembly
    , Matrix4 matrix
  ) => assembly.TransformPolyline(matrix);

  static SceneGroup xd2d68041b53daa75(
    this SceneGroup layer
    , Matrix4 matrix
  ) => layer.TransformLayer(matrix);

  static Point3 x8fe147696fbf47f3(
    this Point3 point
    , Descriptor offset
  ) => point.AddOffset(offset);

  static LineSegment x8fe147696fbf47f3(
    this LineSegment region
    , Descriptor offset
  ) => region.OffsetRegion(offset);

  static Ellipse x8fe147696fbf47f3(
    this Ellipse mark
    , Descriptor offset
  ) => mark.OffsetMark(offset);

  static NurbsCurve x8fe147696fbf47f3(
    this NurbsCurve curve
    , Descriptor offset
  ) => curve.OffsetShape(offset);

  static CurveChain x8fe147696fbf47f3(
    this CurveChain chain
    , Descriptor offset
  ) => chain.OffsetStroke(offset);

  static Polyline x8fe147696fbf47f3(
    this Polyline polyline
    , Descriptor offset
  ) => polyline.OffsetFill(offset);

  static Extrusion x8fe147696fbf47f3(
    this Extrusion extrusion
    , Descriptor offset
  ) => extrusion.OffsetPen(offset);

  static EditableMesh x8fe147696fbf47f3(
    this EditableMesh mesh
    , Descriptor offset
  ) => mesh.OffsetShapeGroup(offset);

  static SceneGroup x8fe147696fbf47f3(
    this SceneGroup layer
    , Descriptor offset
  ) => layer.OffsetLayer(offset);

  static Sphere x8fe147696fbf47f3(
    this Sphere label
    , Descriptor offset
  ) => label.OffsetLabel(offset);

  static Box x8fe147696fbf47f3(
    this Box frame
    , Descriptor offset
  ) => frame.OffsetFrame(offset);

  /// <summary>
  /// A new translation matrix: the identity with the offset in its last column. Matrix4.Identity
  /// is shared, so it is never written into.
  /// </summary>
  static Matrix4 x075aa6cd661230cc(
    this Descriptor offset
  ) => new Matrix4 {
    Values = new[ , ] {
      { 1.0 , 0.0 , 0.0 , offset.Csy }
      , { 0.0 , 1.0 , 0.0 , offset.CsZ }
      , { 0.0 , 0.0 , 1.0 , offset.Csz }
      , { 0.0 , 0.0 , 0.0 , 1.0 }
    }
  };
}
