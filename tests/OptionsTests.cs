/*
 * Tests for the Options dialog: OK must write Form1's static options and keep them in the registry
 * so the next Form1 load restores them, every format must survive that round trip, and Cancel must
 * leave the options untouched.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using Sizer;
using Xunit;

public class OptionsTests
{
    static ImageFormat[] fmts = { ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Png, ImageFormat.Gif };

    /// <summary>
    /// Showing the dialog runs Options_Load, which fills the controls from Form1's statics, and
    /// makes the buttons selectable so PerformClick raises Click.
    /// </summary>
    static Options Open()
    {
        Options dlg = new Options();
        dlg.Show();
        return dlg;
    }

    [Fact]
    public void OkKeepsTheOptionsForTheNextStart()
    {
        string dir = Path.Combine(Path.GetTempPath(), "SizerOut");
        using (Options dlg = Open())
        {
            dlg.txtPrefix.Text = "small-";
            dlg.cboFormat.SelectedIndex = 2;
            dlg.txtFolder.Text = dir;
            dlg.chkOrfld.Checked = false;
            dlg.btnOK.PerformClick();
        }
        // Overwrite the statics so the asserts below pass only if showing Form1 runs Form1_Load,
        // whose GetOpts reads the registry copy back.
        Form1.pStr = "2-";
        Form1.iFmt = ImageFormat.Jpeg;
        Form1.defld = "";
        Form1.orfld = 1;

        Form1 frm = new Form1();
        frm.Show();
        frm.Close();

        Assert.Equal("small-", Form1.pStr);
        Assert.Equal(ImageFormat.Png, Form1.iFmt);
        Assert.Equal(dir, Form1.defld);
        Assert.Equal(0, Form1.orfld);
    }

    [Fact]
    public void EveryFormatComesBackAsItself()
    {
        for (int i = 0; i < fmts.Length; i++)
        {
            using (Options dlg = Open())
            {
                dlg.cboFormat.SelectedIndex = i;
                dlg.btnOK.PerformClick();
            }
            // Null first, so a passing assert proves GetOpts set the format; the next dialog then
            // maps it back to index i.
            Form1.iFmt = null;
            new Utility().GetOpts();
            Assert.Equal(fmts[i], Form1.iFmt);
            using (Options dlg = Open())
            {
                Assert.Equal(i, dlg.cboFormat.SelectedIndex);
            }
        }
    }

    [Fact]
    public void CancelChangesNothing()
    {
        Form1.pStr = "keep-";
        Form1.orfld = 1;
        using (Options dlg = Open())
        {
            Assert.Equal("keep-", dlg.txtPrefix.Text);
            dlg.txtPrefix.Text = "other-";
            dlg.chkOrfld.Checked = false;
            // Cancel has no Click handler, so nothing writes the statics.
            dlg.btnCancel.PerformClick();
        }
        Assert.Equal("keep-", Form1.pStr);
        Assert.Equal(1, Form1.orfld);
    }
}
