namespace xdd93ef9b37ce4bb4;

using System.Collections.Generic;
using App.Model;

/// <summary>
/// A point with two sizes; a shift moves the point only.
/// </summary>
public class Marker {
  public Point3 cUa { get; set; }
  public double cUB { get; set; }
  public double cUb { get; set; }
}

/// <summary>
/// A set of curves.
/// </summary>
public class Brush {
  public List<CurveBase> cAL { get; set; }
}

/// <summary>
/// An item with two sizes; a shift moves the item only.
/// </summary>
public class Ruler {
  public SceneItem cAp { get; set; }
  public double cAQ { get; set; }
  public double cAq { get; set; }
}

/// <summary>
/// One curve and the curves that go with it, fixed at construction.
/// </summary>
public class Group {
  public Group(
    CurveBase cAR
    , List<CurveBase> cAr
  ) {
    this.cAR = cAR;
    this.cAr = cAr;
  }

  public CurveBase cAR { get; }
  public List<CurveBase> cAr { get; }
}

/// <summary>
/// A set of scene items.
/// </summary>
public class Panel {
  public List<SceneItem> cAS { get; set; }
}
