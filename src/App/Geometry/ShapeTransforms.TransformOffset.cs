/*
 * Extension methods that return geometry moved by a 4x4 matrix or by a Descriptor offset.
 * Container types such as meshes, layers, assemblies, chains, brushes, groups and panels are
 * rebuilt by mapping each element through a per-element call. The public ApplyTo* and Shift*
 * methods cast to dynamic, so the element's run-time type chooses the matching private Transform
 * or Shift overload. The IEntity overloads catch any kind with no specific overload. Circles,
 * NURBS curves and ellipses are offset by turning the offset into a translation matrix and reusing
 * their matrix transform.
 */
namespace App.Geometry;

using System;
using System.Linq;
using App.Model;
using App.Logging;
using App.Drawing;

public static partial class ShapeTransforms {
  /// <summary>
  /// Vertex order is kept by Select and Faces is copied element for element, so any face indices
  /// still point at the matching transformed vertex.
  /// </summary>
  public static EditableMesh TransformGroup(
    this EditableMesh mesh
    , Matrix4 matrix
  ) => new EditableMesh {
    Vertices = mesh.Vertices.Select(
                 vertex => vertex
                           .Transform(matrix)
               )
               .ToList()
    , Faces = mesh.Faces.ToList()
  };

  public static Assembly TransformPolyline(
    this Assembly assembly
    , Matrix4 matrix
  ) {
    // The stored length is passed through unchanged when the matrix passes the uniform-scale
    // check.
    var length
      = assembly.Length;

    // If the check fails, the length cannot be carried over, so it is marked NaN and a warning is
    // logged instead of throwing.
    if( !matrix.IsUniformScale() ) {
      Logger.Warning(
        "Invalid feet to inch transformation" );

      length
        = double.NaN;
    }

    // Each item goes through ApplyToPoint, so an item kind with no Transform overload becomes a
    // null entry.
    return new Assembly(

      assembly.Items.Select(
        point => point
         .ApplyToPoint(matrix)
      ),
      length
    );
  }

  /// <summary>
  /// Each child is sent through ApplyToNode, so every child is transformed according to its own
  /// run-time kind.
  /// </summary>
  public static SceneGroup TransformLayer(
    this SceneGroup layer
    , Matrix4 matrix
  ) => new SceneGroup {
    Children = layer.Children.Select(
      child =>
        child
         .ApplyToNode(matrix)
    ).ToList()
  };

  /// <summary>
  /// The dynamic cast defers overload choice to run time, so the private overload matching the
  /// node's actual kind is picked; kinds with no specific overload fall to the IEntity overload,
  /// which logs and returns null.
  /// </summary>
  public static IEntity ApplyToNode(
    this IEntity node
    , Matrix4 matrix
  ) => Transform(
    (dynamic) node
    , matrix );

  /// <summary>
  /// Uses the same run-time dispatch as ApplyToNode, narrowed to curves.
  /// </summary>
  public static CurveBase ApplyToSegment(
    this CurveBase segment
    , Matrix4 matrix
  ) => Transform(
    (dynamic) segment
    , matrix );

  public static SceneItem ApplyToPoint(
    this SceneItem point
    , Matrix4 matrix
  ) => Transform(
    (dynamic) point
    , matrix );

  /// <summary>
  /// The declared input is Point3, but the result is typed as SceneItem because it is whatever the
  /// chosen Transform overload returns.
  /// </summary>
  public static SceneItem ApplyToVertex(
    this Point3 vertex
    , Matrix4 matrix
  ) => Transform(
    (dynamic) vertex
    , matrix );

  /// <summary>
  /// Dynamic binding reaches this only when no more specific Transform overload fits the run-time
  /// type; the type name is logged and null is returned.
  /// </summary>
  static IEntity Transform(
    this IEntity node
    , Matrix4 matrix
  ) {
    Logger.Error(
      "Exception Unknown Type:"
      + node.GetType()
         .Name );

    return null;
  }

  /// <summary>
  /// Off-diagonal entries must be near zero, the first three diagonal entries must match, and the
  /// bottom-right entry must be 1; the last column is never examined.
  /// </summary>
  static bool IsUniformScale(
    this Matrix4 matrix
  ) {
    // This is an absolute tolerance, so it is applied equally to large and small scale factors.
    var tolerance = 1e-6;

    for( var a = 0; a < matrix.Values.GetLength( 0 ); a++ ) {
      // The inner bound stops one short of the column count, so nothing in the last column can
      // cause a false result.
      for( var b = 0; b < matrix.Values.GetLength( 1 ) - 1; b++ )
        if( a == b
         || Math.Abs( matrix.Values[ a , b ] )
          <= tolerance ) {
          // nothing
        }
        else {
          return false;
        }
    }

    // Example: diag(2,2,2,1) with any last column passes; diag(2,2,3,1) fails because |2-3| >
    // 1e-6.
    return Math.Abs(
             matrix.Values[ 0 , 0 ] - matrix.Values[ 1 , 1 ] )
        <= tolerance
      && Math.Abs(
           matrix.Values[ 1 , 1 ] - matrix.Values[ 2 , 2 ] )
        <= tolerance
      && Math.Abs(
           matrix.Values[ 3 , 3 ] - 1 )
        <= tolerance;
  }

  /// <summary>
  /// Relies on Point3's + operator with a Descriptor.
  /// </summary>
  public static Point3 AddOffset(
    this Point3   point
    , Descriptor offset
  ) => point + offset;

  /// <summary>
  /// Only X, Y and Z are copied into a new Descriptor.
  /// </summary>
  public static Descriptor CloneTranslation(
    this Descriptor     descriptor
    , Descriptor offset
  ) => new Descriptor {
    X = descriptor.X
    , Y = descriptor.Y
    , Z = descriptor.Z
  };

  /// <summary>
  /// The center moves and the radius is kept.
  /// </summary>
  public static Sphere OffsetLabel(
    this Sphere     sphere
    , Descriptor offset
  ) => new Sphere {
    Center = sphere.Center + offset
    , Radius = sphere.Radius
  };

  /// <summary>
  /// Only the corner receives the offset; the three edges are copied as they stand.
  /// </summary>
  public static Bounds OffsetBounds(
    this Bounds     bounds
    , Descriptor offset
  ) => new Bounds(
    bounds.Corner + offset
    , bounds.FirstEdge
    , bounds.SecondEdge
    , bounds.ThirdEdge
  );

  /// <summary>
  /// The frame is moved through OffsetBounds; Width, Height and Depth are copied.
  /// </summary>
  public static Box OffsetFrame(
    this Box     box
    , Descriptor offset
  ) => new Box {
    Frame = box
         .Frame.OffsetBounds(offset)
    , Width = box.Width
    , Height = box.Height
    , Depth = box.Depth
  };

  /// <summary>
  /// Only Position is moved; the other two fields are copied as they stand.
  /// </summary>
  public static Marker OffsetMarker(
    this Marker     marker
    , Descriptor offset
  ) => new Marker {
    Position = marker.Position + offset
    , cUB = marker.cUB
    , cUb = marker.cUb
  };

  /// <summary>
  /// Translating by a matrix lets the Circle's own Transform overload do the work.
  /// </summary>
  public static CurveBase OffsetFigure(
    this Circle     circle
    , Descriptor offset
  ) {
    var matrix
      = offset.ToTranslationMatrix();

    return circle.Transform(
      matrix );
  }

  /// <summary>
  /// Both endpoints get the same offset, so the segment's length and direction stay the same.
  /// </summary>
  public static LineSegment OffsetRegion(
    this LineSegment     segment
    , Descriptor offset
  ) => new LineSegment {
    Start = segment.Start + offset
    , End = segment.End + offset
  };

  /// <summary>
  /// Same approach as OffsetFigure: translation matrix, then the matrix transform.
  /// </summary>
  public static NurbsCurve OffsetShape(
    this NurbsCurve     curve
    , Descriptor offset
  ) {
    var matrix
      = offset.ToTranslationMatrix();

    return curve.Transform(
      matrix );
  }

  /// <summary>
  /// Each segment is shifted through dynamic dispatch, so mixed curve kinds in one chain are
  /// handled individually.
  /// </summary>
  public static CurveChain OffsetStroke(
    this CurveChain     chain
    , Descriptor offset
  ) => new CurveChain {
    Segments = chain.Segments.Select(
                 segment =>
                   segment
                    .ShiftSegment(offset)
               )
               .ToList()
  };

  public static Polyline OffsetFill(
    this Polyline     polyline
    , Descriptor offset
  ) => new Polyline {
    Points = polyline.Points.Select(
                 point =>
                   point
                    .AddOffset(offset)
               )
               .ToList()
  };

  /// <summary>
  /// Only the profile moves; Direction and IsCapped are copied unchanged.
  /// </summary>
  public static Extrusion OffsetPen(
    this Extrusion     extrusion
    , Descriptor offset
  ) => new Extrusion {
    Profile = extrusion.Profile.ShiftSegment(offset)
    , Direction = extrusion.Direction
    , IsCapped = extrusion.IsCapped
  };

  public static Brush OffsetBrush(
    this Brush     brush
    , Descriptor offset
  ) => new Brush {
    Curves = brush.Curves.Select(
                 segment =>
                   segment
                    .ShiftSegment(offset)
               )
               .ToList()
  };

  public static Ellipse OffsetMark(
    this Ellipse     ellipse
    , Descriptor offset
  ) {
    var matrix
      = offset.ToTranslationMatrix();

    return ellipse.Transform(
      matrix );
  }

  public static Ruler OffsetRuler(
    this Ruler     ruler
    , Descriptor offset
  ) => new Ruler {
    Item = ruler.Item.ShiftPoint(offset)
    , cAQ = ruler.cAQ
    , cAq = ruler.cAq
  };

  /// <summary>
  /// Both the single Curve and every entry of Curves are shifted, so they stay aligned.
  /// </summary>
  public static Group OffsetGroup(
    this Group     group
    , Descriptor offset
  ) => new Group(
    group.Curve.ShiftSegment(offset)
    , group.Curves.Select(
                 segment =>
                   segment
                    .ShiftSegment(offset)
               )
               .ToList()
  );

  public static Panel OffsetPanel(
    this Panel     panel
    , Descriptor offset
  ) => new Panel {
    Items = panel.Items.Select(
                 point =>
                   point
                    .ShiftPoint(offset)
               )
               .ToList()
  };

  /// <summary>
  /// Works like TransformGroup, but adds the offset to each vertex instead of applying a matrix.
  /// </summary>
  public static EditableMesh OffsetShapeGroup(
    this EditableMesh     mesh
    , Descriptor offset
  ) => new EditableMesh {
    Vertices = mesh.Vertices.Select(
                 vertex => vertex
                           .AddOffset(offset)
               )
               .ToList()
    , Faces = mesh.Faces.ToList()
  };

  public static SceneGroup OffsetLayer(
    this SceneGroup     layer
    , Descriptor offset
  ) => new SceneGroup {
    Children = layer.Children.Select(
      child => child
               .ShiftNode(offset)
    ).ToList()
  };

  /// <summary>
  /// Same run-time dispatch as ApplyToNode, but for an offset; an unmatched kind reaches the
  /// IEntity overload of Shift, logs, and yields null.
  /// </summary>
  public static IEntity ShiftNode(
    this IEntity     node
    , Descriptor offset
  ) => Shift(
    (dynamic) node
    , offset );

  /// <summary>
  /// Uses the same run-time dispatch as ShiftNode, narrowed to curves.
  /// </summary>
  public static CurveBase ShiftSegment(
    this CurveBase     segment
    , Descriptor offset
  ) => Shift(
    (dynamic) segment
    , offset );

  public static SceneItem ShiftPoint(
    this SceneItem     point
    , Descriptor offset
  ) => Shift(
    (dynamic) point
    , offset );

  /// <summary>
  /// Fallback for Shift; it logs the unmatched type name and returns null, which ends up as a null
  /// element in the rebuilt lists.
  /// </summary>
  static IEntity Shift(
    this     IEntity node
    , Descriptor offset
  ) {
    Logger.Error(
      "Exception Unknown Type:"
      + node.GetType()
         .Name );

    return null;
  }


  //transpose
  public static Matrix4 CloneMatrix(
    this Matrix4 matrix
  ) => new Matrix4 {
    Values = matrix.Values.Transpose()
  };

  /// <summary>
  /// Builds a new c-by-r array. Example: a 2x3 input gives a 3x2 result, with input [0,2] ending up
  /// at [2,0].
  /// </summary>
  public static double[ , ]
    Transpose(
    this double[ , ]   values
  ) {
    var r  = values.GetLength( 0 );
    var c  = values.GetLength( 1 );
    var tr = new double[ c , r ];

    for( var dr = 0; dr < r; dr++ )
      for( var dc = 0; dc < c; dc++ )
        tr[ dc , dr ] = values[ dr , dc ];

    return tr;
  }
}
