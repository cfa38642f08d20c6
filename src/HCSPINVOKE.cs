/*
 * Binds the program to the native graphics engine library named by HCSDLL. Every method is a
 * bodiless static extern stub that DllImport ties to the export named in its EntryPoint, so a call
 * goes straight into native code with only the runtime's default marshalling in between. Paths,
 * option strings and names travel as ANSI copies unless marked LPWStr, and keys travel as 64-bit
 * longs. Points, matrices and index lists go as pinned arrays that the native side reads or fills
 * in place, and text results come back through StringBuilder buffers that the caller sizes. Much
 * of the state lives on the native side: many setters take no key and act on whatever an earlier
 * Open_* call made current, searches run as Begin, Find and End calls, and many queries need a
 * size or count call before the call that fills the arrays. No stub checks array lengths or buffer
 * capacities, so sizing them is the caller's job.
 */
using System.Runtime.InteropServices;

public partial class HCSPINVOKE {
  
  /// <summary>
  /// Library name shared by every DllImport in the class. Attribute arguments must be compile-time
  /// constants, which is why this is a const and not a static field. No extension is given, so on
  /// Windows the loader adds .dll. The library is loaded on the first call of any stub, not when
  /// the class loads, so a missing library or one built for the other processor architecture
  /// surfaces then, as DllNotFoundException or BadImageFormatException. Changing this one value
  /// retargets all entry points at once.
  /// </summary>
  private const string HCSDLL = "hcs1922_x64";

  /// <summary>
  /// This field and swigStringHelper below are static, so one value of each is shared by every
  /// caller for the life of the AppDomain. Being protected, they are also reachable from derived
  /// classes. Neither has an initializer in this declaration, so each reads null until something
  /// assigns it.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper;

  protected static SWIGStringHelper swigStringHelper;
  
  /// <summary>
  /// Each stub is resolved lazily: the runtime looks up the named export the first time the method
  /// runs, so an entry point absent from the library throws EntryPointNotFoundException at that
  /// call, not at startup. No CharSet is given, so a string argument like this one is copied into a
  /// temporary null-terminated ANSI buffer that exists only for the call. Characters the current
  /// ANSI code page cannot hold are replaced, and a null string arrives as a null pointer.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Abort_Program")]
  public static extern void Abort_Program(string jarg1);

  /// <summary>
  /// float[] is blittable, so the marshaller pins the array and passes a pointer to element 0
  /// without copying it, and no length goes with it. The array must already hold the whole matrix,
  /// 16 floats for the engine's 4x4 form, for example the array filled by
  /// Compute_Translation_Matrix. Append_Texture_Matrix below follows the same rule.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Append_Modelling_Matrix")]
  public static extern void Append_Modelling_Matrix(float[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Append_Texture_Matrix")]
  public static extern void Append_Texture_Matrix(float[] jarg1);

  /// <summary>
  /// The Begin_*_Search stubs take no buffer and return nothing, so they only start an iteration
  /// kept inside the engine. Items are pulled one per call through the matching Find_* stub, whose
  /// bool result says whether it produced one. The matching End_*_Search closes the iteration. The
  /// calls are meant to run in the order begin, then find until false, then end, and a begin
  /// without its end leaves that iteration open on the native side.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Alias_Search")]
  public static extern void Begin_Alias_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Callback_Name_Search")]
  public static extern void Begin_Callback_Name_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Color_Name_Search")]
  public static extern void Begin_Color_Name_Search();

  /// <summary>
  /// Takes two ANSI strings that scope the search. Its items come back one per Find_Contents call,
  /// each as text in a StringBuilder plus a 64-bit key through out long, so a loop over the
  /// contents yields keys that can go straight to the _By_Key stubs.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Contents_Search")]
  public static extern void Begin_Contents_Search(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Error_Handler_Search")]
  public static extern void Begin_Error_Handler_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Exit_Handler_Search")]
  public static extern void Begin_Exit_Handler_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Font_Search")]
  public static extern void Begin_Font_Search(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Glyph_Search")]
  public static extern void Begin_Glyph_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Line_Style_Search")]
  public static extern void Begin_Line_Style_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Local_Texture_Search")]
  public static extern void Begin_Local_Texture_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Named_Style_Search")]
  public static extern void Begin_Named_Style_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Open_Item_Search")]
  public static extern void Begin_Open_Item_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Open_Segment_Search")]
  public static extern void Begin_Open_Segment_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Segment_Search")]
  public static extern void Begin_Segment_Search(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Shader_Search")]
  public static extern void Begin_Shader_Search();

  /// <summary>
  /// Like the search stubs, this takes nothing and returns nothing, so it changes only engine-side
  /// state. End_Shell_Selection is its counterpart and should follow once the work between them is
  /// done.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Shell_Selection")]
  public static extern void Begin_Shell_Selection();

  [DllImport(HCSDLL, EntryPoint="CSharp_Begin_Texture_Search")]
  public static extern void Begin_Texture_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Bring_To_Front")]
  public static extern void Bring_To_Front(string jarg1);

  /// <summary>
  /// The _By_Key variants take a 64-bit key where the plain variant takes a path string. C# long is
  /// 64 bits on every platform, so a key returned by any key-returning stub here, such as
  /// Create_Segment or Insert_Polygon, can be passed back unchanged with no truncation.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Bring_To_Front_By_Key")]
  public static extern void Bring_To_Front_By_Key(long jarg1);

  /// <summary>
  /// The Close_* stubs take no argument, so each ends whatever the matching Open_* call made
  /// current on the native side. An Open_Geometry, for example, is ended by Close_Geometry, not by
  /// Close_Segment. Every open should be matched by its own close, in reverse order of opening.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Edge")]
  public static extern void Close_Edge();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Face")]
  public static extern void Close_Face();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Geometry")]
  public static extern void Close_Geometry();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_LOD")]
  public static extern void Close_LOD();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Region")]
  public static extern void Close_Region();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Segment")]
  public static extern void Close_Segment();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Trim")]
  public static extern void Close_Trim();

  [DllImport(HCSDLL, EntryPoint="CSharp_Close_Vertex")]
  public static extern void Close_Vertex();

  [DllImport(HCSDLL, EntryPoint="CSharp_Commit_Proxy")]
  public static extern void Commit_Proxy(long jarg1, string jarg2);

  /// <summary>
  /// Receives two shells, each as a point count, two float arrays, a face-list length and an int
  /// face list, followed by an ANSI option string. The result is a 64-bit key, which goes to the
  /// other stubs like any key from Insert_Shell. The counts are the only size information the
  /// native side gets, so each array must be at least as long as its count implies, for example 3
  /// floats per point.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Boolean_Shell")]
  public static extern long Compute_Boolean_Shell(int jarg1, float[] jarg2, float[] jarg3, int jarg4, int[] jarg5, int jarg6, float[] jarg7, float[] jarg8, int jarg9, int[] jarg10, string jarg11);

  /// <summary>
  /// The int gives how many entries the long[] of keys holds, so an array of 5 keys is passed with
  /// 5. The float array is read through its pinned pointer, and the returned long is a key.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Capping_Shell")]
  public static extern long Compute_Capping_Shell(int jarg1, long[] jarg2, float[] jarg3);

  /// <summary>
  /// Every bool result in this class is marshalled with MarshalAs(U1), which reads a single byte.
  /// Without it, the default rule for a bool return reads four bytes as a Win32 BOOL, and stray
  /// upper bytes could turn a false result into true. The two float arrays receive the two corners
  /// of the box, three floats each, and they should only be used when the call returns true.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Circumcuboid")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Circumcuboid(string jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Circumcuboid_By_Key")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Circumcuboid_By_Key(long jarg1, float[] jarg2, float[] jarg3);

  /// <summary>
  /// The centre is written into the float array, which needs room for three floats, and the radius
  /// comes back through out float. The out parameter is backed by the caller's variable, so after
  /// the call it holds whatever the native side stored. Use the values only when the bool is true.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Circumsphere")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Circumsphere(string jarg1, float[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Circumsphere_By_Key")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Circumsphere_By_Key(long jarg1, float[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Color")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Color(string jarg1, string jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Color_By_Value")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Color_By_Value(string jarg1, float[] jarg2, string jarg3, float[] jarg4);

  /// <summary>
  /// Takes a point count and a flat point array with three floats per point, matching the x, y, z
  /// arguments of Insert_Marker, so 8 points need 24 floats. The result count returns through out
  /// int and the int array is filled in place. No size query or capacity is passed, so the int
  /// array must be allocated for the largest result before the call.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Convex_Hull")]
  public static extern void Compute_Convex_Hull(int jarg1, float[] jarg2, out int jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Coordinates")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Coordinates(string jarg1, string jarg2, float[] jarg3, string jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Coordinates_By_Path")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Coordinates_By_Path(int jarg1, long[] jarg2, string jarg3, float[] jarg4, string jarg5, float[] jarg6);

  /// <summary>
  /// The third array is the one written, in place, through its pinned pointer, and all three hold
  /// three floats. Worked: (1,0,0) crossed with (0,1,0) gives (0,0,1), and swapping the two inputs
  /// gives (0,0,-1), so the order of the first two arguments sets the sign.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Cross_Product")]
  public static extern void Compute_Cross_Product(float[] jarg1, float[] jarg2, float[] jarg3);

  /// <summary>
  /// Inputs are three-float vectors and the result comes back widened to double. Worked: (1,2,3)
  /// with (4,5,6) gives 4 + 10 + 18 = 32, and two perpendicular vectors such as (1,0,0) and (0,1,0)
  /// give 0.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Dot_Product")]
  public static extern double Compute_Dot_Product(float[] jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Face_Neighborhood")]
  public static extern void Compute_Face_Neighborhood(long jarg1, int jarg2, out int jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Face_Neighborhood_Si")]
  public static extern void Compute_Face_Neighborhood_Si(long jarg1, int jarg2, out int jarg3);

  /// <summary>
  /// Fills 16 floats in place. The result is a neutral start for the other matrix stubs: its
  /// determinant is 1, inverting it gives it back, and multiplying any matrix by it leaves that
  /// matrix unchanged.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Identity_Matrix")]
  public static extern void Compute_Identity_Matrix(float[] jarg1);

  /// <summary>
  /// Has the same first eight parameters as Show_Intersect_Polyline_Size. Calling that stub first
  /// with identical inputs returns the two counts needed to allocate the int[] and float[] outputs
  /// here, since those arrays go over with no length. The two out ints then report how much of each
  /// array was used.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Intersect_Polyline")]
  public static extern int Compute_Intersect_Polyline(int jarg1, float[] jarg2, int jarg3, int[] jarg4, int jarg5, float[] jarg6, int jarg7, int[] jarg8, out int jarg9, int[] jarg10, out int jarg11, float[] jarg12);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Matrix_Adjoint")]
  public static extern void Compute_Matrix_Adjoint(float[] jarg1, float[] jarg2);

  /// <summary>
  /// Returns double. A determinant of 0 means the matrix has no inverse, so check the bool from
  /// Compute_Matrix_Inverse before using the array it fills. Worked: a scale matrix of (2,3,4)
  /// gives 2 × 3 × 4 = 24.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Matrix_Determinant")]
  public static extern double Compute_Matrix_Determinant(float[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Matrix_Inverse")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Matrix_Inverse(float[] jarg1, float[] jarg2);

  /// <summary>
  /// The third array receives the product in place. Swapping the first two arguments changes the
  /// result. Worked: with a scale of 2 and a translation of (5,0,0), the point (1,0,0) scaled and
  /// then moved lands at (7,0,0), while moved and then scaled it lands at (12,0,0).
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Matrix_Product")]
  public static extern void Compute_Matrix_Product(float[] jarg1, float[] jarg2, float[] jarg3);

  /// <summary>
  /// Input points and face list go in with their counts. The reduced shell comes back as out counts
  /// plus arrays filled in place, and the last two int arrays are extra outputs. No capacity is
  /// passed for any output, so each must be allocated at least as large as the corresponding input
  /// before the call.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Minimized_Shell")]
  public static extern void Compute_Minimized_Shell(int jarg1, float[] jarg2, int jarg3, int[] jarg4, string jarg5, out int jarg6, float[] jarg7, out int jarg8, int[] jarg9, int[] jarg10, int[] jarg11);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Normalized_Matrix")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Normalized_Matrix(float[] jarg1, float[] jarg2);

  /// <summary>
  /// The second array receives the unit vector and needs three floats. Worked: (3,4,0) has length 5
  /// and normalizes to (0.6,0.8,0). A zero-length vector has no direction to keep, so check the
  /// bool before trusting the output.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Normalized_Vector")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Normalized_Vector(float[] jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Offaxis_Rotation")]
  public static extern void Compute_Offaxis_Rotation(double jarg1, double jarg2, double jarg3, double jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Offcenter_Rotation")]
  public static extern void Compute_Offcenter_Rotation(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, float[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Optimized_Shell")]
  public static extern void Compute_Optimized_Shell(int jarg1, float[] jarg2, float[] jarg3, int jarg4, int[] jarg5, string jarg6, out int jarg7, float[] jarg8, out int jarg9, int[] jarg10, int[] jarg11, int[] jarg12);

  /// <summary>
  /// Takes the same key and option string as Compute_Polyline_From_Curve. Its out int gives the
  /// point count that the float array there must hold, at three floats per point, so 50 points need
  /// 150 floats. Calling this first avoids guessing, since the fill call passes no capacity.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Pline_From_Crv_Size")]
  public static extern void Compute_Pline_From_Crv_Size(long jarg1, string jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Point_Inside_Shell")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Point_Inside_Shell(float[] jarg1, int jarg2, float[] jarg3, int jarg4, int[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Point_On_Shell")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Point_On_Shell(float[] jarg1, double jarg2, int jarg3, float[] jarg4, int jarg5, int[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Points_Distance_F_S2")]
  public static extern int Compute_Points_Distance_F_S2(int jarg1, float[] jarg2, double jarg3, int jarg4, float[] jarg5, int jarg6, int[] jarg7, string jarg8, float[] jarg9, int[] jarg10);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Points_Distance_F_Sh")]
  public static extern int Compute_Points_Distance_F_Sh(int jarg1, float[] jarg2, double jarg3, int jarg4, float[] jarg5, int jarg6, int[] jarg7, string jarg8, float[] jarg9);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Points_Inside_Shell")]
  public static extern void Compute_Points_Inside_Shell(int jarg1, float[] jarg2, float[] jarg3, int jarg4, float[] jarg5, int jarg6, int[] jarg7, string jarg8, int[] jarg9);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Points_On_Shell")]
  public static extern int Compute_Points_On_Shell(int jarg1, float[] jarg2, double jarg3, int jarg4, float[] jarg5, int jarg6, int[] jarg7, int[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Polygon_Normal")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Polygon_Normal(int jarg1, float[] jarg2, string jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Polygon_Plane")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Polygon_Plane(int jarg1, float[] jarg2, string jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Polyline_From_Curve")]
  public static extern void Compute_Polyline_From_Curve(long jarg1, string jarg2, out int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Rotation_Matrix")]
  public static extern void Compute_Rotation_Matrix(double jarg1, double jarg2, double jarg3, float[] jarg4);

  /// <summary>
  /// Fills a 16-float matrix from three doubles, one per axis. Worked: factors (2,2,2) applied
  /// through Compute_Transformed_Points move the point (1,3,0) to (2,6,0), and a factor of 0 on any
  /// axis gives a matrix whose determinant is 0.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Scale_Matrix")]
  public static extern void Compute_Scale_Matrix(double jarg1, double jarg2, double jarg3, float[] jarg4);

  /// <summary>
  /// The extent comes back as four out floats, which always receive values from native code because
  /// out parameters are passed as pointers to the caller's variables. The _By_Key and _By_Pat
  /// variants below return the same four values for a key or for an int-counted key path.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Screen_Extent")]
  public static extern void Compute_Screen_Extent(string jarg1, string jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Screen_Extent_By_Key")]
  public static extern void Compute_Screen_Extent_By_Key(long jarg1, string jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Screen_Extent_By_Pat")]
  public static extern void Compute_Screen_Extent_By_Pat(int jarg1, long[] jarg2, string jarg3, out float jarg4, out float jarg5, out float jarg6, out float jarg7);

  /// <summary>
  /// Returns an int computed natively. The details of what was hit are then read with the
  /// Show_Selection_* stubs and Find_Related_Selection, which take no input and so work from the
  /// selection state this call leaves inside the engine. A new selection call replaces that state.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection")]
  public static extern int Compute_Selection(string jarg1, string jarg2, string jarg3, double jarg4, double jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Area")]
  public static extern int Compute_Selection_By_Area(string jarg1, string jarg2, string jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Key")]
  public static extern int Compute_Selection_By_Key(string jarg1, string jarg2, long jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Polygon")]
  public static extern int Compute_Selection_By_Polygon(string jarg1, string jarg2, string jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Polylin")]
  public static extern int Compute_Selection_By_Polylin(string jarg1, string jarg2, string jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Ray")]
  public static extern int Compute_Selection_By_Ray(string jarg1, string jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Sh_W_Op")]
  public static extern int Compute_Selection_By_Sh_W_Op(string jarg1, string jarg2, int jarg3, float[] jarg4, int jarg5, int[] jarg6, string jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Shell")]
  public static extern int Compute_Selection_By_Shell(string jarg1, string jarg2, int jarg3, float[] jarg4, int jarg5, int[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Swept_2")]
  public static extern int Compute_Selection_By_Swept_2(string jarg1, string jarg2, long jarg3, int jarg4, float[] jarg5, string jarg6, float[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Swept_S")]
  public static extern int Compute_Selection_By_Swept_S(string jarg1, string jarg2, long jarg3, int jarg4, float[] jarg5, string jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_By_Volume")]
  public static extern int Compute_Selection_By_Volume(string jarg1, string jarg2, string jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Selection_Dist_By_Sh")]
  public static extern float Compute_Selection_Dist_By_Sh(string jarg1, string jarg2, int jarg3, float[] jarg4, int jarg5, int[] jarg6, string jarg7);

  /// <summary>
  /// The last argument is a StringBuilder that receives a text result. Its Capacity must be set
  /// before the call, because the buffer length is not passed and the marshaller copies back only
  /// up to the first null character.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Shell_Enclosure")]
  public static extern void Compute_Shell_Enclosure(int jarg1, float[] jarg2, int jarg3, int[] jarg4, int jarg5, float[] jarg6, int jarg7, int[] jarg8, System.Text.StringBuilder jarg9);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Subshell")]
  public static extern long Compute_Subshell(long jarg1, int jarg2, int[] jarg3, int jarg4, int[] jarg5, int[] jarg6, int[] jarg7, int[] jarg8);

  /// <summary>
  /// Returns one key and three more through out long. Each out long is written by native code into
  /// the caller's variable, so all four values are available after a single call.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Swept_Shell")]
  public static extern long Compute_Swept_Shell(long jarg1, float[] jarg2, out long jarg3, out long jarg4, out long jarg5, string jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Swept_Shell_Along_P")]
  public static extern void Compute_Swept_Shell_Along_P(long jarg1, int jarg2, float[] jarg3, string jarg4);

  /// <summary>
  /// The 16-bit result goes into the ushort array, which is pinned and written in place, and the
  /// number of units written returns through out int. The array's capacity is not passed, so size
  /// it for the longest possible result before the call.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text16_From_Text")]
  public static extern void Compute_Text16_From_Text(string jarg1, string jarg2, out int jarg3, ushort[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Extent")]
  public static extern void Compute_Text_Extent(string jarg1, string jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Extent_By_Key")]
  public static extern void Compute_Text_Extent_By_Key(long jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Extent_By_Path")]
  public static extern void Compute_Text_Extent_By_Path(int jarg1, long[] jarg2, string jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Extent_Enc_Path")]
  public static extern void Compute_Text_Extent_Enc_Path(int jarg1, long[] jarg2, string jarg3, byte[] jarg4, out float jarg5, out float jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Extent_With_Enc")]
  public static extern void Compute_Text_Extent_With_Enc(string jarg1, string jarg2, byte[] jarg3, out float jarg4, out float jarg5);

  /// <summary>
  /// The reverse of Compute_Text16_From_Text. The int gives how many ushort units to read, so the
  /// array needs no terminator. The output goes into a StringBuilder marshalled as ANSI, so
  /// characters outside the code page do not come back intact.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_From_Text16")]
  public static extern void Compute_Text_From_Text16(int jarg1, ushort[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  /// <summary>
  /// Compute_Text_Outline_Size, further down, takes the same two strings and returns two counts.
  /// Calling it first gives the sizes for the float and int arrays here, which are passed with no
  /// length. The By_Key, By_Path and With_En variants pair the same way with their _Size_By,
  /// _Size_Pa and _Size_Wi counterparts.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline")]
  public static extern void Compute_Text_Outline(string jarg1, string jarg2, out int jarg3, float[] jarg4, out int jarg5, int[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_By_Key")]
  public static extern void Compute_Text_Outline_By_Key(long jarg1, out int jarg2, float[] jarg3, out int jarg4, int[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_By_Path")]
  public static extern void Compute_Text_Outline_By_Path(int jarg1, long[] jarg2, string jarg3, out int jarg4, float[] jarg5, out int jarg6, int[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_Size")]
  public static extern void Compute_Text_Outline_Size(string jarg1, string jarg2, out int jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_Size_By")]
  public static extern void Compute_Text_Outline_Size_By(long jarg1, out int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_Size_Pa")]
  public static extern void Compute_Text_Outline_Size_Pa(int jarg1, long[] jarg2, string jarg3, out int jarg4, out int jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_Size_Wi")]
  public static extern void Compute_Text_Outline_Size_Wi(string jarg1, string jarg2, string jarg3, out int jarg4, out int jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Text_Outline_With_En")]
  public static extern void Compute_Text_Outline_With_En(string jarg1, string jarg2, string jarg3, out int jarg4, float[] jarg5, out int jarg6, int[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Transform")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Transform(string jarg1, string jarg2, string jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Transform_By_Path")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Transform_By_Path(int jarg1, long[] jarg2, string jarg3, string jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Transformed_Plane")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Transformed_Plane(float[] jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Transformed_Planes")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Compute_Transformed_Planes(int jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  /// <summary>
  /// The int gives the number of points, and the arrays are read and written through pinned
  /// pointers, three floats per point and 16 for the matrix. Worked: with the matrix from
  /// Compute_Translation_Matrix(5,0,0), the point (1,1,1) becomes (6,1,1).
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Transformed_Points")]
  public static extern void Compute_Transformed_Points(int jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Translation_Matrix")]
  public static extern void Compute_Translation_Matrix(double jarg1, double jarg2, double jarg3, float[] jarg4);

  /// <summary>
  /// Compute_Triangulation_Size below takes the same float[], int and int[] inputs and returns only
  /// the count. Call it first to allocate the output int[] here, which goes over without a length.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Triangulation")]
  public static extern void Compute_Triangulation(float[] jarg1, int jarg2, int[] jarg3, out int jarg4, int[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Triangulation_Size")]
  public static extern void Compute_Triangulation_Size(float[] jarg1, int jarg2, int[] jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Vector_Angle")]
  public static extern double Compute_Vector_Angle(float[] jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Compute_Vector_Length")]
  public static extern double Compute_Vector_Length(float[] jarg1);

  /// <summary>
  /// Returns a 64-bit key for what is created. The second string is an ANSI condition expression.
  /// The _By_Key form swaps the path for a key, and _Key_By_Ke takes a further key as its third
  /// argument.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Include")]
  public static extern long Conditional_Include(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Include_By_Key")]
  public static extern long Conditional_Include_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Include_Key_By_Ke")]
  public static extern long Conditional_Include_Key_By_Ke(long jarg1, string jarg2, long jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Reference")]
  public static extern long Conditional_Reference(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Reference_By_Key")]
  public static extern long Conditional_Reference_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Style")]
  public static extern long Conditional_Style(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Conditional_Style_By_Key")]
  public static extern long Conditional_Style_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Control_Update")]
  public static extern void Control_Update(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Control_Update_Area")]
  public static extern void Control_Update_Area(string jarg1, double jarg2, double jarg3, double jarg4, double jarg5, string jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Control_Update_Area_By_Key")]
  public static extern void Control_Update_Area_By_Key(long jarg1, double jarg2, double jarg3, double jarg4, double jarg5, string jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Control_Update_By_Key")]
  public static extern void Control_Update_By_Key(long jarg1, string jarg2);

  /// <summary>
  /// Returns the new item's key as a long. The source key stays valid and its value is unchanged,
  /// since longs are passed by value.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Copy_Geometry")]
  public static extern long Copy_Geometry(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Copy_Segment")]
  public static extern long Copy_Segment(string jarg1, string jarg2);

  /// <summary>
  /// The int gives how many entries each long array holds, and both arrays are pinned and passed
  /// without a length. With a count of 10, both arrays need at least 10 elements.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Copy_Segment_With_Mapping")]
  public static extern long Copy_Segment_With_Mapping(string jarg1, string jarg2, int jarg3, long[] jarg4, long[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Create_Proxy")]
  public static extern long Create_Proxy(long jarg1);

  /// <summary>
  /// Returns a key without opening the segment. Open_Segment further down also returns a key but
  /// makes the segment current, which the keyless Set_* stubs depend on, so only Open_Segment needs
  /// a Close_Segment afterwards.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Create_Segment")]
  public static extern long Create_Segment(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Create_Segment_Key_By_Key")]
  public static extern long Create_Segment_Key_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Create_Trim_Collection")]
  public static extern void Create_Trim_Collection();

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Alias")]
  public static extern void Define_Alias(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Color_Name")]
  public static extern void Define_Color_Name(string jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Driver_Config")]
  public static extern void Define_Driver_Config(string jarg1, string jarg2, string jarg3, string jarg4);

  /// <summary>
  /// If HCSU.errfunc is a delegate type, the marshaller turns it into a native function pointer
  /// whose thunk lives only as long as the delegate object. Should the engine call the pointer
  /// after this stub returns, the caller must keep a reference to the same delegate for that whole
  /// time. Otherwise the garbage collector can reclaim it and a later callback lands in freed code.
  /// Keeping that reference also supplies the value UnDefine_Error_Handler takes.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Error_Handler")]
  public static extern void Define_Error_Handler(HCSU.errfunc jarg1);

  /// <summary>
  /// The int gives the byte count of the font data array, which is pinned for the call. Pass the
  /// exact length of valid data, for example data.Length when the array holds nothing else.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Font")]
  public static extern void Define_Font(string jarg1, string jarg2, int jarg3, byte[] jarg4);

  /// <summary>
  /// The byte array is pinned only while this call runs. If the engine keeps the pointer for later
  /// use, the caller must pin the array itself, for example with GCHandle.Alloc and
  /// GCHandleType.Pinned, and hold the handle for as long as the font stays defined. Otherwise the
  /// collector may move or free the memory.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Font_By_Reference")]
  public static extern void Define_Font_By_Reference(string jarg1, string jarg2, int jarg3, byte[] jarg4);

  /// <summary>
  /// Glyph data goes as sbyte[], so values range from -128 to 127, and the array is pinned without
  /// a length. Show_Glyph_Size and Show_Glyph further down read it back in the same signed form.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Glyph")]
  public static extern void Define_Glyph(string jarg1, int jarg2, sbyte[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Line_Style")]
  public static extern void Define_Line_Style(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Local_Texture")]
  public static extern void Define_Local_Texture(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Named_Style")]
  public static extern void Define_Named_Style(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Shader")]
  public static extern void Define_Shader(string jarg1, string jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_System_Options")]
  public static extern void Define_System_Options(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Define_Texture")]
  public static extern void Define_Texture(string jarg1, string jarg2);

  /// <summary>
  /// The key is passed by value, so the caller's variable still holds the old number afterwards.
  /// Any copies of it kept in managed code should be dropped or replaced so they are not passed to
  /// other stubs later.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Delete_By_Key")]
  public static extern void Delete_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Delete_Segment")]
  public static extern void Delete_Segment(string jarg1);

  /// <summary>
  /// The int gives how many indices the int array holds. The points stub below takes the same
  /// layout, so removing 3 faces means a count of 3 and at least 3 indices.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Delete_Specific_Shell_Faces")]
  public static extern void Delete_Specific_Shell_Faces(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Delete_Specific_Shell_Points")]
  public static extern void Delete_Specific_Shell_Points(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Delete_Trim")]
  public static extern void Delete_Trim(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Dolly_Camera")]
  public static extern void Dolly_Camera(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Dump_Memory_Profile")]
  public static extern long Dump_Memory_Profile(string jarg1);

  /// <summary>
  /// The Edit_* stubs take the target's key first and then the same shape of data as the matching
  /// Insert_* stub, for example three float arrays for a circle. Unlike the Insert_* stubs they
  /// return nothing, because the item keeps its existing key.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Circle")]
  public static extern void Edit_Circle(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Circle_By_Radius")]
  public static extern void Edit_Circle_By_Radius(long jarg1, float[] jarg2, double jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Circular_Arc")]
  public static extern void Edit_Circular_Arc(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Circular_Chord")]
  public static extern void Edit_Circular_Chord(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Circular_Wedge")]
  public static extern void Edit_Circular_Wedge(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Cutting_Plane")]
  public static extern void Edit_Cutting_Plane(long jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Cutting_Section")]
  public static extern void Edit_Cutting_Section(long jarg1, int jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Cylinder")]
  public static extern void Edit_Cylinder(long jarg1, float[] jarg2, float[] jarg3, double jarg4, string jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Ellipse")]
  public static extern void Edit_Ellipse(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Elliptical_Arc")]
  public static extern void Edit_Elliptical_Arc(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4, double jarg5, double jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Grid")]
  public static extern void Edit_Grid(long jarg1, string jarg2, float[] jarg3, float[] jarg4, float[] jarg5, int jarg6, int jarg7);

  /// <summary>
  /// The four ints pick the part of the image to overwrite, and the byte array holds the
  /// replacement pixels, pinned and passed without a length. It must cover the whole area the four
  /// ints describe.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Image")]
  public static extern void Edit_Image(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, byte[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Image_Options")]
  public static extern void Edit_Image_Options(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Infinite_Line")]
  public static extern void Edit_Infinite_Line(long jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Infinite_Ray")]
  public static extern void Edit_Infinite_Ray(long jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Line")]
  public static extern void Edit_Line(long jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Marker")]
  public static extern void Edit_Marker(long jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// The four ints pick the block of mesh points to replace, and the float array supplies them at
  /// three floats per point. Replacing 2 rows of 3 points therefore needs 18 floats.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Mesh")]
  public static extern void Edit_Mesh(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_NURBS_Curve")]
  public static extern void Edit_NURBS_Curve(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, float[] jarg6, float[] jarg7, float[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_NURBS_Surface")]
  public static extern void Edit_NURBS_Surface(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8, int jarg9, float[] jarg10, float[] jarg11, float[] jarg12, float[] jarg13);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_NURBS_Surface_Knots")]
  public static extern void Edit_NURBS_Surface_Knots(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, float[] jarg6, float[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_NURBS_Surface_Points")]
  public static extern void Edit_NURBS_Surface_Points(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_NURBS_Surface_Weights")]
  public static extern void Edit_NURBS_Surface_Weights(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_PolyCylinder")]
  public static extern void Edit_PolyCylinder(long jarg1, int jarg2, float[] jarg3, int jarg4, float[] jarg5, string jarg6);

  /// <summary>
  /// The three ints describe which points change, and the float array supplies new points at three
  /// floats each. Edit_Polyline below takes the identical layout.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Polygon")]
  public static extern void Edit_Polygon(long jarg1, int jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Polyline")]
  public static extern void Edit_Polyline(long jarg1, int jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Shell_Faces")]
  public static extern void Edit_Shell_Faces(long jarg1, int jarg2, int jarg3, int jarg4, int[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Shell_Points")]
  public static extern void Edit_Shell_Points(long jarg1, int jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Sphere")]
  public static extern void Edit_Sphere(long jarg1, float[] jarg2, double jarg3, float[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Edit_Text")]
  public static extern void Edit_Text(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, string jarg6);

  /// <summary>
  /// Each End_*_Search takes nothing, so it closes whatever search of its kind Begin started.
  /// Calling Find_* after the End has no open iteration behind it.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_End_Alias_Search")]
  public static extern void End_Alias_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Callback_Name_Search")]
  public static extern void End_Callback_Name_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Color_Name_Search")]
  public static extern void End_Color_Name_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Contents_Search")]
  public static extern void End_Contents_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Error_Handler_Search")]
  public static extern void End_Error_Handler_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Exit_Handler_Search")]
  public static extern void End_Exit_Handler_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Font_Search")]
  public static extern void End_Font_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Glyph_Search")]
  public static extern void End_Glyph_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Line_Style_Search")]
  public static extern void End_Line_Style_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Named_Style_Search")]
  public static extern void End_Named_Style_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Open_Item_Search")]
  public static extern void End_Open_Item_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Open_Segment_Search")]
  public static extern void End_Open_Segment_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Segment_Search")]
  public static extern void End_Segment_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Shader_Search")]
  public static extern void End_Shader_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Shell_Selection")]
  public static extern void End_Shell_Selection();

  [DllImport(HCSDLL, EntryPoint="CSharp_End_Texture_Search")]
  public static extern void End_Texture_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Exit_Program")]
  public static extern void Exit_Program();

  /// <summary>
  /// Like Compute_Circumcuboid, but the second ANSI string filters what counts toward the box. The
  /// two float arrays receive the corners, three floats each, and should only be read when the U1
  /// bool is true.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Filter_Circumcuboid")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Filter_Circumcuboid(string jarg1, string jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Filter_Circumcuboid_By_Key")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Filter_Circumcuboid_By_Key(long jarg1, string jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Filter_Circumsphere")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Filter_Circumsphere(string jarg1, string jarg2, float[] jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Filter_Circumsphere_By_Key")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Filter_Circumsphere_By_Key(long jarg1, string jarg2, float[] jarg3, out float jarg4);

  /// <summary>
  /// A StringBuilder argument is marshalled as a native buffer of its current Capacity. The callee
  /// writes into it, and the text up to the first null is copied back on return. No length is
  /// passed, so set the Capacity beforehand to the longest expected result. A builder created with
  /// new StringBuilder(256), for example, offers 256 characters plus the terminator.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Alias")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Alias(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Callback_Name")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Callback_Name(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Color_Name")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Color_Name(System.Text.StringBuilder jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// Each true result gives one item: its text in the StringBuilder and its key through out long.
  /// Loop until false, then call End_Contents_Search.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Contents")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Contents(System.Text.StringBuilder jarg1, out long jarg2);

  /// <summary>
  /// The out parameter receives a native function pointer, which the marshaller wraps back into an
  /// HCSU.errfunc value. The Begin and End error-handler search stubs bracket calls to it.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Error_Handler")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Error_Handler(out HCSU.errfunc jarg1);

  /// <summary>
  /// HandleRef holds an IntPtr together with the object that owns it, and keeps that object alive
  /// for the duration of the call. The native side gets only the pointer value, so anything it
  /// writes goes to the memory that pointer addresses.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Exit_Handler")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Exit_Handler(HandleRef jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Font")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Font(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Glyph")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Glyph(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Line_Style")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Line_Style(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Named_Style")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Named_Style(System.Text.StringBuilder jarg1);

  /// <summary>
  /// A true result delivers one open item: its key through the first out long, text in the
  /// StringBuilder and two ints through the remaining outs. Show_Open_Item_Count can size any list
  /// before the loop.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Open_Item")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Open_Item(out long jarg1, System.Text.StringBuilder jarg2, out int jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Open_Segment")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Open_Segment(System.Text.StringBuilder jarg1);

  /// <summary>
  /// Takes nothing and returns a U1 bool, so it advances within the selection left by the last
  /// Compute_Selection* call. Looping while it returns true walks the further hits, and the
  /// Show_Selection_* stubs read the current one.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Related_Selection")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Related_Selection();

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Segment")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Segment(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Shader")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Shader(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Find_Texture")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Find_Texture(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Flush_Attributes")]
  public static extern void Flush_Attributes(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Flush_By_Key")]
  public static extern void Flush_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Flush_Contents")]
  public static extern void Flush_Contents(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Flush_Geometry")]
  public static extern void Flush_Geometry(string jarg1);

  /// <summary>
  /// Returns a new 64-bit key built from the key passed in, shaped by the ANSI option string.
  /// Generate_Poly_From_Geometry and Generate_Shell_From_Geometry below follow the same key-in,
  /// key-out form.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Generate_Edges")]
  public static extern long Generate_Edges(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Generate_Error")]
  public static extern void Generate_Error(int jarg1, int jarg2, int jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Generate_Poly_From_Geometry")]
  public static extern long Generate_Poly_From_Geometry(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Generate_Shell_From_Geometry")]
  public static extern long Generate_Shell_From_Geometry(long jarg1, string jarg2);

  /// <summary>
  /// Returns the key of the include it creates. The _By_Key variant takes the included segment's
  /// key, and _Key_By_Key also takes a second key.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Include_Segment")]
  public static extern long Include_Segment(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Include_Segment_By_Key")]
  public static extern long Include_Segment_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Include_Segment_Key_By_Key")]
  public static extern long Include_Segment_Key_By_Key(long jarg1, long jarg2);

  /// <summary>
  /// The int gives how many points the float array holds, three floats each, so a 4-point area
  /// needs 12 floats. The ANSI string carries options, and the result is the light's key.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Area_Light")]
  public static extern long Insert_Area_Light(int jarg1, float[] jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Circle")]
  public static extern long Insert_Circle(float[] jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Circle_By_Radius")]
  public static extern long Insert_Circle_By_Radius(float[] jarg1, double jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Circular_Arc")]
  public static extern long Insert_Circular_Arc(float[] jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Circular_Chord")]
  public static extern long Insert_Circular_Chord(float[] jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Circular_Wedge")]
  public static extern long Insert_Circular_Wedge(float[] jarg1, float[] jarg2, float[] jarg3);

  /// <summary>
  /// Same placement and format arguments as Insert_Image, but the extra int gives the byte length
  /// of the compressed data. Pass the exact number of valid bytes, since the array is pinned
  /// without a length.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Compressed_Image")]
  public static extern long Insert_Compressed_Image(double jarg1, double jarg2, double jarg3, string jarg4, int jarg5, int jarg6, int jarg7, byte[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Cutting_Plane")]
  public static extern long Insert_Cutting_Plane(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Cutting_Section")]
  public static extern long Insert_Cutting_Section(int jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Cylinder")]
  public static extern long Insert_Cylinder(float[] jarg1, float[] jarg2, double jarg3, string jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Distant_Light")]
  public static extern long Insert_Distant_Light(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Ellipse")]
  public static extern long Insert_Ellipse(float[] jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Elliptical_Arc")]
  public static extern long Insert_Elliptical_Arc(float[] jarg1, float[] jarg2, float[] jarg3, double jarg4, double jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Grid")]
  public static extern long Insert_Grid(string jarg1, float[] jarg2, float[] jarg3, float[] jarg4, int jarg5, int jarg6);

  /// <summary>
  /// Three doubles place the image, the ANSI string names its format, and the two ints give width
  /// and height. The byte array must hold the whole pixel block: width times height times the bytes
  /// per pixel that Show_Image_Bytes_Per_Pixel reports later. A 640 × 480 image at 3 bytes per
  /// pixel, for example, needs 921,600 bytes.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Image")]
  public static extern long Insert_Image(double jarg1, double jarg2, double jarg3, string jarg4, int jarg5, int jarg6, byte[] jarg7);

  /// <summary>
  /// Same arguments as Insert_Image, but the name marks the data as kept by reference. The
  /// marshaller pins the byte array only for this call, so if the engine holds the pointer, the
  /// caller must pin the array itself and keep it pinned while the image exists.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Image_By_Ref")]
  public static extern long Insert_Image_By_Ref(double jarg1, double jarg2, double jarg3, string jarg4, int jarg5, int jarg6, byte[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Infinite_Line")]
  public static extern long Insert_Infinite_Line(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Infinite_Ray")]
  public static extern long Insert_Infinite_Ray(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Ink")]
  public static extern long Insert_Ink(double jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Takes six doubles, but Show_Line returns the coordinates as floats. A value read back
  /// therefore has float precision: 0.1, for example, returns as roughly 0.100000001. Exact
  /// comparison with the doubles originally passed can fail.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Line")]
  public static extern long Insert_Line(double jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Local_Light")]
  public static extern long Insert_Local_Light(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Marker")]
  public static extern long Insert_Marker(double jarg1, double jarg2, double jarg3);

  /// <summary>
  /// The two ints give the mesh's row and column counts, and the float array holds every point at
  /// three floats each. Worked: a 3 × 4 mesh has 12 points and needs 36 floats. Show_Mesh_Size
  /// returns the same two counts for reading the mesh back.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Mesh")]
  public static extern long Insert_Mesh(int jarg1, int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Mesh_By_Ref")]
  public static extern long Insert_Mesh_By_Ref(int jarg1, int jarg2, float[] jarg3);

  /// <summary>
  /// Under the standard NURBS rule the knot array holds control points plus degree plus one values.
  /// Worked: degree 3 with 4 control points needs 8 knots, at three floats per control point and
  /// one weight each. The two trailing doubles bound the parameter range that is drawn.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_NURBS_Curve")]
  public static extern long Insert_NURBS_Curve(int jarg1, int jarg2, float[] jarg3, float[] jarg4, float[] jarg5, double jarg6, double jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_NURBS_Surface")]
  public static extern long Insert_NURBS_Surface(int jarg1, int jarg2, int jarg3, int jarg4, float[] jarg5, float[] jarg6, float[] jarg7, float[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_PolyCylinder")]
  public static extern long Insert_PolyCylinder(int jarg1, float[] jarg2, int jarg3, float[] jarg4, string jarg5);

  /// <summary>
  /// The int gives how many points the float array holds, three floats each, so a triangle passes 3
  /// with 9 floats. The return value is the new polygon's key.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Polygon")]
  public static extern long Insert_Polygon(int jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Polyline")]
  public static extern long Insert_Polyline(int jarg1, float[] jarg2);

  /// <summary>
  /// Point count, float points at three floats each, then the face-list length and the int face
  /// list. Each face is listed as its vertex count followed by that many point indices. Worked: one
  /// triangle over points 0, 1 and 2 is {3, 0, 1, 2}, so the face-list length is 4 and the point
  /// array holds 9 floats.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Shell")]
  public static extern long Insert_Shell(int jarg1, float[] jarg2, int jarg3, int[] jarg4);

  /// <summary>
  /// Arguments are identical to Insert_Shell. As with the other _By_Ref stubs, both arrays are
  /// pinned only for this call, so the caller must pin them for longer if the engine keeps their
  /// addresses.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Shell_By_Ref")]
  public static extern long Insert_Shell_By_Ref(int jarg1, float[] jarg2, int jarg3, int[] jarg4);

  /// <summary>
  /// Adds a second int count and int array to the Insert_Shell layout. Show_Shell_By_Tristrips_Size
  /// returns the three counts needed to read the shell back in this form.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Shell_By_Tristrips")]
  public static extern long Insert_Shell_By_Tristrips(int jarg1, float[] jarg2, int jarg3, int[] jarg4, int jarg5, int[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Shell_From_Region")]
  public static extern long Insert_Shell_From_Region(long jarg1, int jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Sphere")]
  public static extern long Insert_Sphere(float[] jarg1, double jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Spot_Light")]
  public static extern long Insert_Spot_Light(float[] jarg1, float[] jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_String_Cursor")]
  public static extern long Insert_String_Cursor(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Text")]
  public static extern long Insert_Text(double jarg1, double jarg2, double jarg3, string jarg4);

  /// <summary>
  /// Like Insert_Text, but the byte array supplies the encoding as raw bytes, pinned with no
  /// length. Show_Text_With_Encoding returns text and encoding in the same two forms.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Text_With_Encoding")]
  public static extern long Insert_Text_With_Encoding(double jarg1, double jarg2, double jarg3, string jarg4, byte[] jarg5);

  /// <summary>
  /// The text goes as a ushort array of 16-bit units, pinned with no length. The end of the text
  /// has to be recognisable from the data itself. Show_Unicode_Text reads it back into a caller
  /// array of the same type.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Insert_Unicode_Text")]
  public static extern long Insert_Unicode_Text(double jarg1, double jarg2, double jarg3, ushort[] jarg4);

  /// <summary>
  /// The MSet_* stubs write per-item attributes onto the item given by the key: a starting offset
  /// and a count pick a contiguous run, followed by the values. The MSet_Specific_* and MSet_Spec_*
  /// forms take a count plus an int array of explicit indices instead. Either way the value array
  /// must hold count entries of the per-item width, since its length is not passed.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Character_Attributes")]
  public static extern void MSet_Character_Attributes(long jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Face_Colors_By_FIndex")]
  public static extern void MSet_Face_Colors_By_FIndex(long jarg1, string jarg2, int jarg3, int jarg4, float[] jarg5);

  /// <summary>
  /// Colour values come as three floats per face, the same triple Show_Color_By_Value returns as
  /// three out floats, so coloring 4 faces needs 12 floats. The ANSI strings name the geometry kind
  /// and the colour space.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Face_Colors_By_Value")]
  public static extern void MSet_Face_Colors_By_Value(long jarg1, string jarg2, int jarg3, string jarg4, int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Face_Normals")]
  public static extern void MSet_Face_Normals(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Face_Regions")]
  public static extern void MSet_Face_Regions(long jarg1, int jarg2, int jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Face_Visibilities")]
  public static extern void MSet_Face_Visibilities(long jarg1, int jarg2, int jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Region_Faces")]
  public static extern void MSet_Region_Faces(long jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The int gives how many indices the int array holds, and the float array gives three floats per
  /// listed face, so colouring faces {2, 7} takes count 2 and 6 floats. Indices need not be
  /// contiguous, unlike the offset-and-count forms.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Spec_Face_Col_By_FIndex")]
  public static extern void MSet_Spec_Face_Col_By_FIndex(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Spec_Face_Col_By_Value")]
  public static extern void MSet_Spec_Face_Col_By_Value(long jarg1, int jarg2, int[] jarg3, string jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Spec_Vert_Col_By_FIndex")]
  public static extern void MSet_Spec_Vert_Col_By_FIndex(long jarg1, string jarg2, int jarg3, int[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Spec_Vert_Col_By_Value")]
  public static extern void MSet_Spec_Vert_Col_By_Value(long jarg1, string jarg2, int jarg3, int[] jarg4, string jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Spec_Vertex_Parameters")]
  public static extern void MSet_Spec_Vertex_Parameters(long jarg1, int jarg2, int[] jarg3, int jarg4, float[] jarg5);

  /// <summary>
  /// The count gives how many edges are listed. Each edge is given by one entry in each of the two
  /// int arrays, with one visibility byte per edge, so 5 edges take two int arrays and a byte array
  /// of 5 entries each.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Specific_Edge_Vis")]
  public static extern void MSet_Specific_Edge_Vis(long jarg1, int jarg2, int[] jarg3, int[] jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Specific_Face_Normals")]
  public static extern void MSet_Specific_Face_Normals(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Specific_Face_Vis")]
  public static extern void MSet_Specific_Face_Vis(long jarg1, int jarg2, int[] jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Specific_Vertex_Normals")]
  public static extern void MSet_Specific_Vertex_Normals(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Specific_Vertex_Vis")]
  public static extern void MSet_Specific_Vertex_Vis(long jarg1, int jarg2, int[] jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Vertex_Colors_By_FIndex")]
  public static extern void MSet_Vertex_Colors_By_FIndex(long jarg1, string jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Vertex_Colors_By_Value")]
  public static extern void MSet_Vertex_Colors_By_Value(long jarg1, string jarg2, int jarg3, string jarg4, int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Vertex_Colors_By_Value4")]
  public static extern void MSet_Vertex_Colors_By_Value4(long jarg1, string jarg2, int jarg3, string jarg4, int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Vertex_Normals")]
  public static extern void MSet_Vertex_Normals(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Vertex_Parameters")]
  public static extern void MSet_Vertex_Parameters(long jarg1, int jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MSet_Vertex_Visibilities")]
  public static extern void MSet_Vertex_Visibilities(long jarg1, int jarg2, int jarg3, byte[] jarg4);

  /// <summary>
  /// The MShow_* stubs mirror the MSet_* layouts but fill caller arrays in place. The arrays must
  /// be allocated for count items of the per-item width before the call. Reading normals for 10
  /// vertices, for example, needs 30 floats.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Character_Attributes")]
  public static extern void MShow_Character_Attributes(long jarg1, int jarg2, int jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Colors_By_FIndex")]
  public static extern void MShow_Face_Colors_By_FIndex(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Colors_By_Value")]
  public static extern void MShow_Face_Colors_By_Value(long jarg1, int jarg2, int jarg3, float[] jarg4);

  /// <summary>
  /// The _W_Ex variants add a byte array next to the values and return an int. Give that byte array
  /// one slot per requested item and read the values together with it. Count, not array length,
  /// sets how much is written.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Colors_With_Ex")]
  public static extern int MShow_Face_Colors_With_Ex(long jarg1, string jarg2, int jarg3, int jarg4, byte[] jarg5, float[] jarg6, float[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Normals")]
  public static extern void MShow_Face_Normals(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Normals_W_Ex")]
  public static extern int MShow_Face_Normals_W_Ex(long jarg1, int jarg2, int jarg3, byte[] jarg4, float[] jarg5);

  /// <summary>
  /// MShow_Face_Regions_Count returns through out int the number of entries this stub writes. Call
  /// it first and allocate the int array from that number, since the array goes over with no
  /// length.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Regions")]
  public static extern void MShow_Face_Regions(long jarg1, out int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Regions_Count")]
  public static extern void MShow_Face_Regions_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Vis_W_Ex")]
  public static extern int MShow_Face_Vis_W_Ex(long jarg1, int jarg2, int jarg3, byte[] jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Face_Visibilities")]
  public static extern void MShow_Face_Visibilities(long jarg1, int jarg2, int jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Net_Face_Normals")]
  public static extern void MShow_Net_Face_Normals(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Net_Vertex_Normals")]
  public static extern void MShow_Net_Vertex_Normals(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Partial_Face_Regions")]
  public static extern void MShow_Partial_Face_Regions(long jarg1, int jarg2, int jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Region_Faces")]
  public static extern void MShow_Region_Faces(long jarg1, int jarg2, out int jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Region_Faces_Count")]
  public static extern void MShow_Region_Faces_Count(long jarg1, int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Face_Col_By_FInd")]
  public static extern void MShow_Spec_Face_Col_By_FInd(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Face_Col_By_Value")]
  public static extern void MShow_Spec_Face_Col_By_Value(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Face_Colors_W_Ex")]
  public static extern int MShow_Spec_Face_Colors_W_Ex(long jarg1, string jarg2, int jarg3, int[] jarg4, byte[] jarg5, float[] jarg6, float[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Face_Normals_W_Ex")]
  public static extern int MShow_Spec_Face_Normals_W_Ex(long jarg1, int jarg2, int[] jarg3, byte[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Face_Vis_W_Ex")]
  public static extern int MShow_Spec_Face_Vis_W_Ex(long jarg1, int jarg2, int[] jarg3, byte[] jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vert_Col_By_FInd")]
  public static extern void MShow_Spec_Vert_Col_By_FInd(long jarg1, string jarg2, int jarg3, int[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vert_Col_By_Value")]
  public static extern void MShow_Spec_Vert_Col_By_Value(long jarg1, string jarg2, int jarg3, int[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vert_Colors_W_Ex")]
  public static extern int MShow_Spec_Vert_Colors_W_Ex(long jarg1, string jarg2, int jarg3, int[] jarg4, byte[] jarg5, float[] jarg6, float[] jarg7, float[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vert_Normals_W_Ex")]
  public static extern int MShow_Spec_Vert_Normals_W_Ex(long jarg1, int jarg2, int[] jarg3, byte[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vertex_Parameters")]
  public static extern void MShow_Spec_Vertex_Parameters(long jarg1, int jarg2, int[] jarg3, out int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vertex_Params_W_E")]
  public static extern int MShow_Spec_Vertex_Params_W_E(long jarg1, int jarg2, int[] jarg3, byte[] jarg4, out int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Spec_Vertex_Vis_W_Ex")]
  public static extern int MShow_Spec_Vertex_Vis_W_Ex(long jarg1, int jarg2, int[] jarg3, byte[] jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Specific_Edge_Vis")]
  public static extern void MShow_Specific_Edge_Vis(long jarg1, int jarg2, int[] jarg3, int[] jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Specific_Face_Normals")]
  public static extern void MShow_Specific_Face_Normals(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Specific_Face_Vis")]
  public static extern void MShow_Specific_Face_Vis(long jarg1, int jarg2, int[] jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Specific_Vert_Normals")]
  public static extern void MShow_Specific_Vert_Normals(long jarg1, int jarg2, int[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Specific_Vertex_Vis")]
  public static extern void MShow_Specific_Vertex_Vis(long jarg1, int jarg2, int[] jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Colors_By_FInd")]
  public static extern void MShow_Vertex_Colors_By_FInd(long jarg1, string jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Colors_By_Value")]
  public static extern void MShow_Vertex_Colors_By_Value(long jarg1, string jarg2, int jarg3, int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Colors_With_Ex")]
  public static extern int MShow_Vertex_Colors_With_Ex(long jarg1, string jarg2, int jarg3, int jarg4, byte[] jarg5, float[] jarg6, float[] jarg7, float[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Normals")]
  public static extern void MShow_Vertex_Normals(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Normals_W_Ex")]
  public static extern int MShow_Vertex_Normals_W_Ex(long jarg1, int jarg2, int jarg3, byte[] jarg4, float[] jarg5);

  /// <summary>
  /// Returns the number of floats per vertex parameter, which sizes the MShow_Vertex_Parameters
  /// call that follows. Worked: with a width of 2 and 100 vertices, the float array needs 200
  /// entries.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Parameter_Size")]
  public static extern void MShow_Vertex_Parameter_Size(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Parameters")]
  public static extern void MShow_Vertex_Parameters(long jarg1, int jarg2, int jarg3, out int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Parameters_W_Ex")]
  public static extern int MShow_Vertex_Parameters_W_Ex(long jarg1, int jarg2, int jarg3, byte[] jarg4, out int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Vis_W_Ex")]
  public static extern int MShow_Vertex_Vis_W_Ex(long jarg1, int jarg2, int jarg3, byte[] jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_MShow_Vertex_Visibilities")]
  public static extern void MShow_Vertex_Visibilities(long jarg1, int jarg2, int jarg3, byte[] jarg4);

  /// <summary>
  /// The MUnSet_* stubs clear per-item attributes over the same offset-and-count or index-array
  /// selections that MSet_* uses. They write nothing back, so no output arrays are needed.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Character_Attributes")]
  public static extern void MUnSet_Character_Attributes(long jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Face_Colors")]
  public static extern void MUnSet_Face_Colors(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Face_Normals")]
  public static extern void MUnSet_Face_Normals(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Face_Visibilities")]
  public static extern void MUnSet_Face_Visibilities(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Spec_Face_Colors")]
  public static extern void MUnSet_Spec_Face_Colors(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Spec_Vert_Parameters")]
  public static extern void MUnSet_Spec_Vert_Parameters(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Spec_Vertex_Colors")]
  public static extern void MUnSet_Spec_Vertex_Colors(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Spec_Vertex_Colors2")]
  public static extern void MUnSet_Spec_Vertex_Colors2(long jarg1, string jarg2, int jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Specific_Edge_Vis")]
  public static extern void MUnSet_Specific_Edge_Vis(long jarg1, int jarg2, int[] jarg3, int[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Specific_Face_Normals")]
  public static extern void MUnSet_Specific_Face_Normals(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Specific_Face_Vis")]
  public static extern void MUnSet_Specific_Face_Vis(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Specific_Vert_Normals")]
  public static extern void MUnSet_Specific_Vert_Normals(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Specific_Vertex_Vis")]
  public static extern void MUnSet_Specific_Vertex_Vis(long jarg1, int jarg2, int[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Vertex_Colors")]
  public static extern void MUnSet_Vertex_Colors(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Vertex_Colors2")]
  public static extern void MUnSet_Vertex_Colors2(long jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Vertex_Normals")]
  public static extern void MUnSet_Vertex_Normals(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Vertex_Parameters")]
  public static extern void MUnSet_Vertex_Parameters(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_MUnSet_Vertex_Visibilities")]
  public static extern void MUnSet_Vertex_Visibilities(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Modify_Color_Map")]
  public static extern void Modify_Color_Map(int jarg1, string jarg2);

  /// <summary>
  /// The first int gives where in the map to start and the second how many colours follow, at three
  /// floats each. Worked: replacing 4 entries needs 12 floats.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Modify_Color_Map_By_Value")]
  public static extern void Modify_Color_Map_By_Value(int jarg1, string jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_By_Key")]
  public static extern void Move_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Distant_Light")]
  public static extern void Move_Distant_Light(long jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Image")]
  public static extern void Move_Image(long jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Key_By_Key")]
  public static extern void Move_Key_By_Key(long jarg1, long jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Light_Position")]
  public static extern void Move_Light_Position(long jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Light_Target")]
  public static extern void Move_Light_Target(long jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Segment")]
  public static extern void Move_Segment(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_String_Cursor")]
  public static extern void Move_String_Cursor(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Move_Text")]
  public static extern void Move_Text(long jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Named_Style_Segment")]
  public static extern long Named_Style_Segment(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Named_Style_Segment_By_Key")]
  public static extern long Named_Style_Segment_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Edge")]
  public static extern void Open_Edge(int jarg1, int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Face")]
  public static extern void Open_Face(int jarg1);

  /// <summary>
  /// Takes a geometry key and makes it current, so the keyless geometry-level Set_* stubs and
  /// Open_Face, Open_Vertex or Open_Edge inside it act on this geometry until Close_Geometry.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Geometry")]
  public static extern void Open_Geometry(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_LOD")]
  public static extern void Open_LOD(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Region")]
  public static extern void Open_Region(int jarg1);

  /// <summary>
  /// Returns a key and makes the named segment current. Open_Segment_By_Key below returns nothing
  /// because the caller already has the key. Open_Segment_Key_By_Key returns the key of a child
  /// named by the string under the given key.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Segment")]
  public static extern long Open_Segment(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Segment_By_Key")]
  public static extern void Open_Segment_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Segment_Key_By_Key")]
  public static extern long Open_Segment_Key_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Trim")]
  public static extern void Open_Trim(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Open_Vertex")]
  public static extern void Open_Vertex(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Optimize_Segment_Tree")]
  public static extern void Optimize_Segment_Tree(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Optimize_Segment_Tree_By_Key")]
  public static extern void Optimize_Segment_Tree_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Orbit_Camera")]
  public static extern void Orbit_Camera(double jarg1, double jarg2);

  /// <summary>
  /// The PShow_Net_* stubs query through a key path: the int gives how many keys the long array
  /// holds, read from element 0. A path of three keys passes 3 and an array of at least 3 elements.
  /// String results come back into StringBuilder buffers and numbers through out parameters.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Callback")]
  public static extern void PShow_Net_Callback(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera")]
  public static extern void PShow_Net_Camera(int jarg1, long[] jarg2, float[] jarg3, float[] jarg4, float[] jarg5, out float jarg6, out float jarg7, System.Text.StringBuilder jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_By_Volume")]
  public static extern void PShow_Net_Camera_By_Volume(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3, out float jarg4, out float jarg5, out float jarg6, out float jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_Field")]
  public static extern void PShow_Net_Camera_Field(int jarg1, long[] jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_Near_Limit")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PShow_Net_Camera_Near_Limit(int jarg1, long[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_Position")]
  public static extern void PShow_Net_Camera_Position(int jarg1, long[] jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_Projection")]
  public static extern void PShow_Net_Camera_Projection(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_Target")]
  public static extern void PShow_Net_Camera_Target(int jarg1, long[] jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Camera_Up_Vector")]
  public static extern void PShow_Net_Camera_Up_Vector(int jarg1, long[] jarg2, out float jarg3, out float jarg4, out float jarg5);

  /// <summary>
  /// PShow_Net_Clip_Region_Size, next, takes the same count and key path and returns the two counts
  /// needed to allocate the float array here, since it goes over with no length.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Clip_Region")]
  public static extern void PShow_Net_Clip_Region(int jarg1, long[] jarg2, out int jarg3, out int jarg4, float[] jarg5, System.Text.StringBuilder jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Clip_Region_Size")]
  public static extern void PShow_Net_Clip_Region_Size(int jarg1, long[] jarg2, out int jarg3, out int jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Color")]
  public static extern void PShow_Net_Color(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Color_Map")]
  public static extern void PShow_Net_Color_Map(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// The out int reports how many colours were written, three floats each.
  /// PShow_Net_Color_Map_Count, just below, gives that number ahead of time for sizing the array.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Color_Map_By_Value")]
  public static extern void PShow_Net_Color_Map_By_Value(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3, out int jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Color_Map_Count")]
  public static extern void PShow_Net_Color_Map_Count(int jarg1, long[] jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Color_Map_Length")]
  public static extern void PShow_Net_Color_Map_Length(int jarg1, long[] jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Conditions")]
  public static extern void PShow_Net_Conditions(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// Returns the text length of the conditions along the path. Set the StringBuilder capacity for
  /// PShow_Net_Conditions to at least this value plus one for the terminator.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Conditions_Length")]
  public static extern void PShow_Net_Conditions_Length(int jarg1, long[] jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Driver_Options")]
  public static extern void PShow_Net_Driver_Options(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Edge_Pattern")]
  public static extern void PShow_Net_Edge_Pattern(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Edge_Pattern_Exp")]
  public static extern void PShow_Net_Edge_Pattern_Exp(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Edge_Weight")]
  public static extern void PShow_Net_Edge_Weight(int jarg1, long[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Explicit_Color")]
  public static extern void PShow_Net_Explicit_Color(int jarg1, long[] jarg2, string jarg3, string jarg4, float[] jarg5, System.Text.StringBuilder jarg6, System.Text.StringBuilder jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Face_Pattern")]
  public static extern void PShow_Net_Face_Pattern(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Glyph")]
  public static extern void PShow_Net_Glyph(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Glyph_Size")]
  public static extern void PShow_Net_Glyph_Size(int jarg1, long[] jarg2, string jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Handedness")]
  public static extern void PShow_Net_Handedness(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Heuristics")]
  public static extern void PShow_Net_Heuristics(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Line_Pattern")]
  public static extern void PShow_Net_Line_Pattern(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Line_Pattern_Exp")]
  public static extern void PShow_Net_Line_Pattern_Exp(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Line_Style")]
  public static extern void PShow_Net_Line_Style(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Line_Style_Size")]
  public static extern void PShow_Net_Line_Style_Size(int jarg1, long[] jarg2, string jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Line_Weight")]
  public static extern void PShow_Net_Line_Weight(int jarg1, long[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Marker_Size")]
  public static extern void PShow_Net_Marker_Size(int jarg1, long[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Marker_Symbol")]
  public static extern void PShow_Net_Marker_Symbol(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Modelling_Matrix")]
  public static extern void PShow_Net_Modelling_Matrix(int jarg1, long[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Named_Style")]
  public static extern long PShow_Net_Named_Style(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Rendering_Options")]
  public static extern void PShow_Net_Rendering_Options(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Selectability")]
  public static extern void PShow_Net_Selectability(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Shader")]
  public static extern void PShow_Net_Shader(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Text_Alignment")]
  public static extern void PShow_Net_Text_Alignment(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Text_Font")]
  public static extern void PShow_Net_Text_Font(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Text_Path")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PShow_Net_Text_Path(int jarg1, long[] jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Text_Spacing")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PShow_Net_Text_Spacing(int jarg1, long[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Texture")]
  public static extern void PShow_Net_Texture(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4, out long jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Texture_Matrix")]
  public static extern void PShow_Net_Texture_Matrix(int jarg1, long[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Unicode_Opt_Length")]
  public static extern void PShow_Net_Unicode_Opt_Length(int jarg1, long[] jarg2, out int jarg3);

  /// <summary>
  /// MarshalAs LPWStr makes this StringBuilder a UTF-16 buffer, so Capacity counts 16-bit
  /// characters, not bytes. PShow_Net_Unicode_Opt_Length just above gives the length to size it
  /// with. A length of 40 needs a capacity of at least 41.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Unicode_Options")]
  public static extern void PShow_Net_Unicode_Options(int jarg1, long[] jarg2, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_User_Index_Count")]
  public static extern void PShow_Net_User_Index_Count(int jarg1, long[] jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_User_Indices")]
  public static extern void PShow_Net_User_Indices(int jarg1, long[] jarg2, out int jarg3, out int jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_User_Opt_Length")]
  public static extern void PShow_Net_User_Opt_Length(int jarg1, long[] jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_User_Options")]
  public static extern void PShow_Net_User_Options(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_User_Value")]
  public static extern void PShow_Net_User_Value(int jarg1, long[] jarg2, out long jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Var_Edge_Weight")]
  public static extern void PShow_Net_Var_Edge_Weight(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Var_Line_Weight")]
  public static extern void PShow_Net_Var_Line_Weight(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Var_Marker_Size")]
  public static extern void PShow_Net_Var_Marker_Size(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Visibility")]
  public static extern void PShow_Net_Visibility(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Window")]
  public static extern void PShow_Net_Window(int jarg1, long[] jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Window_Frame")]
  public static extern void PShow_Net_Window_Frame(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_Net_Window_Pattern")]
  public static extern void PShow_Net_Window_Pattern(int jarg1, long[] jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// The PShow_One_Net_* stubs take the same int-counted key path plus an ANSI string naming the
  /// single setting to read. The named setting's value comes back into the StringBuilder, which
  /// needs a Capacity set beforehand.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Callback")]
  public static extern void PShow_One_Net_Callback(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Callback_WD")]
  public static extern void PShow_One_Net_Callback_WD(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4, byte[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Color")]
  public static extern void PShow_One_Net_Color(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Color_By_Index")]
  public static extern void PShow_One_Net_Color_By_Index(int jarg1, long[] jarg2, string jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Color_By_Value")]
  public static extern void PShow_One_Net_Color_By_Value(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4, out float jarg5, out float jarg6, out float jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Color_Map")]
  public static extern void PShow_One_Net_Color_Map(int jarg1, long[] jarg2, int jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Color_Map_By_V")]
  public static extern void PShow_One_Net_Color_Map_By_V(int jarg1, long[] jarg2, int jarg3, System.Text.StringBuilder jarg4, out float jarg5, out float jarg6, out float jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Condition")]
  public static extern void PShow_One_Net_Condition(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Driver_Option")]
  public static extern void PShow_One_Net_Driver_Option(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Heuristic")]
  public static extern void PShow_One_Net_Heuristic(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Rendering_Opti")]
  public static extern void PShow_One_Net_Rendering_Opti(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Selectability")]
  public static extern void PShow_One_Net_Selectability(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Shader_Option")]
  public static extern void PShow_One_Net_Shader_Option(int jarg1, long[] jarg2, string jarg3, string jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Text_Font")]
  public static extern void PShow_One_Net_Text_Font(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Texture")]
  public static extern void PShow_One_Net_Texture(int jarg1, long[] jarg2, string jarg3, string jarg4, System.Text.StringBuilder jarg5);

  /// <summary>
  /// Both the option name here and the matching buffer in PShow_One_Net_Unicode_Opt are marshalled
  /// as UTF-16 through LPWStr. The out int returned here sizes that buffer in 16-bit characters.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Uni_Opt_Len")]
  public static extern void PShow_One_Net_Uni_Opt_Len(int jarg1, long[] jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Unicode_Opt")]
  public static extern void PShow_One_Net_Unicode_Opt(int jarg1, long[] jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder jarg4);

  /// <summary>
  /// Here the caller states the buffer size: the byte array and its length in the last int, with
  /// the long selecting the entry. An int comes back; pass the array's real length, since that int
  /// is the only bound the native side gets.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_User_Data")]
  public static extern int PShow_One_Net_User_Data(int jarg1, long[] jarg2, long jarg3, byte[] jarg4, int jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_User_Index")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool PShow_One_Net_User_Index(int jarg1, long[] jarg2, int jarg3, byte[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_User_Opt_Len")]
  public static extern void PShow_One_Net_User_Opt_Len(int jarg1, long[] jarg2, string jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_User_Option")]
  public static extern void PShow_One_Net_User_Option(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_PShow_One_Net_Visibility")]
  public static extern void PShow_One_Net_Visibility(int jarg1, long[] jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Pan_Camera")]
  public static extern void Pan_Camera(double jarg1, double jarg2);

  /// <summary>
  /// The ANSI input is split using the second string. The int picks which piece goes into the
  /// StringBuilder, and the U1 bool reports whether one was produced.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Parse_String")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Parse_String(string jarg1, string jarg2, int jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Pause")]
  public static extern void Pause();

  [DllImport(HCSDLL, EntryPoint="CSharp_Print_Version")]
  public static extern void Print_Version();

  [DllImport(HCSDLL, EntryPoint="CSharp_QShow_Existence")]
  public static extern int QShow_Existence(string jarg1, string jarg2);

  /// <summary>
  /// The two string parameters are marshalled differently: the first as ANSI, the second as UTF-16
  /// through LPWStr. Names with characters outside the ANSI code page therefore belong in the
  /// second argument.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_QShow_Existence_Unicode")]
  public static extern int QShow_Existence_Unicode(string jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Read_Metafile")]
  public static extern void Read_Metafile(string jarg1, string jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Record_Instance_Handle")]
  public static extern void Record_Instance_Handle(byte[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Record_Profile_Source")]
  public static extern void Record_Profile_Source(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Reference_Geometry")]
  public static extern long Reference_Geometry(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Reference_Geometry_By_Key")]
  public static extern long Reference_Geometry_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Reference_Geometry_Key_By_Ke")]
  public static extern long Reference_Geometry_Key_By_Ke(long jarg1, long jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Regenerate_LOD")]
  public static extern void Regenerate_LOD(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Regenerate_LOD_By_Key")]
  public static extern void Regenerate_LOD_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Relinquish_Memory")]
  public static extern void Relinquish_Memory();

  [DllImport(HCSDLL, EntryPoint="CSharp_Rename_Segment")]
  public static extern void Rename_Segment(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Renumber_Key")]
  public static extern long Renumber_Key(long jarg1, long jarg2, string jarg3);

  /// <summary>
  /// Each string array is marshalled as an array of pointers to temporary ANSI copies, freed after
  /// the call. The int preceding each array gives how many entries it holds, so two message lines
  /// mean a count of 2.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Report_Error")]
  public static extern void Report_Error(int jarg1, int jarg2, int jarg3, int jarg4, string[] jarg5, int jarg6, string[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Reset_System")]
  public static extern void Reset_System();

  [DllImport(HCSDLL, EntryPoint="CSharp_Restart_Ink")]
  public static extern void Restart_Ink();

  [DllImport(HCSDLL, EntryPoint="CSharp_Reverse_Contents_Search")]
  public static extern void Reverse_Contents_Search();

  [DllImport(HCSDLL, EntryPoint="CSharp_Roll_Camera")]
  public static extern void Roll_Camera(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Rollback_Ink")]
  public static extern void Rollback_Ink(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Rotate_Object")]
  public static extern void Rotate_Object(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Rotate_Object_Offaxis")]
  public static extern void Rotate_Object_Offaxis(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Rotate_Texture")]
  public static extern void Rotate_Texture(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Rotate_Texture_Offaxis")]
  public static extern void Rotate_Texture_Offaxis(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Scale_Object")]
  public static extern void Scale_Object(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Scale_Texture")]
  public static extern void Scale_Texture(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Scroll_Text")]
  public static extern void Scroll_Text(long jarg1, int jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Bounding_Cuboid")]
  public static extern void Set_Bounding_Cuboid(float[] jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Bounding_Sphere")]
  public static extern void Set_Bounding_Sphere(float[] jarg1, double jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Callback")]
  public static extern void Set_Callback(string jarg1);

  /// <summary>
  /// The byte array is pinned only for this call. If the engine keeps its address for later
  /// callbacks, the caller must pin the array itself for as long as the callback stays set.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Callback_With_Data")]
  public static extern void Set_Callback_With_Data(string jarg1, byte[] jarg2);

  /// <summary>
  /// The first three float arrays take three floats each. The two doubles give the field and the
  /// string the projection, matching what Show_Camera returns through its three arrays, two out
  /// floats and StringBuilder.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera")]
  public static extern void Set_Camera(float[] jarg1, float[] jarg2, float[] jarg3, double jarg4, double jarg5, string jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_By_Volume")]
  public static extern void Set_Camera_By_Volume(string jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_Field")]
  public static extern void Set_Camera_Field(double jarg1, double jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_Near_Limit")]
  public static extern void Set_Camera_Near_Limit(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_Position")]
  public static extern void Set_Camera_Position(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_Projection")]
  public static extern void Set_Camera_Projection(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_Target")]
  public static extern void Set_Camera_Target(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Camera_Up_Vector")]
  public static extern void Set_Camera_Up_Vector(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Circular_Center")]
  public static extern void Set_Circular_Center(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Circular_Center_By_Key")]
  public static extern void Set_Circular_Center_By_Key(long jarg1, double jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Set_Color and the other Set_* stubs without a key argument act on whatever an earlier
  /// Open_Segment or Open_Geometry made current inside the engine. Call them between an open and
  /// its close, and the attribute lands on that segment or item. The ANSI string uses the engine's
  /// option syntax, and UnSet_Color clears it again.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Color")]
  public static extern void Set_Color(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Color_By_FIndex")]
  public static extern void Set_Color_By_FIndex(string jarg1, double jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Color_By_Index")]
  public static extern void Set_Color_By_Index(string jarg1, int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Color_By_Value")]
  public static extern void Set_Color_By_Value(string jarg1, string jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Color_Map")]
  public static extern void Set_Color_Map(string jarg1);

  /// <summary>
  /// The int gives how many colours the float array holds, at three floats each. Worked: 4 entries
  /// need 12 floats. Show_Color_Map_Count and Show_Color_Map_By_Value read the map back in the same
  /// layout.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Color_Map_By_Value")]
  public static extern void Set_Color_Map_By_Value(string jarg1, int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Conditional_Action")]
  public static extern void Set_Conditional_Action(string jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Conditions")]
  public static extern void Set_Conditions(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Default_Glyphs")]
  public static extern void Set_Default_Glyphs();

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Default_Glyphs_By_Key")]
  public static extern void Set_Default_Glyphs_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Default_Line_Styles")]
  public static extern void Set_Default_Line_Styles();

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Default_Line_Styles_By_K")]
  public static extern void Set_Default_Line_Styles_By_K(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Driver_Options")]
  public static extern void Set_Driver_Options(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Edge_Pattern")]
  public static extern void Set_Edge_Pattern(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Edge_Pattern_Explicit")]
  public static extern void Set_Edge_Pattern_Explicit(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Edge_Weight")]
  public static extern void Set_Edge_Weight(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Explicit_Color")]
  public static extern void Set_Explicit_Color(string jarg1, string jarg2, float[] jarg3, string jarg4, string jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Face_Pattern")]
  public static extern void Set_Face_Pattern(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Faces")]
  public static extern void Set_Faces(int jarg1, int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Geometry_Options")]
  public static extern void Set_Geometry_Options(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Handedness")]
  public static extern void Set_Handedness(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Heuristics")]
  public static extern void Set_Heuristics(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Line_Pattern")]
  public static extern void Set_Line_Pattern(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Line_Pattern_Explicit")]
  public static extern void Set_Line_Pattern_Explicit(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Line_Weight")]
  public static extern void Set_Line_Weight(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Marker_Size")]
  public static extern void Set_Marker_Size(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Marker_Symbol")]
  public static extern void Set_Marker_Symbol(string jarg1);

  /// <summary>
  /// Set replaces the current modelling matrix with the 16 floats given, while
  /// Append_Modelling_Matrix combines the given matrix with the one already present.
  /// UnSet_Modelling_Matrix clears it, and Show_Modelling_Matrix fills a 16-float array with the
  /// current value.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Modelling_Matrix")]
  public static extern void Set_Modelling_Matrix(float[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Normal")]
  public static extern void Set_Normal(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Parameter")]
  public static extern void Set_Parameter(int jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Polygonal_Clip_Region")]
  public static extern void Set_Polygonal_Clip_Region(int jarg1, float[] jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Priority")]
  public static extern void Set_Priority(long jarg1, int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Region")]
  public static extern void Set_Region(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Rendering_Options")]
  public static extern void Set_Rendering_Options(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Selectability")]
  public static extern void Set_Selectability(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Streaming_Mode")]
  public static extern void Set_Streaming_Mode(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Text_Alignment")]
  public static extern void Set_Text_Alignment(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Text_Font")]
  public static extern void Set_Text_Font(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Text_Path")]
  public static extern void Set_Text_Path(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Text_Region")]
  public static extern void Set_Text_Region(int jarg1, float[] jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Text_Size")]
  public static extern void Set_Text_Size(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Text_Spacing")]
  public static extern void Set_Text_Spacing(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Texture_Matrix")]
  public static extern void Set_Texture_Matrix(float[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Trim_Operation")]
  public static extern void Set_Trim_Operation(int jarg1, string jarg2);

  /// <summary>
  /// UTF-16 through LPWStr, unlike the ANSI Set_User_Options. Options with characters outside the
  /// code page belong here.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Unicode_Options")]
  public static extern void Set_Unicode_Options([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// Three 64-bit values pass by value. Show_One_User_Data and UnSet_One_User_Data later take a
  /// long selecting a single entry.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Set_User_Data")]
  public static extern void Set_User_Data(long jarg1, long jarg2, long jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_User_Index")]
  public static extern void Set_User_Index(int jarg1, long jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_User_Options")]
  public static extern void Set_User_Options(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_User_Value")]
  public static extern void Set_User_Value(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Variable_Edge_Weight")]
  public static extern void Set_Variable_Edge_Weight(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Variable_Line_Weight")]
  public static extern void Set_Variable_Line_Weight(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Variable_Marker_Size")]
  public static extern void Set_Variable_Marker_Size(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Visibility")]
  public static extern void Set_Visibility(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Window")]
  public static extern void Set_Window(double jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Window_Frame")]
  public static extern void Set_Window_Frame(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Set_Window_Pattern")]
  public static extern void Set_Window_Pattern(string jarg1);

  /// <summary>
  /// The Show_* stubs with StringBuilder outputs need a Capacity set before the call. Where a
  /// _Count, _Size or _Length stub exists, as with Show_Alias_Count below, call it first so buffers
  /// and arrays can be sized from its result.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Alias")]
  public static extern void Show_Alias(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Alias_Count")]
  public static extern void Show_Alias_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Area_Light")]
  public static extern void Show_Area_Light(long jarg1, out int jarg2, float[] jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Area_Light_Count")]
  public static extern void Show_Area_Light_Count(long jarg1, out int jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// Fills two three-float corner arrays, using the U1 bool to say whether a box is available.
  /// Set_Bounding_Cuboid sets it and UnSet_Bounding_Volume removes it.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Bounding_Cuboid")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Bounding_Cuboid(float[] jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Bounding_Cuboid_By_Key")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Bounding_Cuboid_By_Key(long jarg1, float[] jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Bounding_Info")]
  public static extern void Show_Bounding_Info(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Bounding_Info_By_Key")]
  public static extern void Show_Bounding_Info_By_Key(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Bounding_Sphere")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Bounding_Sphere(float[] jarg1, out float jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Bounding_Sphere_By_Key")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Bounding_Sphere_By_Key(long jarg1, float[] jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Button")]
  public static extern void Show_Button(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Button_Source")]
  public static extern void Show_Button_Source(System.Text.StringBuilder jarg1, System.Text.StringBuilder jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Callback")]
  public static extern void Show_Callback(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Callback_Name_Count")]
  public static extern void Show_Callback_Name_Count(out int jarg1);

  /// <summary>
  /// Output arrays for the three camera vectors take three floats each, two out floats give the
  /// field, and the StringBuilder receives the projection name. Allocate all of them before the
  /// call.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera")]
  public static extern void Show_Camera(float[] jarg1, float[] jarg2, float[] jarg3, out float jarg4, out float jarg5, System.Text.StringBuilder jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_By_Volume")]
  public static extern void Show_Camera_By_Volume(System.Text.StringBuilder jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_Field")]
  public static extern void Show_Camera_Field(out float jarg1, out float jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_Near_Limit")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Camera_Near_Limit(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_Position")]
  public static extern void Show_Camera_Position(out float jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_Projection")]
  public static extern void Show_Camera_Projection(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_Target")]
  public static extern void Show_Camera_Target(out float jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Camera_Up_Vector")]
  public static extern void Show_Camera_Up_Vector(out float jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Character_Attribute_Cou")]
  public static extern void Show_Character_Attribute_Cou(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Circle")]
  public static extern void Show_Circle(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Circle_By_Radius")]
  public static extern void Show_Circle_By_Radius(long jarg1, float[] jarg2, out float jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Circular_Arc")]
  public static extern void Show_Circular_Arc(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Circular_Center")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Circular_Center(long jarg1, out float jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Circular_Chord")]
  public static extern void Show_Circular_Chord(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Circular_Wedge")]
  public static extern void Show_Circular_Wedge(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  /// <summary>
  /// Show_Clip_Region_Size next takes the same output shapes without the float array. Its out int
  /// and int array give what is needed to allocate the points here, at three floats per point.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Clip_Region")]
  public static extern void Show_Clip_Region(out int jarg1, int[] jarg2, float[] jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Clip_Region_Size")]
  public static extern void Show_Clip_Region_Size(out int jarg1, int[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color")]
  public static extern void Show_Color(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_By_Index")]
  public static extern void Show_Color_By_Index(System.Text.StringBuilder jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_By_Value")]
  public static extern void Show_Color_By_Value(System.Text.StringBuilder jarg1, System.Text.StringBuilder jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_Map")]
  public static extern void Show_Color_Map(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_Map_By_Value")]
  public static extern void Show_Color_Map_By_Value(System.Text.StringBuilder jarg1, out int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_Map_Count")]
  public static extern void Show_Color_Map_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_Map_Length")]
  public static extern void Show_Color_Map_Length(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_Name")]
  public static extern void Show_Color_Name(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Color_Name_Count")]
  public static extern void Show_Color_Name_Count(out int jarg1);

  /// <summary>
  /// Show_Compressed_Image_Size just below returns the format text and the three ints needed to
  /// allocate the byte array here. The third int is the size of the compressed data.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Compressed_Image")]
  public static extern void Show_Compressed_Image(long jarg1, out float jarg2, out float jarg3, out float jarg4, System.Text.StringBuilder jarg5, out int jarg6, out int jarg7, out int jarg8, byte[] jarg9);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Compressed_Image_Size")]
  public static extern void Show_Compressed_Image_Size(long jarg1, System.Text.StringBuilder jarg2, out int jarg3, out int jarg4, out int jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Cond_Action_Types")]
  public static extern void Show_Cond_Action_Types(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Conditional_Include")]
  public static extern void Show_Conditional_Include(long jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Conditional_Reference")]
  public static extern long Show_Conditional_Reference(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Conditional_Style")]
  public static extern void Show_Conditional_Style(long jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Conditions")]
  public static extern void Show_Conditions(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Conditions_Length")]
  public static extern void Show_Conditions_Length(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Contents_Count")]
  public static extern void Show_Contents_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Cutting_Plane")]
  public static extern void Show_Cutting_Plane(long jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Cutting_Section")]
  public static extern void Show_Cutting_Section(long jarg1, out int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Cutting_Section_Count")]
  public static extern void Show_Cutting_Section_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Cylinder")]
  public static extern void Show_Cylinder(long jarg1, float[] jarg2, float[] jarg3, out float jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Device_Info")]
  public static extern void Show_Device_Info(string jarg1, string jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Device_Info_By_Key")]
  public static extern void Show_Device_Info_By_Key(long jarg1, string jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Distant_Light")]
  public static extern void Show_Distant_Light(long jarg1, out float jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Driver_Options")]
  public static extern void Show_Driver_Options(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Edge_Pattern")]
  public static extern void Show_Edge_Pattern(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Edge_Pattern_Explicit")]
  public static extern void Show_Edge_Pattern_Explicit(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Edge_Weight")]
  public static extern void Show_Edge_Weight(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Ellipse")]
  public static extern void Show_Ellipse(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Elliptical_Arc")]
  public static extern void Show_Elliptical_Arc(long jarg1, float[] jarg2, float[] jarg3, float[] jarg4, out float jarg5, out float jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Environment")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Environment(string jarg1, System.Text.StringBuilder jarg2);

  /// <summary>
  /// The U1 bool reports whether an error is available. When true, the StringBuilder receives the
  /// text and the two ints receive numeric codes.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Error")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_Error(System.Text.StringBuilder jarg1, out int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Error_Handler_Count")]
  public static extern void Show_Error_Handler_Count(out int jarg1);

  /// <summary>
  /// Returns an int computed natively, not a bool. Use the whole value, since code that tests only
  /// zero or non-zero would discard any count it carries.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Existence")]
  public static extern int Show_Existence(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Existence_By_Key")]
  public static extern int Show_Existence_By_Key(long jarg1, string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Existence_Unicode")]
  public static extern int Show_Existence_Unicode([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Existence_Unicode_By_K")]
  public static extern int Show_Existence_Unicode_By_K(long jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Exit_Handler_Count")]
  public static extern void Show_Exit_Handler_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Explicit_Color")]
  public static extern void Show_Explicit_Color(string jarg1, string jarg2, float[] jarg3, System.Text.StringBuilder jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Face_Pattern")]
  public static extern void Show_Face_Pattern(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Faces")]
  public static extern void Show_Faces(out int jarg1, int[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Faces_Count")]
  public static extern void Show_Faces_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Font")]
  public static extern void Show_Font(string jarg1, System.Text.StringBuilder jarg2, out int jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Font_Count")]
  public static extern void Show_Font_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Font_Info")]
  public static extern void Show_Font_Info(string jarg1, string jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Font_Info_By_Path")]
  public static extern void Show_Font_Info_By_Path(int jarg1, long[] jarg2, string jarg3, string jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Font_Size")]
  public static extern void Show_Font_Size(string jarg1, System.Text.StringBuilder jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Geometry_Options")]
  public static extern void Show_Geometry_Options(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Geometry_Pointer")]
  public static extern void Show_Geometry_Pointer(long jarg1, string jarg2, byte[] jarg3);

  /// <summary>
  /// Data comes back signed, like Define_Glyph's input. Allocate the sbyte array using the out int
  /// from Show_Glyph_Size for the same name.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Glyph")]
  public static extern void Show_Glyph(string jarg1, sbyte[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Glyph_Count")]
  public static extern void Show_Glyph_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Glyph_Size")]
  public static extern void Show_Glyph_Size(string jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Grid")]
  public static extern void Show_Grid(long jarg1, System.Text.StringBuilder jarg2, float[] jarg3, float[] jarg4, float[] jarg5, out int jarg6, out int jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Handedness")]
  public static extern void Show_Handedness(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Heuristics")]
  public static extern void Show_Heuristics(System.Text.StringBuilder jarg1);

  /// <summary>
  /// Show_Image_Size, a few stubs below, returns the same position, format and dimensions without
  /// pixels. Allocate the byte array as width times height times Show_Image_Bytes_Per_Pixel; for
  /// 100 × 50 at 4 bytes that is 20,000 bytes.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Image")]
  public static extern void Show_Image(long jarg1, out float jarg2, out float jarg3, out float jarg4, System.Text.StringBuilder jarg5, out int jarg6, out int jarg7, byte[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Image_Bytes_Per_Pixel")]
  public static extern int Show_Image_Bytes_Per_Pixel(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Image_Format")]
  public static extern void Show_Image_Format(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Image_Name")]
  public static extern void Show_Image_Name(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Image_Size")]
  public static extern void Show_Image_Size(long jarg1, out float jarg2, out float jarg3, out float jarg4, System.Text.StringBuilder jarg5, out int jarg6, out int jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Include_Segment")]
  public static extern long Show_Include_Segment(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Infinite_Line")]
  public static extern void Show_Infinite_Line(long jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6, out float jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Infinite_Ray")]
  public static extern void Show_Infinite_Ray(long jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6, out float jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Intersect_Polyline_Size")]
  public static extern int Show_Intersect_Polyline_Size(int jarg1, float[] jarg2, int jarg3, int[] jarg4, int jarg5, float[] jarg6, int jarg7, int[] jarg8, out int jarg9, out int jarg10);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Key_Status")]
  public static extern void Show_Key_Status(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Key_Type")]
  public static extern void Show_Key_Type(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_LOD_Type")]
  public static extern void Show_LOD_Type(long jarg1, int jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// All six coordinates come back as floats even though Insert_Line took doubles. Values carry
  /// about seven significant digits, so a coordinate set as 123456.789 may read back as 123456.79.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line")]
  public static extern void Show_Line(long jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6, out float jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line_Pattern")]
  public static extern void Show_Line_Pattern(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line_Pattern_Explicit")]
  public static extern void Show_Line_Pattern_Explicit(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line_Style")]
  public static extern void Show_Line_Style(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line_Style_Count")]
  public static extern void Show_Line_Style_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line_Style_Size")]
  public static extern void Show_Line_Style_Size(string jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Line_Weight")]
  public static extern void Show_Line_Weight(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Local_Light")]
  public static extern void Show_Local_Light(long jarg1, out float jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Local_Texture")]
  public static extern void Show_Local_Texture(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Location")]
  public static extern void Show_Location(out float jarg1, out float jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Location_Source")]
  public static extern void Show_Location_Source(System.Text.StringBuilder jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Marker")]
  public static extern void Show_Marker(long jarg1, out float jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Marker_Size")]
  public static extern void Show_Marker_Size(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Marker_Symbol")]
  public static extern void Show_Marker_Symbol(System.Text.StringBuilder jarg1);

  /// <summary>
  /// Both results are 32-bit ints, so each tops out at 2,147,483,647. Compare them only with other
  /// values read the same way.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Memory_Usage")]
  public static extern void Show_Memory_Usage(out int jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Mesh")]
  public static extern void Show_Mesh(long jarg1, out int jarg2, out int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Mesh_Size")]
  public static extern void Show_Mesh_Size(long jarg1, out int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Modelling_Matrix")]
  public static extern void Show_Modelling_Matrix(float[] jarg1);

  /// <summary>
  /// Show_NURBS_Curve_Size below returns four counts that size the three float arrays here. With 4
  /// control points and a degree of 3, that means 12 point floats, 4 weights and 8 knots.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_NURBS_Curve")]
  public static extern void Show_NURBS_Curve(long jarg1, out int jarg2, out int jarg3, float[] jarg4, float[] jarg5, float[] jarg6, out float jarg7, out float jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_NURBS_Curve_Size")]
  public static extern void Show_NURBS_Curve_Size(long jarg1, out int jarg2, out int jarg3, out int jarg4, out int jarg5);

  /// <summary>
  /// Show_NURBS_Surface_Size returns seven counts ahead of this call. Allocate each of the four
  /// float arrays from those counts, since none of them goes over with a length.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_NURBS_Surface")]
  public static extern void Show_NURBS_Surface(long jarg1, out int jarg2, out int jarg3, out int jarg4, out int jarg5, float[] jarg6, float[] jarg7, float[] jarg8, float[] jarg9);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_NURBS_Surface_Size")]
  public static extern void Show_NURBS_Surface_Size(long jarg1, out int jarg2, out int jarg3, out int jarg4, out int jarg5, out int jarg6, out int jarg7, out int jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Named_Style")]
  public static extern long Show_Named_Style(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Named_Style_Count")]
  public static extern void Show_Named_Style_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Named_Style_Segment")]
  public static extern void Show_Named_Style_Segment(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Net_Normal")]
  public static extern void Show_Net_Normal(out float jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Normal")]
  public static extern void Show_Normal(out float jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Callback")]
  public static extern void Show_One_Callback(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Callback_With_Data")]
  public static extern void Show_One_Callback_With_Data(string jarg1, System.Text.StringBuilder jarg2, byte[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Character_Attribute")]
  public static extern void Show_One_Character_Attribute(long jarg1, int jarg2, string jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Color")]
  public static extern void Show_One_Color(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Color_By_Index")]
  public static extern void Show_One_Color_By_Index(string jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Color_By_Value")]
  public static extern void Show_One_Color_By_Value(string jarg1, System.Text.StringBuilder jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Color_Map")]
  public static extern void Show_One_Color_Map(int jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Color_Map_By_Value")]
  public static extern void Show_One_Color_Map_By_Value(int jarg1, System.Text.StringBuilder jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Condition")]
  public static extern void Show_One_Condition(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Conditional_Action")]
  public static extern void Show_One_Conditional_Action(string jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Driver_Option")]
  public static extern void Show_One_Driver_Option(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Heuristic")]
  public static extern void Show_One_Heuristic(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Rendering_Option")]
  public static extern void Show_One_Rendering_Option(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Selectability")]
  public static extern void Show_One_Selectability(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_System_Option")]
  public static extern void Show_One_System_Option(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Text_Font")]
  public static extern void Show_One_Text_Font(string jarg1, System.Text.StringBuilder jarg2);

  /// <summary>
  /// Gives the option's length in UTF-16 characters. Set the Capacity of the StringBuilder for
  /// Show_One_Unicode_Option to at least that number plus one, since that buffer is also marshalled
  /// as LPWStr.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Uni_Option_Length")]
  public static extern void Show_One_Uni_Option_Length([MarshalAs(UnmanagedType.LPWStr)] string jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Unicode_Option")]
  public static extern void Show_One_Unicode_Option([MarshalAs(UnmanagedType.LPWStr)] string jarg1, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder jarg2);

  /// <summary>
  /// The caller passes the byte array and its size in the last int, which is the only bound the
  /// native side gets, and receives an int back. Pass data.Length or less.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_User_Data")]
  public static extern int Show_One_User_Data(long jarg1, byte[] jarg2, int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_User_Index")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Show_One_User_Index(int jarg1, out long jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_User_Option")]
  public static extern void Show_One_User_Option(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_User_Option_Length")]
  public static extern void Show_One_User_Option_Length(string jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_One_Visibility")]
  public static extern void Show_One_Visibility(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Open_Item_Count")]
  public static extern void Show_Open_Item_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Open_Segment_Count")]
  public static extern void Show_Open_Segment_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Optimized_Mapping")]
  public static extern void Show_Optimized_Mapping(string jarg1, string jarg2, long jarg3, long jarg4, int jarg5, out long jarg6, out long jarg7, out int jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Original_Key")]
  public static extern long Show_Original_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Owner")]
  public static extern long Show_Owner(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Owner_By_Key")]
  public static extern long Show_Owner_By_Key(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Owner_Original_Key")]
  public static extern long Show_Owner_Original_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Parameter")]
  public static extern void Show_Parameter(out int jarg1, float[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Parameter_Size")]
  public static extern void Show_Parameter_Size(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Partial_Image")]
  public static extern void Show_Partial_Image(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, byte[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Partial_Mesh")]
  public static extern void Show_Partial_Mesh(long jarg1, int jarg2, int jarg3, int jarg4, int jarg5, float[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Partial_Polygon")]
  public static extern void Show_Partial_Polygon(long jarg1, int jarg2, int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Partial_Polyline")]
  public static extern void Show_Partial_Polyline(long jarg1, int jarg2, int jarg3, float[] jarg4);

  /// <summary>
  /// Show_Partial_Shell_Size just below takes the same key and range ints and returns the face-list
  /// length used to allocate the int array here. The float array needs three floats for each point
  /// in the requested range.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Partial_Shell")]
  public static extern void Show_Partial_Shell(long jarg1, int jarg2, int jarg3, float[] jarg4, int jarg5, int jarg6, out int jarg7, int[] jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Partial_Shell_Size")]
  public static extern void Show_Partial_Shell_Size(long jarg1, int jarg2, int jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Pathname_Expansion")]
  public static extern void Show_Pathname_Expansion(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_PolyCylinder")]
  public static extern void Show_PolyCylinder(long jarg1, out int jarg2, float[] jarg3, out int jarg4, float[] jarg5, System.Text.StringBuilder jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_PolyCylinder_Counts")]
  public static extern void Show_PolyCylinder_Counts(long jarg1, out int jarg2, out int jarg3, System.Text.StringBuilder jarg4);

  /// <summary>
  /// Show_Polygon_Count returns the point count. Allocate three floats per point for the array
  /// here, so a count of 6 needs 18 floats.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Polygon")]
  public static extern void Show_Polygon(long jarg1, out int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Polygon_Count")]
  public static extern void Show_Polygon_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Polyline")]
  public static extern void Show_Polyline(long jarg1, out int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Polyline_Count")]
  public static extern void Show_Polyline_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Priority")]
  public static extern void Show_Priority(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Priority_Range")]
  public static extern void Show_Priority_Range(long jarg1, out int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Reference_Geometry")]
  public static extern long Show_Reference_Geometry(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Reference_Geometry_Filt")]
  public static extern void Show_Reference_Geometry_Filt(long jarg1, System.Text.StringBuilder jarg2);

  /// <summary>
  /// Show_Reference_Keys_Count gives the number of keys to expect. Allocate the long array from it
  /// before this call, since the array goes over with no length.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Reference_Keys")]
  public static extern void Show_Reference_Keys(long jarg1, out int jarg2, long[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Reference_Keys_Count")]
  public static extern void Show_Reference_Keys_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Region")]
  public static extern void Show_Region(int[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Region_Range")]
  public static extern void Show_Region_Range(long jarg1, out int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Rendering_Options")]
  public static extern void Show_Rendering_Options(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Renumbered_Key")]
  public static extern long Show_Renumbered_Key(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Segment")]
  public static extern void Show_Segment(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Segment_Count")]
  public static extern void Show_Segment_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selectability")]
  public static extern void Show_Selectability(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection")]
  public static extern void Show_Selection(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Element")]
  public static extern void Show_Selection_Element(out long jarg1, out int jarg2, out int jarg3, out int jarg4);

  /// <summary>
  /// Show_Selection_Elements_Coun takes the same key and out int and returns how many entries each
  /// of the three int arrays must hold. Allocate all three from that single count.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Elements")]
  public static extern void Show_Selection_Elements(out long jarg1, out int jarg2, int[] jarg3, int[] jarg4, int[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Elements_Coun")]
  public static extern void Show_Selection_Elements_Coun(out long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Item")]
  public static extern void Show_Selection_Item(out long jarg1, out int jarg2, out int jarg3);

  /// <summary>
  /// Show_Selection_Keys_Count returns how many keys the selection path has. Size the long array
  /// here from it.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Keys")]
  public static extern void Show_Selection_Keys(out int jarg1, long[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Keys_Count")]
  public static extern void Show_Selection_Keys_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Location")]
  public static extern void Show_Selection_Location(out float jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Original_Key")]
  public static extern void Show_Selection_Original_Key(out long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Original_Keys")]
  public static extern void Show_Selection_Original_Keys(out int jarg1, long[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Pathname")]
  public static extern void Show_Selection_Pathname(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Position")]
  public static extern void Show_Selection_Position(out float jarg1, out float jarg2, out float jarg3, out float jarg4, out float jarg5, out float jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Source")]
  public static extern void Show_Selection_Source(System.Text.StringBuilder jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Selection_Source_Elem")]
  public static extern void Show_Selection_Source_Elem(out int jarg1, out int jarg2, out int jarg3, float[] jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shader")]
  public static extern void Show_Shader(string jarg1, System.Text.StringBuilder jarg2, System.Text.StringBuilder jarg3);

  /// <summary>
  /// Show_Shell_Size returns the point count and face-list length. Worked: a cube stored as 8
  /// points with 6 quads returns 8 and 30, so the float array needs 24 entries and the int array
  /// 30.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shell")]
  public static extern void Show_Shell(long jarg1, out int jarg2, float[] jarg3, out int jarg4, int[] jarg5);

  /// <summary>
  /// Show_Shell_By_Tristrips_Size returns the three counts for the float array and the two int
  /// arrays here. Allocate all three before the call.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shell_By_Tristrips")]
  public static extern void Show_Shell_By_Tristrips(long jarg1, out int jarg2, float[] jarg3, out int jarg4, int[] jarg5, out int jarg6, int[] jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shell_By_Tristrips_Size")]
  public static extern void Show_Shell_By_Tristrips_Size(long jarg1, out int jarg2, out int jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shell_Face_Count")]
  public static extern void Show_Shell_Face_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shell_Size")]
  public static extern void Show_Shell_Size(long jarg1, out int jarg2, out int jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Shell_Tristrip_Count")]
  public static extern void Show_Shell_Tristrip_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Sphere")]
  public static extern void Show_Sphere(long jarg1, float[] jarg2, out float jarg3, float[] jarg4, float[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Spot_Light")]
  public static extern void Show_Spot_Light(long jarg1, float[] jarg2, float[] jarg3, System.Text.StringBuilder jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Streaming_Mode")]
  public static extern void Show_Streaming_Mode(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_String")]
  public static extern void Show_String(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_String_Count")]
  public static extern void Show_String_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_String_Cursor")]
  public static extern void Show_String_Cursor(long jarg1, out long jarg2, out int jarg3, out int jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_String_Length")]
  public static extern void Show_String_Length(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_String_Source")]
  public static extern void Show_String_Source(System.Text.StringBuilder jarg1, out long jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_String_With_Encoding")]
  public static extern void Show_String_With_Encoding(System.Text.StringBuilder jarg1, byte[] jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Style_Segment")]
  public static extern long Show_Style_Segment(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_System_Info")]
  public static extern void Show_System_Info(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_System_Options")]
  public static extern void Show_System_Options(System.Text.StringBuilder jarg1);

  /// <summary>
  /// Three out floats give the position, and the StringBuilder receives the text. Show_Text_Length
  /// for the same key returns its length for sizing the Capacity.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text")]
  public static extern void Show_Text(long jarg1, out float jarg2, out float jarg3, out float jarg4, System.Text.StringBuilder jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Alignment")]
  public static extern void Show_Text_Alignment(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Count")]
  public static extern void Show_Text_Count(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Encoding")]
  public static extern void Show_Text_Encoding(long jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Font")]
  public static extern void Show_Text_Font(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Length")]
  public static extern void Show_Text_Length(long jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Path")]
  public static extern void Show_Text_Path(out float jarg1, out float jarg2, out float jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Region")]
  public static extern void Show_Text_Region(out int jarg1, float[] jarg2, System.Text.StringBuilder jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Region_Count")]
  public static extern void Show_Text_Region_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Size")]
  public static extern void Show_Text_Size(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_Spacing")]
  public static extern void Show_Text_Spacing(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Text_With_Encoding")]
  public static extern void Show_Text_With_Encoding(long jarg1, out float jarg2, out float jarg3, out float jarg4, System.Text.StringBuilder jarg5, byte[] jarg6);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Texture")]
  public static extern void Show_Texture(string jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Texture_Count")]
  public static extern void Show_Texture_Count(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Texture_Matrix")]
  public static extern void Show_Texture_Matrix(float[] jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Time")]
  public static extern void Show_Time(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Count")]
  public static extern void Show_Trim_Count(out int jarg1);

  /// <summary>
  /// Show_Trim_Curve_Count with the same int returns four counts that size the three float arrays
  /// here, in the same layout as Show_NURBS_Curve.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Curve")]
  public static extern void Show_Trim_Curve(int jarg1, out int jarg2, out int jarg3, float[] jarg4, float[] jarg5, float[] jarg6, out float jarg7, out float jarg8);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Curve_Count")]
  public static extern void Show_Trim_Curve_Count(int jarg1, out int jarg2, out int jarg3, out int jarg4, out int jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Operation")]
  public static extern void Show_Trim_Operation(int jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Poly")]
  public static extern void Show_Trim_Poly(int jarg1, out int jarg2, float[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Poly_Count")]
  public static extern void Show_Trim_Poly_Count(int jarg1, out int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Trim_Type")]
  public static extern void Show_Trim_Type(int jarg1, System.Text.StringBuilder jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Unicode_Options")]
  public static extern void Show_Unicode_Options([MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Unicode_Options_Length")]
  public static extern void Show_Unicode_Options_Length(out int jarg1);

  /// <summary>
  /// The ushort array receives 16-bit units through its pinned pointer. Show_Text_Length for the
  /// same key can guide its allocation; the array has no length passed.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Unicode_Text")]
  public static extern void Show_Unicode_Text(long jarg1, out float jarg2, out float jarg3, out float jarg4, ushort[] jarg5);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_User_Data_Indices")]
  public static extern int Show_User_Data_Indices(long[] jarg1, int jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_User_Index_Count")]
  public static extern void Show_User_Index_Count(out int jarg1);

  /// <summary>
  /// Show_User_Index_Count returns how many entries exist. Allocate both int arrays and the byte
  /// array from that count.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Show_User_Indices")]
  public static extern void Show_User_Indices(int[] jarg1, int[] jarg2, byte[] jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_User_Options")]
  public static extern void Show_User_Options(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_User_Options_Length")]
  public static extern void Show_User_Options_Length(out int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_User_Value")]
  public static extern void Show_User_Value(out long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Variable_Edge_Weight")]
  public static extern void Show_Variable_Edge_Weight(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Variable_Line_Weight")]
  public static extern void Show_Variable_Line_Weight(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Variable_Marker_Size")]
  public static extern void Show_Variable_Marker_Size(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Visibility")]
  public static extern void Show_Visibility(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Wakeup")]
  public static extern void Show_Wakeup(out float jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Window")]
  public static extern void Show_Window(out float jarg1, out float jarg2, out float jarg3, out float jarg4);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Window_Frame")]
  public static extern void Show_Window_Frame(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Show_Window_Pattern")]
  public static extern void Show_Window_Pattern(System.Text.StringBuilder jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Style_Segment")]
  public static extern long Style_Segment(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Style_Segment_By_Key")]
  public static extern long Style_Segment_By_Key(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Style_Segment_Key_By_Key")]
  public static extern long Style_Segment_Key_By_Key(long jarg1, long jarg2);

  [DllImport(HCSDLL, EntryPoint="CSharp_Translate_Object")]
  public static extern void Translate_Object(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Translate_Texture")]
  public static extern void Translate_Texture(double jarg1, double jarg2, double jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Trim_NURBS_Surface_By_Curve")]
  public static extern void Trim_NURBS_Surface_By_Curve(int jarg1, int jarg2, float[] jarg3, float[] jarg4, float[] jarg5, double jarg6, double jarg7);

  [DllImport(HCSDLL, EntryPoint="CSharp_Trim_NURBS_Surface_By_Poly")]
  public static extern void Trim_NURBS_Surface_By_Poly(int jarg1, float[] jarg2);

  /// <summary>
  /// The UnDefine_* stubs take the same name passed to the matching Define_* stub. Each name string
  /// is marshalled as ANSI, so it must match the defined name exactly.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Alias")]
  public static extern void UnDefine_Alias(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Color_Name")]
  public static extern void UnDefine_Color_Name(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Font")]
  public static extern void UnDefine_Font(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Glyph")]
  public static extern void UnDefine_Glyph(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Line_Style")]
  public static extern void UnDefine_Line_Style(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Local_Texture")]
  public static extern void UnDefine_Local_Texture(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Named_Style")]
  public static extern void UnDefine_Named_Style(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Shader")]
  public static extern void UnDefine_Shader(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Texture")]
  public static extern void UnDefine_Texture(string jarg1);

  /// <summary>
  /// The UnSet_* stubs take no key and clear the attribute on whatever segment or item is current
  /// inside the engine, mirroring the Set_* stubs above.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Bounding_Volume")]
  public static extern void UnSet_Bounding_Volume();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Callback")]
  public static extern void UnSet_Callback();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Camera")]
  public static extern void UnSet_Camera();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Camera_Near_Limit")]
  public static extern void UnSet_Camera_Near_Limit();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Clip_Region")]
  public static extern void UnSet_Clip_Region();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Color")]
  public static extern void UnSet_Color();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Color_Map")]
  public static extern void UnSet_Color_Map();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Conditional_Actions")]
  public static extern void UnSet_Conditional_Actions();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Conditions")]
  public static extern void UnSet_Conditions();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Driver_Options")]
  public static extern void UnSet_Driver_Options();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Edge_Pattern")]
  public static extern void UnSet_Edge_Pattern();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Edge_Weight")]
  public static extern void UnSet_Edge_Weight();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Face_Pattern")]
  public static extern void UnSet_Face_Pattern();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Handedness")]
  public static extern void UnSet_Handedness();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Heuristics")]
  public static extern void UnSet_Heuristics();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Line_Pattern")]
  public static extern void UnSet_Line_Pattern();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Line_Weight")]
  public static extern void UnSet_Line_Weight();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Marker_Size")]
  public static extern void UnSet_Marker_Size();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Marker_Symbol")]
  public static extern void UnSet_Marker_Symbol();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Modelling_Matrix")]
  public static extern void UnSet_Modelling_Matrix();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Normal")]
  public static extern void UnSet_Normal();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Callback")]
  public static extern void UnSet_One_Callback(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Color")]
  public static extern void UnSet_One_Color(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Condition")]
  public static extern void UnSet_One_Condition(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Conditional_Action")]
  public static extern void UnSet_One_Conditional_Action(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Driver_Option")]
  public static extern void UnSet_One_Driver_Option(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Heuristic")]
  public static extern void UnSet_One_Heuristic(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Rendering_Option")]
  public static extern void UnSet_One_Rendering_Option(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Selectability")]
  public static extern void UnSet_One_Selectability(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Text_Font")]
  public static extern void UnSet_One_Text_Font(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Unicode_Option")]
  public static extern void UnSet_One_Unicode_Option([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_User_Data")]
  public static extern void UnSet_One_User_Data(long jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_User_Index")]
  public static extern void UnSet_One_User_Index(int jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_User_Option")]
  public static extern void UnSet_One_User_Option(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_One_Visibility")]
  public static extern void UnSet_One_Visibility(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Parameter")]
  public static extern void UnSet_Parameter();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Rendering_Options")]
  public static extern void UnSet_Rendering_Options();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Selectability")]
  public static extern void UnSet_Selectability();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Streaming_Mode")]
  public static extern void UnSet_Streaming_Mode();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Text_Alignment")]
  public static extern void UnSet_Text_Alignment();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Text_Font")]
  public static extern void UnSet_Text_Font();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Text_Path")]
  public static extern void UnSet_Text_Path();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Text_Region")]
  public static extern void UnSet_Text_Region();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Text_Spacing")]
  public static extern void UnSet_Text_Spacing();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Texture_Matrix")]
  public static extern void UnSet_Texture_Matrix();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Unicode_Options")]
  public static extern void UnSet_Unicode_Options();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_User_Options")]
  public static extern void UnSet_User_Options();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_User_Value")]
  public static extern void UnSet_User_Value();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Visibility")]
  public static extern void UnSet_Visibility();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Window")]
  public static extern void UnSet_Window();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Window_Frame")]
  public static extern void UnSet_Window_Frame();

  [DllImport(HCSDLL, EntryPoint="CSharp_UnSet_Window_Pattern")]
  public static extern void UnSet_Window_Pattern();

  /// <summary>
  /// Returns a U1 bool. The calls above only change engine-side state, and the screen reflects them
  /// once this or one of the timed or single-display variants runs.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Update_Display")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Update_Display();

  /// <summary>
  /// The double gives the time allowed for the update. The bool reports the result, so a false
  /// return can be followed by another call to continue.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Update_Display_Timed")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Update_Display_Timed(double jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Update_One_Display")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Update_One_Display(string jarg1);

  [DllImport(HCSDLL, EntryPoint="CSharp_Update_One_Display_Timed")]
  [return: MarshalAs(UnmanagedType.U1)]
  public static extern bool Update_One_Display_Timed(string jarg1, double jarg2);

  /// <summary>
  /// Three ANSI strings, so paths and names with characters outside the code page do not survive
  /// the trip. Read_Metafile takes the same three-string layout.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_Write_Metafile")]
  public static extern void Write_Metafile(string jarg1, string jarg2, string jarg3);

  [DllImport(HCSDLL, EntryPoint="CSharp_Zoom_Camera")]
  public static extern void Zoom_Camera(double jarg1);

  /// <summary>
  /// Takes the same HCSU.errfunc type as Define_Error_Handler. Pass the exact value registered
  /// there, which also means keeping that value referenced until this call has returned.
  /// </summary>
  [DllImport(HCSDLL, EntryPoint="CSharp_UnDefine_Error_Handler")]
  public static extern void UnDefine_Error_Handler(HCSU.errfunc jarg1);
}
