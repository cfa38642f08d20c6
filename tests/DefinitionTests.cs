/*
 * Tests that engine-wide definitions read back: aliases, colour names, fonts, glyphs and system
 * options. It also tests that showing or undefining a texture or line style that isn't defined
 * reports an error naming it.
 */
using Xunit;

public class DefinitionTests : Engine {
  [Fact]
  public void DefinedThingsReadBack() {
    var buf = Buffer();
    HCSPINVOKE.Define_Alias("?lib", "/library");
    // The alias expands to /library, and .. drops the parts segment before it, which leaves
    // /library/bolts.
    HCSPINVOKE.Show_Pathname_Expansion("?lib/parts/../bolts", buf);
    Assert.Equal("/library/bolts", buf.ToString());

    HCSPINVOKE.Define_Color_Name("teal", "tealer", "tealish", "r=0 g=0.5 b=0.5");
    HCSPINVOKE.Define_Color_Name("rust", "rustier", "rustish", "r=0.7 g=0.25 b=0.1");
    HCSPINVOKE.Show_Color_Name("rust", buf);
    Assert.Equal("r=0.7 g=0.25 b=0.1", buf.ToString());
    HCSPINVOKE.Begin_Color_Name_Search();
    var er = Buffer(); var ish = Buffer();
    // Teal was defined before rust, although rust sorts first alphabetically. The first find still
    // returns teal with its er and ish forms.
    Assert.True(HCSPINVOKE.Find_Color_Name(buf, er, ish));
    Assert.Equal(("teal", "tealer", "tealish"), (buf.ToString(), er.ToString(), ish.ToString()));
    HCSPINVOKE.End_Color_Name_Search();

    var data = System.Text.Encoding.ASCII.GetBytes("outline 0 0 1 1");
    HCSPINVOKE.Define_Font("mono", "units=points", data.Length, data);
    HCSPINVOKE.Show_Font_Size("mono", buf, out int size);
    var back = Buffer();
    HCSPINVOKE.Show_Font("mono", buf, out size, back);
    Assert.Equal(("units=points", data.Length, "outline 0 0 1 1"), (buf.ToString(), size, back.ToString()));

    var glyph = new sbyte[] { 3, -1, -1, 1, 1, -128 };
    // The glyph holds negative values, and the test checks that they come back byte for byte.
    HCSPINVOKE.Define_Glyph("cross", glyph.Length, glyph);
    HCSPINVOKE.Show_Glyph_Size("cross", out size);
    var glyphBack = new sbyte[size];
    HCSPINVOKE.Show_Glyph("cross", glyphBack);
    Assert.Equal(glyph, glyphBack);

    HCSPINVOKE.Define_System_Options("a=1,b");
    // The second call replaces a's value and keeps b, so system options merge by key.
    HCSPINVOKE.Define_System_Options("a=2");
    HCSPINVOKE.Show_System_Options(buf);
    Assert.Equal("a=2,b", buf.ToString());
    Assert.Empty(Errors);
  }

  [Fact]
  public void UndefinedNamesAreReported() {
    HCSPINVOKE.Define_Texture("wood", "source=grain");
    HCSPINVOKE.UnDefine_Texture("wood");
    HCSPINVOKE.Show_Texture("wood", Buffer());
    HCSPINVOKE.UnDefine_Line_Style("dashes");
    Assert.Equal(new[] { "texture 'wood' is not defined", "line_style 'dashes' is not defined" },
                 Errors.ConvertAll(e => e.Lines[1]));
  }
}
