using System;

/// <summary>
/// Marker and base types shared by the model, the ranked entries and the record types; they hold
/// no logic.
/// </summary>
public interface IDataObject { }

public interface IExportable { }

public interface IRecord { }

public interface IBounded { }

public interface IIdentified { }

/// <summary>
/// Base of the named records; each record overrides the one text it keeps.
/// </summary>
public abstract class INamed {
    public virtual string Label { get; set; }
    public virtual string Caption { get; set; }
    public virtual string Summary { get; set; }
}

public class ParameterAttribute : Attribute { }
