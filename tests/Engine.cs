using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: the one native stand-in of the process starts each test from a reset
/// state, with a handler that keeps the errors it is given.
/// </summary>
public abstract class Engine {
  public record Error(int Category, int Specific, int Severity, string[] Lines, string[] Stack);

  protected readonly List<Error> Errors = new();
  private readonly HCSU.errfunc handler;

  protected unsafe Engine() {
    HCSPINVOKE.Reset_System();
    handler = (c, s, v, n, m, sn, st) => Errors.Add(new Error(c, s, v, Lines(n, m), Lines(sn, st)));
    HCSPINVOKE.Define_Error_Handler(handler);
  }

  protected static unsafe string[] Lines(int n, sbyte** v) {
    var lines = new string[n];
    for (int i = 0; i < n; i++) lines[i] = Marshal.PtrToStringUTF8((nint)v[i]);
    return lines;
  }

  protected static StringBuilder Buffer() => new StringBuilder(1024);

  protected static float[] Floats(params float[] values) => values;
}
