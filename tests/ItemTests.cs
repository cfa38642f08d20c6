/*
 * Tests per-face and per-vertex attributes, set on one shell by key through the M calls and set on
 * an opened face. It also tests how unset items, and ranges past the shell's faces, are reported.
 */
using Xunit;

public class ItemTests : Engine {
  // a unit square of two triangles: points 0..3, faces 0 and 1
  private static long Square() => HCSPINVOKE.Insert_Shell(4, Floats(0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0), 8, new[] { 3, 0, 1, 2, 3, 0, 2, 3 });

  [Fact]
  public void FaceColoursComeBackAndOneIsUnset() {
    HCSPINVOKE.Open_Segment("/model");
    long shell = Square();
    // Colours for faces 0 and 1 start at face 0. Unsetting face 0 leaves face 1 blue and makes
    // showing face 0 an error.
    HCSPINVOKE.MSet_Face_Colors_By_Value(shell, "faces", 0, "rgb", 2, Floats(1, 0, 0, 0, 0, 1));
    HCSPINVOKE.MUnSet_Face_Colors(shell, 0, 1);
    var colour = new float[3];
    HCSPINVOKE.MShow_Face_Colors_By_Value(shell, 1, 1, colour);
    Assert.Equal(Floats(0, 0, 1), colour);
    Assert.Empty(Errors);
    HCSPINVOKE.MShow_Face_Colors_By_Value(shell, 0, 1, colour);
    Assert.Single(Errors);
    // Starting at face 1 with two colours would reach face 2, past the square's two faces.
    HCSPINVOKE.MSet_Face_Colors_By_Value(shell, "faces", 1, "rgb", 2, Floats(1, 0, 0, 0, 0, 1));
    Assert.Equal(2, Errors.Count);
  }

  [Fact]
  public void WithExFormsGiveOneExistenceByteAnItem() {
    HCSPINVOKE.Open_Segment("/model");
    long shell = Square();
    HCSPINVOKE.MSet_Specific_Vertex_Normals(shell, 2, new[] { 1, 3 }, Floats(0, 0, 1, 0, 1, 0));
    HCSPINVOKE.MSet_Spec_Face_Col_By_FIndex(shell, 1, new[] { 1 }, Floats(7));
    var exists = new byte[4];
    var normals = new float[12];
    // The return value counts the vertices that hold a normal, 1 and 3, marked 1 in exists. Each
    // slot takes three floats, so vertex 3's normal sits at 9..11.
    Assert.Equal(2, HCSPINVOKE.MShow_Vertex_Normals_W_Ex(shell, 0, 4, exists, normals));
    Assert.Equal(new byte[] { 0, 1, 0, 1 }, exists);
    Assert.Equal(Floats(0, 1, 0), normals[9..]);
    var index = new float[2];
    // Face 1 was coloured by index, so it is marked 2 rather than 1, and its index 7 lands in
    // index[1].
    Assert.Equal(1, HCSPINVOKE.MShow_Face_Colors_With_Ex(shell, "faces", 0, 2, exists, index, new float[6]));
    Assert.Equal((0, 2, 7f), (exists[0], exists[1], index[1]));
    Assert.Empty(Errors);
  }

  [Fact]
  public void OpenFaceTakesTheKeylessSets() {
    HCSPINVOKE.Open_Segment("/model");
    long shell = Square();
    HCSPINVOKE.Open_Geometry(shell);
    HCSPINVOKE.Open_Face(1);
    HCSPINVOKE.Show_Net_Normal(out _, out _, out float z);
    HCSPINVOKE.Set_Normal(1, 0, 0);
    HCSPINVOKE.Set_Region(4);
    HCSPINVOKE.Set_Color("faces=red");
    var buffer = Buffer();
    HCSPINVOKE.Show_Color(buffer);
    Assert.Equal("faces=red", buffer.ToString());
    HCSPINVOKE.Close_Face();
    HCSPINVOKE.Close_Geometry();
    Assert.Equal(1f, z);
    var normal = new float[6];
    HCSPINVOKE.MShow_Net_Face_Normals(shell, 0, 2, normal);
    Assert.Equal(Floats(0, 0, 1, 1, 0, 0), normal);
    HCSPINVOKE.MShow_Region_Faces(shell, 4, out int n, new int[2]);
    Assert.Equal(1, n);
    Assert.Empty(Errors);
    // The face and the geometry are already closed, so this extra Close_Face reports the one
    // error.
    HCSPINVOKE.Close_Face();
    Assert.Single(Errors);
  }
}
