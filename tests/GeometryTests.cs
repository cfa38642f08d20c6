/*
 * Tests that inserted geometry reads back through its Show calls and that edits splice points or
 * characters in place. It also checks that deleting points renumbers the faces left and that shows
 * on a deleted or wrongly typed key report errors. NURBS curves and surfaces must keep their data
 * and trims. Each test opens /model first, so the inserts have a segment to go into.
 */
using Xunit;

public class GeometryTests : Engine {
  [Fact]
  public void InsertedKindsComeBackThroughTheirShows() {
    HCSPINVOKE.Open_Segment("/model");
    long line = HCSPINVOKE.Insert_Polyline(2, Floats(0, 0, 0, 1, 2, 3));
    long shell = HCSPINVOKE.Insert_Shell(3, Floats(0, 0, 0, 1, 0, 0, 0, 1, 0), 4, new[] { 3, 0, 1, 2 });
    long text = HCSPINVOKE.Insert_Text(1, 2, 3, "hello");
    // The image is 2 pixels by 1 row in rgb, so it takes six bytes. The name option is read back
    // separately by Show_Image_Name.
    long image = HCSPINVOKE.Insert_Image(0, 0, 0, "rgb, name=tile", 2, 1, new byte[] { 1, 2, 3, 4, 5, 6 });

    // Nine floats leave room for the three-point shell that reuses this array. The polyline fills
    // only the first six.
    var points = new float[9];
    HCSPINVOKE.Show_Polyline(line, out int count, points);
    Assert.Equal(2, count);
    Assert.Equal(Floats(0, 0, 0, 1, 2, 3), points[..6]);
    var faces = new int[4];
    HCSPINVOKE.Show_Shell(shell, out count, points, out int length, faces);
    Assert.Equal((3, 4), (count, length));
    Assert.Equal(new[] { 3, 0, 1, 2 }, faces);
    var buffer = Buffer();
    HCSPINVOKE.Show_Text(text, out float x, out float y, out float z, buffer);
    Assert.Equal((1f, 2f, 3f, "hello"), (x, y, z, buffer.ToString()));
    var pixels = new byte[6];
    HCSPINVOKE.Show_Image(image, out _, out _, out _, buffer, out int width, out int height, pixels);
    Assert.Equal((2, 1, 3), (width, height, HCSPINVOKE.Show_Image_Bytes_Per_Pixel(image)));
    Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, pixels);
    HCSPINVOKE.Show_Image_Name(image, buffer);
    Assert.Equal("tile", buffer.ToString());
    Assert.Empty(Errors);
  }

  [Fact]
  public void EditsSpliceAndDeletesRenumber() {
    HCSPINVOKE.Open_Segment("/model");
    long line = HCSPINVOKE.Insert_Polyline(3, Floats(0, 0, 0, 1, 1, 1, 2, 2, 2));
    // From point 1, one point is removed and two are inserted. Of 0,1,2 the point 1,1,1 gives way
    // to 5,5,5 and 6,6,6, which leaves four points.
    HCSPINVOKE.Edit_Polyline(line, 1, 1, 2, Floats(5, 5, 5, 6, 6, 6));
    var points = new float[12];
    HCSPINVOKE.Show_Polyline(line, out int count, points);
    Assert.Equal(4, count);
    Assert.Equal(Floats(0, 0, 0, 5, 5, 5, 6, 6, 6, 2, 2, 2), points);
    // Starting at point 3 and removing two runs past the four points, so the edit is refused with
    // one error.
    HCSPINVOKE.Edit_Polyline(line, 3, 2, 0, null);
    Assert.Single(Errors);

    long shell = HCSPINVOKE.Insert_Shell(4, Floats(0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0), 8, new[] { 3, 0, 1, 2, 3, 0, 2, 3 });
    // Deleting point 1 drops the first triangle, which used it. The second face 0,2,3 is
    // renumbered to 0,1,2 over the points that remain.
    HCSPINVOKE.Delete_Specific_Shell_Points(shell, 1, new[] { 1 });
    var faces = new int[8];
    HCSPINVOKE.Show_Shell(shell, out count, points, out int length, faces);
    Assert.Equal((3, 4), (count, length));
    Assert.Equal(new[] { 3, 0, 1, 2 }, faces[..4]);
    Assert.Equal(Floats(0, 0, 0, 1, 1, 0, 0, 1, 0), points[..9]);

    long text = HCSPINVOKE.Insert_Text(0, 0, 0, "hello");
    // After the first character, four are removed and three inserted, so h + ola gives hola.
    HCSPINVOKE.Edit_Text(text, 0, 1, 4, 3, "ola");
    var buffer = Buffer();
    HCSPINVOKE.Show_Text(text, out _, out _, out _, buffer);
    Assert.Equal("hola", buffer.ToString());
  }

  [Fact]
  public void ShowOfADeletedOrWrongKeyIsReported() {
    HCSPINVOKE.Open_Segment("/model");
    long marker = HCSPINVOKE.Insert_Marker(1, 2, 3);
    // A marker key is the wrong kind for a polyline show, and after the delete the key shows
    // nothing. Each reports one error, which makes two.
    HCSPINVOKE.Show_Polyline_Count(marker, out _);
    HCSPINVOKE.Delete_By_Key(marker);
    HCSPINVOKE.Show_Marker(marker, out _, out _, out _);
    Assert.Equal(2, Errors.Count);
  }

  [Fact]
  public void NurbsKeepTheirKnotsAndTrimsHangOnTheOpenSurface() {
    HCSPINVOKE.Open_Segment("/model");
    // A degree of 3 with four control points needs 4 + 3 + 1 = 8 knots. The null weights leave the
    // weight count at 0.
    long curve = HCSPINVOKE.Insert_NURBS_Curve(3, 4, Floats(0, 0, 0, 1, 1, 0, 2, 1, 0, 3, 0, 0), null, Floats(0, 0, 0, 0, 1, 1, 1, 1), 0, 1);
    HCSPINVOKE.Edit_NURBS_Curve(curve, 1, 0, 1, 0, Floats(1, 2, 0), null, null);
    HCSPINVOKE.Show_NURBS_Curve_Size(curve, out int degree, out int points, out int weights, out int knots);
    Assert.Equal((3, 4, 0, 8), (degree, points, weights, knots));
    var p = new float[12];
    // The edit left point 1 at 1,2,0, so p[4], its y, is 2.
    HCSPINVOKE.Show_NURBS_Curve(curve, out _, out _, p, null, new float[8], out _, out float end);
    Assert.Equal((2f, 1f), (p[4], end));
    // The knots are clamped (four 0s, then four 1s), so the curve starts and ends on its first and
    // last control points. The generated polyline keeps those ends.
    long poly = HCSPINVOKE.Generate_Poly_From_Geometry(curve, "");
    HCSPINVOKE.Show_Polyline_Count(poly, out int n);
    p = new float[3 * n];
    HCSPINVOKE.Show_Polyline(poly, out n, p);
    Assert.Equal(Floats(0, 0, 0), p[..3]);
    Assert.Equal(Floats(3, 0, 0), p[^3..]);

    long surface = HCSPINVOKE.Insert_NURBS_Surface(1, 1, 2, 2, Floats(0, 0, 0, 1, 0, 0, 0, 1, 0, 1, 1, 0), null, null, null);
    // The surface stays open until Close_Geometry and receives the keyless trim calls that follow.
    HCSPINVOKE.Open_Geometry(surface);
    HCSPINVOKE.Trim_NURBS_Surface_By_Poly(3, Floats(0, 0, 0, 1, 0, 0, 0, 1, 0));
    HCSPINVOKE.Create_Trim_Collection();
    // Trim 1 is the collection just created, and the poly goes inside it. Deleting trim 1 leaves
    // one trim, so asking for its poly count reports the single error.
    HCSPINVOKE.Open_Trim(1);
    HCSPINVOKE.Trim_NURBS_Surface_By_Poly(2, Floats(0, 0, 0, 1, 1, 0));
    HCSPINVOKE.Close_Trim();
    HCSPINVOKE.Set_Trim_Operation(0, "keep");
    HCSPINVOKE.Delete_Trim(1);
    HCSPINVOKE.Show_Trim_Count(out n);
    var buffer = Buffer();
    HCSPINVOKE.Show_Trim_Operation(0, buffer);
    Assert.Equal((1, "keep"), (n, buffer.ToString()));
    HCSPINVOKE.Show_Trim_Poly_Count(1, out _);
    HCSPINVOKE.Close_Geometry();
    Assert.Single(Errors);
  }
}
