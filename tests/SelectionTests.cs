using Xunit;

public class SelectionTests : Engine {
  [Fact]
  public void PickFindsTheNearestItemFirstThenTheOther() {
    HCSPINVOKE.Open_Segment("/model");
    long line = HCSPINVOKE.Insert_Polyline(2, Floats(0, 0, 0, 1, 0, 0));
    long marker = HCSPINVOKE.Insert_Marker(0.5, 0.02, 0);
    HCSPINVOKE.Close_Segment();

    Assert.Equal(2, HCSPINVOKE.Compute_Selection("", "/model", "v", 0.5, 0.03));
    HCSPINVOKE.Show_Selection_Keys_Count(out int count);
    var keys = new long[count];
    HCSPINVOKE.Show_Selection_Keys(out count, keys);
    Assert.Equal(marker, keys[0]);
    var path = Buffer();
    HCSPINVOKE.Show_Selection_Pathname(path);
    Assert.Equal("/model", path.ToString());
    Assert.True(HCSPINVOKE.Find_Related_Selection());
    HCSPINVOKE.Show_Selection_Element(out long key, out int vertex, out _, out _);
    Assert.Equal((line, 0), (key, vertex));
    Assert.False(HCSPINVOKE.Find_Related_Selection());
    Assert.Empty(Errors);
  }

  [Fact]
  public void PickOfEmptySpaceFindsNothingToShow() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Insert_Marker(0, 0, 0);
    HCSPINVOKE.Set_Selectability("markers=off");
    HCSPINVOKE.Close_Segment();
    Assert.Equal(0, HCSPINVOKE.Compute_Selection("", "/model", "v", 0, 0));
    Assert.Equal(0, HCSPINVOKE.Compute_Selection("", "/model", "v", 5, 5));
    HCSPINVOKE.Show_Selection_Keys_Count(out _);
    Assert.Single(Errors);
  }
}
