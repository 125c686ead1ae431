using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
         * btnOpen_Click puts the images that the user chose in
         * the list, in place of the ones before.
         */

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                lstFiles.Items.Clear();
                lstFiles.Items.AddRange(dlgOpen.FileNames);
            }
        }

        /*
         * btnResize_Click scales each listed image by the percent and
         * saves it with the prefix, in the format and folder that the
         * options say. A file that can't be resized is named and skipped.
         */

        private void btnResize_Click(object sender, EventArgs e)
        {
            if (lstFiles.Items.Count == 0)
            {
                lblStatus.Text = "Choose images with Open... first.";
                return;
            }

            string ext = ".jpg";
            if (iFmt == ImageFormat.Bmp) ext = ".bmp";
            if (iFmt == ImageFormat.Png) ext = ".png";
            if (iFmt == ImageFormat.Gif) ext = ".gif";

            int pct = (int)nudPct.Value;
            int count = 0;
            string skipped = "";
            foreach (string file in lstFiles.Items)
            {
                string fld = orfld == 1 ? Path.GetDirectoryName(file) : defld;
                try
                {
                    using (Image img = Image.FromFile(file))
                    using (Bitmap bmp = new Bitmap(Math.Max(1, img.Width * pct / 100), Math.Max(1, img.Height * pct / 100)))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.DrawImage(img, 0, 0, bmp.Width, bmp.Height);
                        }
                        Directory.CreateDirectory(fld);
                        bmp.Save(Path.Combine(fld, pStr + Path.GetFileNameWithoutExtension(file) + ext), iFmt);
                    }
                    count++;
                }
                catch (Exception)
                {
                    skipped = skipped + " " + Path.GetFileName(file);
                }
            }

            lblStatus.Text = "Saved " + count + " image(s) " + (orfld == 1 ? "beside the originals." : "in " + defld + ".");
            if (skipped != "")
            {
                lblStatus.Text += " Could not resize:" + skipped;
            }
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
