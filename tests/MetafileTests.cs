/*
 * Tests that a segment tree written to a metafile reads back under another segment with its colour
 * and its shell. It also tests that reading a missing file reports an error. The process id in the
 * file name keeps concurrent runs from sharing a file.
 */
using System.IO;
using Xunit;

public class MetafileTests : Engine {
  [Fact]
  public void WrittenTreeIsReadBackUnderAnotherSegment() {
    string file = Path.Combine(Path.GetTempPath(), $"tree-{System.Environment.ProcessId}.hmf");
    HCSPINVOKE.Open_Segment("/tree/part");
    HCSPINVOKE.Set_Color("faces=red");
    HCSPINVOKE.Insert_Shell(3, Floats(0, 0, 0, 1, 0, 0, 0, 1, 0), 4, new[] { 3, 0, 1, 2 });
    HCSPINVOKE.Close_Segment();
    HCSPINVOKE.Write_Metafile("/tree", file, "");
    HCSPINVOKE.Read_Metafile(file, "/copy", "");
    File.Delete(file);

    // Part was written under /tree, so it reappears as /copy/part.
    HCSPINVOKE.Open_Segment("/copy/part");
    var colour = Buffer();
    HCSPINVOKE.Show_Color(colour);
    HCSPINVOKE.Close_Segment();
    Assert.Equal("faces=red", colour.ToString());
    HCSPINVOKE.Begin_Contents_Search("/copy/part", "shells");
    var type = Buffer();
    // Part holds only the shell, so the first find over shells returns its key.
    Assert.True(HCSPINVOKE.Find_Contents(type, out long shell));
    HCSPINVOKE.End_Contents_Search();
    var faces = new int[4];
    HCSPINVOKE.Show_Shell(shell, out int points, new float[9], out int length, faces);
    Assert.Equal((3, 4), (points, length));
    Assert.Equal(new[] { 3, 0, 1, 2 }, faces);
    Assert.Empty(Errors);
  }

  [Fact]
  public void MissingMetafileIsReported() {
    HCSPINVOKE.Read_Metafile(Path.Combine(Path.GetTempPath(), "no-such.hmf"), "/copy", "");
    Assert.Single(Errors);
  }
}
