/*
 * Tests calculations that work on raw point and face arrays: triangulation, point-in-shell, convex
 * hull, boolean combination and enclosure of two shells. Faces use a flat list form, a vertex
 * count followed by that many point indices. The tests walk that form themselves to check edges
 * and to sum volumes.
 */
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
  /// <summary>
  /// Six quads, each written as 4 followed by four point indices, for 30 entries.
  /// </summary>
  private static readonly int[] CubeFaces = { 4, 0, 3, 2, 1, 4, 4, 5, 6, 7, 4, 0, 1, 5, 4, 4, 3, 7, 6, 2, 4, 0, 4, 7, 3, 4, 1, 2, 6, 5 };

  [Fact]
  public void CubeIsTriangulatedAndHoldsItsMiddle() {
    var cube = Cube(0, 1);
    // The size call comes first so the output array can be allocated. Triangles come back as 3
    // followed by three indices, so the 12 triangles of six quads give 48 entries.
    HCSPINVOKE.Compute_Triangulation_Size(cube, CubeFaces.Length, CubeFaces, out int size);
    var triangles = new int[size];
    HCSPINVOKE.Compute_Triangulation(cube, CubeFaces.Length, CubeFaces, out size, triangles);
    Assert.Equal(48, size);
    // The first two triangles split the bottom quad 0,3,2,1, so together they use exactly its four
    // points.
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
  public void BooleanSplitsCrossedFacesAndDropsThoseInsideTheOther() {
    HCSPINVOKE.Open_Segment("/model");
    // The cube from 0.25 to 0.75 lies wholly inside the unit cube, so the union is the outer cube
    // alone: 8 points and the 30-entry face list.
    long union = HCSPINVOKE.Compute_Boolean_Shell(8, Cube(0, 1), null, CubeFaces.Length, CubeFaces, 8, Cube(0.25f, 0.5f), null, CubeFaces.Length, CubeFaces, "boolean type=union");
    HCSPINVOKE.Show_Shell_Size(union, out int points, out int length);
    Assert.Equal((8, 30), (points, length));
    // boxes 0..2 and 1..3 cross: the crossed faces are split, and each result is closed
    foreach (var (type, volume) in new[] { ("intersect", 1.0), ("union", 15.0), ("subtract", 7.0) }) {
      // Each box is 2×2×2 = 8, and they overlap in the unit cube from 1 to 2. That gives intersect
      // 1, union 8 + 8 − 1 = 15 and subtract 8 − 1 = 7.
      long key = HCSPINVOKE.Compute_Boolean_Shell(8, Cube(0, 2), null, CubeFaces.Length, CubeFaces, 8, Cube(1, 2), null, CubeFaces.Length, CubeFaces, "boolean type=" + type);
      HCSPINVOKE.Show_Shell_Size(key, out points, out length);
      var (p, f) = (new float[3 * points], new int[length]);
      HCSPINVOKE.Show_Shell(key, out points, p, out length, f);
      var edges = new System.Collections.Generic.HashSet<(int, int)>();
      for (int i = 0; i < length; i += 1 + f[i])
        for (int j = 0; j < f[i]; j++) Assert.True(edges.Add((f[i + 1 + j], f[i + 1 + (j + 1) % f[i]])));
      Assert.All(edges, e => Assert.Contains((e.Item2, e.Item1), edges));
      HCSPINVOKE.Compute_Triangulation_Size(p, length, f, out int size);
      var t = new int[size];
      HCSPINVOKE.Compute_Triangulation(p, length, f, out size, t);
      double sum = 0;
      // Summing the triple product a·(b×c)/6 over the triangles gives the signed volume enclosed
      // by the surface. It matches the expected volume only when the faces turn outwards.
      for (int i = 0; i < size; i += 4) {
        float[] a = p[(3 * t[i + 1])..(3 * t[i + 1] + 3)], b = p[(3 * t[i + 2])..(3 * t[i + 2] + 3)], c = p[(3 * t[i + 3])..(3 * t[i + 3] + 3)];
        sum += (a[0] * (b[1] * c[2] - b[2] * c[1]) - a[1] * (b[0] * c[2] - b[2] * c[0]) + a[2] * (b[0] * c[1] - b[1] * c[0])) / 6;
      }
      Assert.Equal(volume, sum, 4);
      // The point 1.5,1.5,1.5 lies in the overlap, so subtract removes it while intersect and
      // union keep it inside.
      Assert.Equal(type != "subtract", HCSPINVOKE.Compute_Point_Inside_Shell(Floats(1.5f, 1.5f, 1.5f), points, p, length, f));
    }
    var enclosure = Buffer();
    HCSPINVOKE.Compute_Shell_Enclosure(8, Cube(0.25f, 0.5f), CubeFaces.Length, CubeFaces, 8, Cube(0, 1), CubeFaces.Length, CubeFaces, enclosure);
    // The small cube lies inside the unit cube and gives in. The cube from 0.5 to 1.5 crosses the
    // unit cube's faces and gives clash.
    Assert.Equal("in", enclosure.ToString());
    HCSPINVOKE.Compute_Shell_Enclosure(8, Cube(0.5f, 1), CubeFaces.Length, CubeFaces, 8, Cube(0, 1), CubeFaces.Length, CubeFaces, enclosure);
    Assert.Equal("clash", enclosure.ToString());
    Assert.Empty(Errors);
  }
}
