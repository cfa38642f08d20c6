/*
 * Tests text and colour utilities: text extent, UTF-8 to UTF-16 and back, colour conversion by
 * value and by defined name, and splitting a string by a delimiter.
 */
using Xunit;

public class TextTests : Engine {
  [Fact]
  public void TextIsMeasuredAndConverted() {
    HCSPINVOKE.Open_Segment("/model");
    HCSPINVOKE.Set_Text_Font("size=0.5");
    HCSPINVOKE.Compute_Text_Extent("/model", "abcd", out float width, out float height);
    // Four characters at size 0.5 give width 2 and height 0.5.
    Assert.Equal((2f, 0.5f), (width, height));

    var units = new ushort[8];
    HCSPINVOKE.Compute_Text16_From_Text("utf8", "añ😀", out int count, units);
    // The emoji lies outside the basic plane, so it becomes a surrogate pair: three characters,
    // four units.
    Assert.Equal(new ushort[] { 'a', 'ñ', 0xD83D, 0xDE00 }, units[..count]);
    var back = Buffer();
    HCSPINVOKE.Compute_Text_From_Text16(count, units, "utf8", back);
    Assert.Equal("añ😀", back.ToString());
    Assert.Empty(Errors);
  }

  [Fact]
  public void ColoursConvertAndUnknownNamesAreReported() {
    var rgb = new float[3];
    Assert.True(HCSPINVOKE.Compute_Color_By_Value("hls", Floats(120, 0.5f, 1), "rgb", rgb));
    // Hue 120, lightness 0.5, saturation 1 is pure green.
    Assert.Equal(Floats(0, 1, 0), rgb);
    HCSPINVOKE.Define_Color_Name("leaf", "leafer", "leafish", "hls (120,0.5,1)");
    Assert.True(HCSPINVOKE.Compute_Color("leaf", "rgb", rgb));
    Assert.Equal(Floats(0, 1, 0), rgb);
    Assert.False(HCSPINVOKE.Compute_Color("nocolour", "rgb", rgb));
    Assert.False(HCSPINVOKE.Compute_Color_By_Value("rgb", rgb, "cmyk", rgb));
    // The unknown name and the cmyk target each add one error.
    Assert.Equal(2, Errors.Count);

    var piece = Buffer();
    // Index 1 is zero-based, giving "b"; index 3 is past the third piece and returns false.
    Assert.True(HCSPINVOKE.Parse_String("a/b/c", "/", 1, piece));
    Assert.Equal("b", piece.ToString());
    Assert.False(HCSPINVOKE.Parse_String("a/b/c", "/", 3, piece));
  }
}
