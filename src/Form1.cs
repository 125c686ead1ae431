using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Sizer
{
    public partial class Form1 : Form
    {
        // Options that Utility keeps in the registry (SetOpts, GetOpts)
        public static string pStr = "2-";
        public static ImageFormat iFmt = ImageFormat.Jpeg;
        public static string defld = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        public static int orfld = 1;

        public Form1()
        {
            InitializeComponent();
        }

        /*
         * Form1_Load restores the options and the last window
         * place and size from the registry.
         */

        private void Form1_Load(object sender, EventArgs e)
        {
            Utility util = new Utility();
            util.GetOpts();
            util.GetReg(this);
        }

        /*
         * btnOptions_Click opens the options dialog, which keeps
         * what the user chose.
         */

        private void btnOptions_Click(object sender, EventArgs e)
        {
            using (Options dlg = new Options())
            {
                dlg.ShowDialog(this);
            }
        }

        /*
         * Form1_FormClosing keeps the window place and size
         * for the next session.
         */

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            new Utility().SetReg(this);
        }
    }
}
