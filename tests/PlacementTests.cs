using System.Drawing;
using System.Windows.Forms;
using Sizer;
using Xunit;

// Form1's static options and the registry keys are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlacementTests
{
    static Form1 Open()
    {
        Form1 frm = new Form1();
        frm.Show();
        return frm;
    }

    [Fact]
    public void ClosedWindowReopensAtItsPlaceAndSize()
    {
        Form1 frm = Open();
        frm.Location = new Point(120, 90);
        frm.Size = new Size(520, 410);
        frm.Close();

        frm = Open();
        Assert.Equal(new Point(120, 90), frm.Location);
        Assert.Equal(new Size(520, 410), frm.Size);

        frm.Close();

        // Without a window manager X keeps no maximized state, so this Form1 is maximized
        // before it is shown; its window exists, so Close still runs FormClosing.
        frm = new Form1();
        frm.WindowState = FormWindowState.Maximized;
        Assert.NotEqual(System.IntPtr.Zero, frm.Handle);
        frm.Close();

        frm = Open();
        Assert.Equal(new Point(0, 0), frm.Location);
        Assert.Equal(new Size(400, 400), frm.Size);
        frm.Close();
    }
}
