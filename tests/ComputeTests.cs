using System.Linq;
using Xunit;

public class ComputeTests : Engine {
  // an axis-aligned cube from lo to lo + size, its faces turned outwards
  private static float[] Cube(float lo, float size) {
    var p = new float[24];
    for (int i = 0; i < 8; i++) {
      p[3 * i] = lo + (((i & 3) == 1 || (i & 3) == 2) ? size : 0);
      p[3 * i + 1] = lo + ((i & 3) >= 2 ? size : 0);
      p[3 * i + 2] = lo + (i >= 4 ? size : 0);
    }
    return p;
  }
  private static readonly int[] CubeFaces = { 4, 0, 3, 2, 1, 4, 4, 5, 6, 7, 4, 0, 1, 5, 4, 4, 3, 7, 6, 2, 4, 0, 4, 7, 3, 4, 1, 2, 6, 5 };

  [Fact]
  public void CubeIsTriangulatedAndHoldsItsMiddle() {
    var cube = Cube(0, 1);
    HCSPINVOKE.Compute_Triangulation_Size(cube, CubeFaces.Length, CubeFaces, out int size);
    var triangles = new int[size];
    HCSPINVOKE.Compute_Triangulation(cube, CubeFaces.Length, CubeFaces, out size, triangles);
    Assert.Equal(48, size);
    Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { triangles[1], triangles[2], triangles[3], triangles[5], triangles[6], triangles[7] }.Distinct().Order());
    Assert.True(HCSPINVOKE.Compute_Point_Inside_Shell(Floats(0.5f, 0.5f, 0.5f), 8, cube, CubeFaces.Length, CubeFaces));
    Assert.False(HCSPINVOKE.Compute_Point_Inside_Shell(Floats(2, 0.5f, 0.5f), 8, cube, CubeFaces.Length, CubeFaces));
  }

  [Fact]
  public void ConvexHullLeavesOutTheInnerPoint() {
    var hull = new int[5];
    HCSPINVOKE.Compute_Convex_Hull(5, Floats(0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0, 0.5f, 0.5f, 0), out int count, hull);
    Assert.Equal(new[] { 0, 1, 2, 3 }, hull[..count]);
  }

  [Fact]
  public void UnionDropsTheFacesInsideTheOther() {
    HCSPINVOKE.Open_Segment("/model");
    long union = HCSPINVOKE.Compute_Boolean_Shell(8, Cube(0, 1), null, CubeFaces.Length, CubeFaces, 8, Cube(0.25f, 0.5f), null, CubeFaces.Length, CubeFaces, "boolean type=union");
    HCSPINVOKE.Show_Shell_Size(union, out int points, out int length);
    Assert.Equal((8, 30), (points, length));
    var enclosure = Buffer();
    HCSPINVOKE.Compute_Shell_Enclosure(8, Cube(0.25f, 0.5f), CubeFaces.Length, CubeFaces, 8, Cube(0, 1), CubeFaces.Length, CubeFaces, enclosure);
    Assert.Equal("in", enclosure.ToString());
    HCSPINVOKE.Compute_Shell_Enclosure(8, Cube(0.5f, 1), CubeFaces.Length, CubeFaces, 8, Cube(0, 1), CubeFaces.Length, CubeFaces, enclosure);
    Assert.Equal("clash", enclosure.ToString());
    Assert.Empty(Errors);
  }
}
