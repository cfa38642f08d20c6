/*
 * Tests the Begin, Find and End protocol of searches over segments, contents, aliases, open
 * segments and glyphs. Each Find fills the buffer and returns true until the results run out. Each
 * search is ended before the next one begins.
 */
using System.Collections.Generic;
using System.Text;
using Xunit;

public class SearchTests : Engine {
  /// <summary>
  /// The same StringBuilder is refilled by every find, so each result is copied out as a string
  /// before the next call.
  /// </summary>
  static List<string> Walk(System.Func<StringBuilder, bool> find) {
    var found = new List<string>();
    var buf = Buffer();
    while (find(buf)) found.Add(buf.ToString());
    return found;
  }

  [Fact]
  public void SegmentsContentsAndNames() {
    HCSPINVOKE.Create_Segment("/a/x");
    HCSPINVOKE.Create_Segment("/a/y/deep");
    long bx = HCSPINVOKE.Create_Segment("/b/x");
    HCSPINVOKE.Define_Alias("?one", "/a");
    HCSPINVOKE.Define_Alias("?two", "/b");

    // The * matches one level, so only the x children of /a and /b are found.
    HCSPINVOKE.Begin_Segment_Search("/*/x");
    HCSPINVOKE.Show_Segment_Count(out int count);
    Assert.Equal(2, count);
    Assert.Equal(new[] { "/a/x", "/b/x" }, Walk(HCSPINVOKE.Find_Segment));
    HCSPINVOKE.End_Segment_Search();
    // The alias ?one expands to /a, and ... matches every depth below it as well as /a itself.
    HCSPINVOKE.Begin_Segment_Search("?one/...");
    Assert.Equal(new[] { "/a", "/a/x", "/a/y", "/a/y/deep" }, Walk(HCSPINVOKE.Find_Segment));
    HCSPINVOKE.End_Segment_Search();

    HCSPINVOKE.Begin_Contents_Search("/b", "segments");
    var type = Buffer();
    Assert.True(HCSPINVOKE.Find_Contents(type, out long key));
    Assert.Equal(("segment", bx), (type.ToString(), key));
    Assert.False(HCSPINVOKE.Find_Contents(type, out key));
    HCSPINVOKE.End_Contents_Search();
    HCSPINVOKE.Open_Segment("/b");
    long marker = HCSPINVOKE.Insert_Marker(0, 0, 0);
    HCSPINVOKE.Set_Heuristics("backplane cull");
    HCSPINVOKE.Close_Segment();
    // Geometry comes back before attributes: the marker first, then the heuristics entry, whose
    // key is not checked.
    HCSPINVOKE.Begin_Contents_Search("/b", "geometries,heuristics");
    Assert.True(HCSPINVOKE.Find_Contents(type, out key));
    Assert.Equal(("marker", marker), (type.ToString(), key));
    Assert.True(HCSPINVOKE.Find_Contents(type, out key));
    Assert.Equal("heuristics", type.ToString());
    HCSPINVOKE.End_Contents_Search();

    HCSPINVOKE.Begin_Alias_Search();
    Assert.Equal(new[] { "?one", "?two" }, Walk(HCSPINVOKE.Find_Alias));
    HCSPINVOKE.End_Alias_Search();
    Assert.Empty(Errors);
  }

  [Fact]
  public void OpenItemsComeInTheOrderOpened() {
    long a = HCSPINVOKE.Open_Segment("/a");
    long b = HCSPINVOKE.Open_Segment("b");
    HCSPINVOKE.Begin_Open_Segment_Search();
    Assert.Equal(new[] { "/a", "/a/b" }, Walk(HCSPINVOKE.Find_Open_Segment));
    HCSPINVOKE.End_Open_Segment_Search();
    HCSPINVOKE.Begin_Contents_Search("/", "everything");
    HCSPINVOKE.Reverse_Contents_Search();
    Assert.True(HCSPINVOKE.Find_Contents(Buffer(), out long first));
    Assert.Equal(a, first);
    HCSPINVOKE.End_Contents_Search();
    Assert.NotEqual(a, b);
  }

  [Fact]
  public void FindWithNoSearchBegunIsReported() {
    // The search is ended before Find, so Find_Glyph returns false and reports that no search has
    // been begun.
    HCSPINVOKE.Begin_Glyph_Search();
    HCSPINVOKE.End_Glyph_Search();
    Assert.False(HCSPINVOKE.Find_Glyph(Buffer()));
    Assert.Equal(new[] { "Find_Glyph", "no search has been begun" }, Assert.Single(Errors).Lines);
  }
}
