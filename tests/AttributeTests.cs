/*
 * Tests that segment attributes read back through their Show calls, that option strings merge key
 * by key, and that net lookups take a value from the nearest segment that holds it. Each test
 * inherits Engine, so it starts from a reset engine and every reported error is added to Errors.
 * Counting those entries tells a refused call from one that worked. Text results come back through
 * StringBuilder buffers, and each test reuses its buffer between calls.
 */
using System.Linq;
using Xunit;

public class AttributeTests : Engine {
  [Fact]
  public void SetAttributesReadBackAndUnSetOneLeavesTheOthers() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Set_Color("faces=red");
    HCSPINVOKE.Set_Line_Weight(2.5);
    HCSPINVOKE.Set_Text_Alignment("<^");
    HCSPINVOKE.Set_Window(-1, 1, -0.5, 0.5);
    // Line weight is set and then unset, so the three other attributes remain and the later
    // Show_Line_Weight has nothing to read.
    HCSPINVOKE.UnSet_Line_Weight();

    var text = Buffer();
    HCSPINVOKE.Show_Color(text);
    Assert.Equal("faces=red", text.ToString());
    HCSPINVOKE.Show_Text_Alignment(text);
    Assert.Equal("<^", text.ToString());
    HCSPINVOKE.Show_Window(out float l, out float r, out float b, out float t);
    Assert.Equal((-1f, 1f, -0.5f, 0.5f), (l, r, b, t));
    Assert.Empty(Errors);
    HCSPINVOKE.Show_Line_Weight(out _);
    Assert.Single(Errors);
  }

  [Fact]
  public void OptionStringsMergeAndShowOrUnSetOneEntry() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Set_Heuristics("backplane cull,hidden surfaces=on");
    // The second string overrides hidden surfaces from on to off and adds polygon handedness.
    // Backplane cull keeps its first place in the merged string.
    HCSPINVOKE.Set_Heuristics("hidden surfaces=off,polygon handedness=left");
    var text = Buffer();
    HCSPINVOKE.Show_Heuristics(text);
    Assert.Equal("backplane cull,hidden surfaces=off,polygon handedness=left", text.ToString());
    HCSPINVOKE.Show_One_Heuristic("hidden surfaces", text);
    Assert.Equal("off", text.ToString());
    HCSPINVOKE.UnSet_One_Heuristic("backplane cull");
    HCSPINVOKE.Show_Heuristics(text);
    Assert.Equal("hidden surfaces=off,polygon handedness=left", text.ToString());
    // Unsetting the key a second time and then showing it each report one error, so there are two
    // in all.
    HCSPINVOKE.UnSet_One_Heuristic("backplane cull");
    HCSPINVOKE.Show_One_Heuristic("backplane cull", text);
    Assert.Equal(2, Errors.Count);

    string Notes(int from, int n) => string.Join(",", Enumerable.Range(from, n).Select(i => $"note{i}=" + new string('x', 200)));
    HCSPINVOKE.Set_User_Options(Notes(0, 40));
    HCSPINVOKE.Set_User_Options(Notes(40, 20));
    var all = new System.Text.StringBuilder(16384);
    HCSPINVOKE.Show_User_Options(all);
    Assert.Equal(Notes(0, 60), all.ToString());
  }

  [Fact]
  public void ColoursByValueAndIndexShareTheColourList() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Set_Color_By_Value("faces,edges", "rgb", 1, 0.5, 0);
    HCSPINVOKE.Set_Color_By_Index("lines", 3);
    var types = Buffer();
    var space = Buffer();
    HCSPINVOKE.Show_Color_By_Value(types, space, out float a, out float b, out float c);
    Assert.Equal(("faces,edges", "rgb", 1f, 0.5f, 0f), (types.ToString(), space.ToString(), a, b, c));
    HCSPINVOKE.Show_One_Color_By_Index("lines", out int index);
    Assert.Equal(3, index);
    var ramp = new float[768];
    // Integer division gives each run of three entries the same value: i = 0..2 give 0 and i =
    // 765..767 give 255/255 = 1. The 768 floats therefore form 256 grey rgb triples.
    for (int i = 0; i < ramp.Length; i++) ramp[i] = i / 3 / 255f;
    HCSPINVOKE.Set_Color_Map_By_Value("rgb", 256, ramp);
    HCSPINVOKE.Show_Color_Map_Count(out int colours);
    Assert.Equal(256, colours);
    HCSPINVOKE.Show_One_Color_By_Index("faces", out _);
    Assert.Single(Errors);
  }

  [Fact]
  public void NetValueComesFromTheNearestOwnerThatHasIt() {
    long top = HCSPINVOKE.Open_Segment("/top");
    HCSPINVOKE.Set_Visibility("edges=off");
    HCSPINVOKE.Set_User_Value(7);
    long part = HCSPINVOKE.Open_Segment("part");
    HCSPINVOKE.Set_User_Value(9);
    HCSPINVOKE.Close_Segment();
    HCSPINVOKE.Close_Segment();

    var text = Buffer();
    // Part sets no visibility of its own, so the net value comes from its owner /top. The 1
    // matches the single key in the array.
    HCSPINVOKE.PShow_Net_Visibility(1, new[] { part }, text);
    Assert.Equal("edges=off", text.ToString());
    HCSPINVOKE.PShow_One_Net_Visibility(1, new[] { part }, "edges", text);
    Assert.Equal("off", text.ToString());
    // Part's own value 9 wins over the owner's 7. Asked from top alone, the 7 comes back.
    HCSPINVOKE.PShow_Net_User_Value(1, new[] { part }, out long value);
    Assert.Equal(9, value);
    HCSPINVOKE.PShow_Net_User_Value(1, new[] { top }, out value);
    Assert.Equal(7, value);
    // Neither segment sets a line weight, so the net lookup reports one error.
    HCSPINVOKE.PShow_Net_Line_Weight(1, new[] { part }, out _);
    Assert.Single(Errors);
  }

  [Fact]
  public void UnicodeOptionsKeepCharactersOutsideAscii() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Set_Unicode_Options("名前=ÉtÉ 😀,size=2");
    // The length 6 matches a count of UTF-16 units: É, t, É and the space give one unit each, and
    // the emoji gives a surrogate pair.
    HCSPINVOKE.Show_One_Uni_Option_Length("名前", out int length);
    Assert.Equal(6, length);
    var text = Buffer();
    HCSPINVOKE.Show_One_Unicode_Option("名前", text);
    Assert.Equal("ÉtÉ 😀", text.ToString());
    HCSPINVOKE.Show_Unicode_Options(text);
    Assert.Equal("名前=ÉtÉ 😀,size=2", text.ToString());
  }
}
