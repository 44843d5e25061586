namespace App.Logging;

using System.Diagnostics;

/// <summary>
/// Writes the geometry code's warnings and errors to the trace listeners.
/// </summary>
public static class Logger {
  public static void Warning(
    string message
  ) => Trace.TraceWarning( message );

  public static void Error(
    string message
  ) => Trace.TraceError( message );
}
