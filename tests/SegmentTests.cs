/*
 * Tests creating, opening, renaming, moving, copying and deleting segments, as well as includes,
 * aliases, relative paths and key renumbering. It also checks the errors a misuse sends to the
 * handler. Relative names such as b or ../.. resolve against the open segment, so they depend on
 * the Open and Close calls before them.
 */
using Xunit;

public class SegmentTests : Engine {
  [Fact]
  public void TreeKeysAndIncludes() {
    long a = HCSPINVOKE.Open_Segment("/a");
    // The name b is relative, so it is created under the open /a.
    long b = HCSPINVOKE.Create_Segment("b");
    long lib = HCSPINVOKE.Create_Segment("/lib/part");
    long inc = HCSPINVOKE.Include_Segment("/lib/part");
    HCSPINVOKE.Set_Heuristics("backplane cull");
    HCSPINVOKE.Close_Segment();
    var buf = Buffer();

    HCSPINVOKE.Show_Segment(b, buf);
    Assert.Equal("/a/b", buf.ToString());
    Assert.Equal(a, HCSPINVOKE.Show_Owner("/a/b", buf));
    Assert.Equal("/a", buf.ToString());
    HCSPINVOKE.Show_Key_Type(inc, buf);
    Assert.Equal("include", buf.ToString());
    Assert.Equal(lib, HCSPINVOKE.Show_Include_Segment(inc, buf));
    Assert.Equal("/lib/part", buf.ToString());
    // Segment b and the include are the two counted for segments,includes.
    Assert.Equal(2, HCSPINVOKE.QShow_Existence("/a", "segments,includes"));
    Assert.Equal(2, HCSPINVOKE.QShow_Existence("/a", "attributes,heuristics"));

    HCSPINVOKE.Rename_Segment("/a/b", "c");
    HCSPINVOKE.Show_Segment(b, buf);
    Assert.Equal("/a/c", buf.ToString());
    HCSPINVOKE.Move_Segment("/a/c", "/lib/c");
    // After the move, c sits under /lib, which also owns lib/part, so both owner keys match.
    Assert.Equal(HCSPINVOKE.Show_Owner_By_Key(lib, buf), HCSPINVOKE.Show_Owner_By_Key(b, buf));

    // Deleting /lib takes the moved segment with it, so key b becomes invalid.
    HCSPINVOKE.Delete_Segment("/lib");
    HCSPINVOKE.Show_Key_Status(b, buf);
    Assert.Equal("invalid", buf.ToString());
    Assert.Equal(0, HCSPINVOKE.QShow_Existence("/", "segment") - 1);
    Assert.Empty(Errors);
  }

  [Fact]
  public void CallersMistakeReachesHandler() {
    // Key 12345 is not valid here, so nothing opens and the close fails too. This gives two errors
    // in that order.
    HCSPINVOKE.Open_Segment_By_Key(12345);
    HCSPINVOKE.Close_Segment();

    Assert.Equal(2, Errors.Count);
    Assert.Equal(new[] { "Open_Segment_By_Key", "key 12345 is not valid" }, Errors[0].Lines);
    Assert.Equal(new[] { "Close_Segment", "no segment is open" }, Errors[1].Lines);
    // Show_Error returns the latest error, which is the Close_Segment one.
    Assert.True(HCSPINVOKE.Show_Error(Buffer(), out int category, out int specific));
    Assert.Equal((Errors[1].Category, Errors[1].Specific), (category, specific));

    long a = HCSPINVOKE.Create_Segment("/a");
    long b = HCSPINVOKE.Create_Segment("/a/b");
    HCSPINVOKE.Move_By_Key(a, "/a/b");
    HCSPINVOKE.Move_Key_By_Key(a, b);
    HCSPINVOKE.Show_Owner("/", Buffer());
    Assert.Equal(new[] { "Move_By_Key", "a segment can't move into itself" }, Errors[2].Lines);
    Assert.Equal(new[] { "Move_Key_By_Key", "a segment can't move into itself" }, Errors[3].Lines);
    Assert.Equal(new[] { "Show_Owner", "the root has no owner" }, Errors[4].Lines);
    Assert.Equal(a, HCSPINVOKE.Show_Owner_By_Key(b, Buffer()));
  }

  [Fact]
  public void PathsAliasesAndCopies() {
    HCSPINVOKE.Define_Alias("?model", "/scene/model");
    long part = HCSPINVOKE.Create_Segment("?model/part");
    HCSPINVOKE.Open_Segment("/scene/model/part");
    // From /scene/model/part, ../.. climbs two levels to /scene.
    long up = HCSPINVOKE.Open_Segment("../..");
    var buf = Buffer();
    HCSPINVOKE.Show_Segment(up, buf);
    Assert.Equal("/scene", buf.ToString());

    var map = new long[1];
    // Map receives the key of each listed segment's copy. Part's copy is a new key directly under
    // /copy.
    long copy = HCSPINVOKE.Copy_Segment_With_Mapping("/scene/model", "/copy", 1, new[] { part }, map);
    HCSPINVOKE.Show_Owner_By_Key(map[0], buf);
    Assert.Equal("/copy", buf.ToString());
    Assert.NotEqual(part, map[0]);

    long child = HCSPINVOKE.Open_Segment_Key_By_Key(copy, "extra");
    HCSPINVOKE.Close_Segment();
    Assert.Equal(copy, HCSPINVOKE.Show_Owner_By_Key(child, buf));
    HCSPINVOKE.Show_Segment(HCSPINVOKE.Create_Segment("here"), buf);
    Assert.Equal("/scene/here", buf.ToString());
    // Renumbering returns the new key 77, and Show_Renumbered_Key maps 77 back to the segment's
    // key with its scope local.
    Assert.Equal(77, HCSPINVOKE.Renumber_Key(copy, 77, "local"));
    Assert.Equal(copy, HCSPINVOKE.Show_Renumbered_Key(77, buf));
    Assert.Equal("local", buf.ToString());
    HCSPINVOKE.Copy_Segment("/scene", "/scene/backup");
    // /scene held model and here when it was copied, so the backup has 2 subsegments.
    Assert.Equal(2, HCSPINVOKE.QShow_Existence("/scene/backup", "subsegments"));
    Assert.Empty(Errors);
  }
}
