namespace App.Drawing;

using System.Collections.Generic;
using App.Model;

/// <summary>
/// A point with two sizes; a shift moves the point only.
/// </summary>
public class Marker {
  public Point3 Position { get; set; }
  public double cUB { get; set; }
  public double cUb { get; set; }
}

/// <summary>
/// A set of curves.
/// </summary>
public class Brush {
  public List<CurveBase> Curves { get; set; }
}

/// <summary>
/// An item with two sizes; a shift moves the item only.
/// </summary>
public class Ruler {
  public SceneItem Item { get; set; }
  public double cAQ { get; set; }
  public double cAq { get; set; }
}

/// <summary>
/// One curve and the curves that go with it, fixed at construction.
/// </summary>
public class Group {
  public Group(
    CurveBase curve
    , List<CurveBase> curves
  ) {
    Curve = curve;
    Curves = curves;
  }

  public CurveBase Curve { get; }
  public List<CurveBase> Curves { get; }
}

/// <summary>
/// A set of scene items.
/// </summary>
public class Panel {
  public List<SceneItem> Items { get; set; }
}
