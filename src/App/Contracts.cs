/*
 * Declares empty marker interfaces and attribute classes across several App namespaces. With no
 * members, they mean something only through the types that implement them or the members tagged
 * with them.
 */
using System;

namespace App.Data {
    public interface ICurveSource { }

    public interface IPolylineSource { }
}

namespace App.Rendering {
    public interface IRenderable { }
}

namespace App.Abstractions {
    public interface IExtendedRecord { }
}

namespace App.Contracts {
    public interface IScored { }
}

namespace App.Identity {
    public interface ITagged { }
}

namespace App.Export {
    public interface IDocumented { }
}

namespace App.Attributes {
    /// <summary>
    /// Attribute classes with no constructor parameters or properties, so applying one records only
    /// that it is present.
    /// </summary>
    public class DerivedAttribute : Attribute { }

    public class PrimaryAttribute : Attribute { }

    public class RangeAttribute : Attribute { }

    public class WidthAttribute : Attribute { }

    public class OffsetAttribute : Attribute { }

    public class OrderAttribute2 : Attribute { }

    public class MeasureAttribute : Attribute { }

    public class WeightAttribute : Attribute { }

    public class BoundAttribute : Attribute { }

    public class ThresholdAttribute : Attribute { }
}
