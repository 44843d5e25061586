namespace x0656fa0a0eba7c1b;

using System.Diagnostics;

/// <summary>
/// Writes the geometry code's warnings and errors to the trace listeners.
/// </summary>
public static class Logger {
  public static void xdb7fa1a37a59bfc0(
    string message
  ) => Trace.TraceWarning( message );

  public static void x12fda70f04f7dce3(
    string message
  ) => Trace.TraceError( message );
}
