using Xunit;

public class TextTests : Engine {
  [Fact]
  public void TextIsMeasuredAndConverted() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Set_Text_Font("size=0.5");
    HCSPINVOKE.Compute_Text_Extent("/model", "abcd", out float width, out float height);
    Assert.Equal((2f, 0.5f), (width, height));

    var units = new ushort[8];
    HCSPINVOKE.Compute_Text16_From_Text("utf8", "añ😀", out int count, units);
    Assert.Equal(new ushort[] { 'a', 'ñ', 0xD83D, 0xDE00 }, units[..count]);
    var back = Buffer();
    HCSPINVOKE.Compute_Text_From_Text16(count, units, "utf8", back);
    Assert.Equal("añ😀", back.ToString());
    Assert.Empty(Errors);
  }
}
