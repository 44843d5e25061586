using System;

namespace App.Model {
    public interface IEntity { }

    /// <summary>
    /// Any curve: a segment, an arc, an ellipse, a polyline, a NURBS curve or a chain of them.
    /// </summary>
    public interface CurveBase { }

    public interface IMeasurable { }

    public interface IClosedShape { }

    public interface IMeasured { }

    public interface ISized { }

    public interface IWeighted { }

    public interface IDescribed { }

    public class MetricAttribute : Attribute { }

    public class LimitAttribute : Attribute { }

    public class OffsetAttribute2 : Attribute { }

    public class OrderAttribute : Attribute { }

    public enum DescriptorOptions {
        BwA
    }

    /// <summary>
    /// Base of what stands at one place in a scene: a point or an extrusion.
    /// </summary>
    public abstract class SceneItem { }

    /// <summary>
    /// Base of the solids given by their parameters.
    /// </summary>
    public abstract class ParametricBase { }
}
