/*
 * Checks that StrFont stores a font as one registry subkey per LOGFONT field and that GetFont
 * needs all of them, and that Encode and Decode round-trip text.
 */
using System.Drawing;
using Microsoft.Win32;
using Sizer;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void StrFontWritesEachLogFontField()
    {
        // Passing false skips the throw when the key is absent, clearing what an earlier test run
        // left.
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\Northwind Labs\Sizer\TestFont", false);
        RegistryKey rb = Registry.CurrentUser.CreateSubKey(@"Software\Northwind Labs\Sizer\TestFont");
        Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold | FontStyle.Italic);
        Utility util = new Utility();

        util.StrFont(rb, font);

        Assert.Equal(font.Name, rb.OpenSubKey("lfFaceName").GetValue(""));
        // A negative LOGFONT height means character height; 700 is the bold weight.
        Assert.True((int)rb.OpenSubKey("lfHeight").GetValue("") < 0);
        Assert.Equal(700, rb.OpenSubKey("lfWeight").GetValue(""));
        Assert.Equal(1, rb.OpenSubKey("lfItalic").GetValue(""));

        rb.DeleteSubKey("lfQuality");
        Assert.Null(util.GetFont(rb));
    }

    [Fact]
    public void EncodeThenDecodeGivesTheTextBack()
    {
        Utility util = new Utility();
        string text = "Resize 50% of 2 files\r\nto C:\\Pictures";

        string coded = util.Encode(text, "secret pass");

        Assert.NotEqual(text, coded);
        Assert.Contains("\r\n", coded);
        Assert.Equal(text, util.Decode(coded, "secret pass"));
        // Text with a non-ASCII character makes Encode return Error.
        Assert.Equal("Error", util.Encode("caf\u00e9", "secret pass"));
    }
}
