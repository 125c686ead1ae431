using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Sizer
{
    public partial class Options : Form
    {
        // The formats in the order of Utility's registry numbers 1 to 4
        private static ImageFormat[] fmts = { ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Png, ImageFormat.Gif };

        public Options()
        {
            InitializeComponent();
        }

        /*
         * Options_Load shows the options that Form1 holds now.
         */

        private void Options_Load(object sender, EventArgs e)
        {
            txtPrefix.Text = Form1.pStr;
            cboFormat.SelectedIndex = Array.IndexOf(fmts, Form1.iFmt);
            txtFolder.Text = Form1.defld;
            chkOrfld.Checked = Form1.orfld == 1;
        }

        /*
         * btnOK_Click hands the edited options to Form1 and
         * keeps them in the registry.
         */

        private void btnOK_Click(object sender, EventArgs e)
        {
            Form1.pStr = txtPrefix.Text;
            Form1.iFmt = fmts[cboFormat.SelectedIndex];
            Form1.defld = txtFolder.Text;
            Form1.orfld = chkOrfld.Checked ? 1 : 0;
            new Utility().SetOpts();
        }
    }
}
