/*
 * Drives Form1's Resize button end to end: real PNG and BMP files plus a non-image are listed, and
 * the saved files' format and size are checked both beside the originals and in the default
 * folder, as is the empty-list message.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Sizer;
using Xunit;

public class ResizeTests
{
    static void AssertImage(string path, ImageFormat fmt, int w, int h)
    {
        using (Image img = Image.FromFile(path))
        {
            Assert.Equal(fmt, img.RawFormat);
            Assert.Equal(new Size(w, h), img.Size);
        }
    }

    [Fact]
    public void ResizeSavesScaledImagesAsTheOptionsSay()
    {
        string dir = Path.Combine(Path.GetTempPath(), "SizerImg" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        new Bitmap(40, 20).Save(Path.Combine(dir, "wide.png"), ImageFormat.Png);
        new Bitmap(30, 1).Save(Path.Combine(dir, "thin.bmp"), ImageFormat.Bmp);
        File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");

        // The percent box keeps its default of 50, so 40x20 becomes 20x10 and 30x1 becomes 15x0,
        // which Math.Max raises to 15x1.
        Form1 frm = new Form1();
        frm.Show();
        Form1.pStr = "half-";
        Form1.iFmt = ImageFormat.Png;
        Form1.orfld = 1;
        Form1.defld = Path.Combine(dir, "out");
        foreach (string name in new[] { "wide.png", "notes.txt", "thin.bmp" })
        {
            frm.lstFiles.Items.Add(Path.Combine(dir, name));
        }

        frm.btnResize.PerformClick();

        AssertImage(Path.Combine(dir, "half-wide.png"), ImageFormat.Png, 20, 10);
        AssertImage(Path.Combine(dir, "half-thin.png"), ImageFormat.Png, 15, 1);
        Assert.Contains("Saved 2 image(s)", frm.lblStatus.Text);
        // notes.txt fails to load as an image, so it is skipped and named in the status while the
        // other two still save.
        Assert.Contains("notes.txt", frm.lblStatus.Text);

        Form1.iFmt = ImageFormat.Jpeg;
        // With orfld 0 the output goes to defld, whose out folder the click creates; nothing new
        // lands beside the originals.
        Form1.orfld = 0;
        frm.btnResize.PerformClick();

        AssertImage(Path.Combine(dir, "out", "half-wide.jpg"), ImageFormat.Jpeg, 20, 10);
        Assert.False(File.Exists(Path.Combine(dir, "half-wide.jpg")));
        frm.Close();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void EmptyListAsksForImagesFirst()
    {
        Form1 frm = new Form1();
        frm.Show();
        frm.btnResize.PerformClick();
        Assert.Equal("Choose images with Open... first.", frm.lblStatus.Text);
        frm.Close();
    }
}
