/// <summary>
/// Declares cdecl callback signatures that native code uses to report errors and to call user
/// functions.
/// </summary>
public class HCSU {
  public HCSU() {}

  /// <summary>
  /// msgv and stackv are native arrays of msgc and stackc C string pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
  public unsafe delegate void errfunc(int category, int specific, int severity,
      int msgc, sbyte **msgv, int stackc, sbyte **stackv);

  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
  public delegate int usrfunc(int a, int b);
}
