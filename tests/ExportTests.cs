/*
 * Loads the native library and uses reflection to collect every entry point named by an HCSPINVOKE
 * DllImport. A binding with no matching export then fails here instead of at its first call.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

public class ExportTests {
  [Fact]
  public void EveryEntryPointIsExported() {
    var handle = NativeLibrary.Load("hcs1922_x64", typeof(HCSPINVOKE).Assembly, null);
    var entries = typeof(HCSPINVOKE).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
      .Select(m => m.GetCustomAttribute<DllImportAttribute>()?.EntryPoint)
      .Where(e => e != null)
      .ToList();
    Assert.NotEmpty(entries);
    Assert.DoesNotContain(entries, e => !NativeLibrary.TryGetExport(handle, e, out _));
  }
}
