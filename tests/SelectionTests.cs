/*
 * Tests picking: each test inserts geometry into a segment, runs a selection at a point or along a
 * polyline, and checks the hit count, then the keys, pathname or element reported for the current
 * hit. Hits come back nearest first, and Find_Related_Selection steps to the next hit, returning
 * false once none remain.
 */
using Xunit;

public class SelectionTests : Engine {
  [Fact]
  public void PickFindsTheNearestItemFirstThenTheOther() {
    HCSPINVOKE.Open_Segment("/model");
    long line = HCSPINVOKE.Insert_Polyline(2, Floats(0, 0, 0, 1, 0, 0));
    long marker = HCSPINVOKE.Insert_Marker(0.5, 0.02, 0);
    HCSPINVOKE.Close_Segment();

    // The pick at (0.5, 0.03) is 0.01 from the marker at (0.5, 0.02) but 0.03 from the line along
    // y=0, so two hits are expected with the marker ahead of the line.
    Assert.Equal(2, HCSPINVOKE.Compute_Selection("", "/model", "v", 0.5, 0.03));
    HCSPINVOKE.Show_Selection_Keys_Count(out int count);
    var keys = new long[count];
    HCSPINVOKE.Show_Selection_Keys(out count, keys);
    Assert.Equal(marker, keys[0]);
    var path = Buffer();
    HCSPINVOKE.Show_Selection_Pathname(path);
    Assert.Equal("/model", path.ToString());
    Assert.True(HCSPINVOKE.Find_Related_Selection());
    // After stepping once, the current hit is the polyline, reported with vertex 0.
    HCSPINVOKE.Show_Selection_Element(out long key, out int vertex, out _, out _);
    Assert.Equal((line, 0), (key, vertex));
    Assert.False(HCSPINVOKE.Find_Related_Selection());

    HCSPINVOKE.Open_Segment("/moved");
    // The marker sits at the segment's local origin, so the pick only finds it at (10, 0) when the
    // translation is applied.
    HCSPINVOKE.Translate_Object(10, 0, 0);
    long moved = HCSPINVOKE.Insert_Marker(0, 0, 0);
    HCSPINVOKE.Close_Segment();
    Assert.Equal(1, HCSPINVOKE.Compute_Selection("", "/moved", "v", 10, 0));
    HCSPINVOKE.Show_Selection_Element(out key, out _, out _, out _);
    Assert.Equal(moved, key);
    Assert.Empty(Errors);
  }

  [Fact]
  public void PickOfEmptySpaceFindsNothingToShow() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Insert_Marker(0, 0, 0);
    // With markers unselectable, even a pick right on the marker returns zero.
    HCSPINVOKE.Set_Selectability("markers=off");
    HCSPINVOKE.Close_Segment();
    Assert.Equal(0, HCSPINVOKE.Compute_Selection("", "/model", "v", 0, 0));
    Assert.Equal(0, HCSPINVOKE.Compute_Selection("", "/model", "v", 5, 5));
    // Querying keys after a pick that found nothing is expected to raise exactly one error report.
    HCSPINVOKE.Show_Selection_Keys_Count(out _);
    Assert.Single(Errors);
  }

  [Fact]
  public void PolylineSelectsWhatItCrossesBetweenItsPoints() {
    HCSPINVOKE.Open_Segment("/sel");
    long line = HCSPINVOKE.Insert_Polyline(2, Floats(2, 0, 0, 4, 0, 0));
    // The face list 4, 0, 1, 2, 3 describes one four-sided face, the unit square.
    long square = HCSPINVOKE.Insert_Shell(4, Floats(0, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 0), 5, new[] { 4, 0, 1, 2, 3 });
    long marker = HCSPINVOKE.Insert_Marker(10, 10, 0);
    HCSPINVOKE.Close_Segment();
    // Each two-point polyline crosses one item: x=3 cuts the line from 2 to 4, x=0.5 from y=-1 to
    // 2 cuts the square, and y=10 from 9 to 11 passes over the marker at (10, 10).
    foreach (var (polyline, key) in new[] { (Floats(3, -1, 0, 3, 1, 0), line), (Floats(0.5f, -1, 0, 0.5f, 2, 0), square), (Floats(9, 10, 0, 11, 10, 0), marker) }) {
      Assert.Equal(1, HCSPINVOKE.Compute_Selection_By_Polylin("", "/sel", "v", 2, polyline));
      HCSPINVOKE.Show_Selection_Element(out long found, out _, out _, out _);
      Assert.Equal(key, found);
    }
    Assert.Empty(Errors);
  }
}
