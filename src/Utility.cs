/*
 * Stores and restores the app's settings in the current user's registry, and turns text into and
 * out of a passphrase-keyed character substitution. SetReg and GetReg share one layout, as do
 * SetOpts and GetOpts and also StrFont and GetFont: each value is the unnamed default value of its
 * own subkey. The writer and reader of a pair must therefore agree on key names and value kinds.
 * The option methods move values between the registry and static fields on Form1. Encode and
 * Decode undo each other when both get the same passphrase.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sizer
{
    class Utility
    {

        /// <summary>
        /// Mirrors the Win32 LOGFONT layout field for field. It is a class, so Font.ToLogFont,
        /// which takes an object, fills this same instance instead of a boxed copy.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        class LOGFONT
        {
            public Int32 lfHeight;
            public Int32 lfWidth;
            public Int32 lfEscapement;
            public Int32 lfOrientation;
            public Int32 lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;

            /// <summary>
            /// Marshalled as an inline 32-character buffer, which matches the fixed-size face name
            /// array in the native struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string lfFaceName;
        }

        /*
         * SetReg saves position and window size values to persist
         * the application state between sessions.
         */

        public void SetReg(Form frm)
        {
            Point pnt = frm.Location;
            Size sz = frm.Size;

            // In maximized or minimized state the form's bounds are not its normal ones, so the
            // origin and 400x400 are stored instead and GetReg later restores a normal window.
            if (frm.WindowState == FormWindowState.Maximized || frm.WindowState == FormWindowState.Minimized)
            {
                pnt.X = 0;
                pnt.Y = 0;

                // Specific to this app:
                sz.Width = 400;
                sz.Height = 400;
            }

            // Guards against a collapsed window being saved. For example, 15x300 is stored as
            // 400x300, and each axis is checked on its own.
            if (sz.Width < 20)
            {
                sz.Width = 400;
            }

            if (sz.Height < 20)
            {
                sz.Height = 400;
            }

            // Continue and write them to the registry
            RegistryKey[] regkey = new RegistryKey[20];

            // Each early return still runs the finally block, so every key opened up to that point
            // is closed.
            try
            {
                // Opened writable so that CreateSubKey can add or reopen the app's key path under
                // Software; CreateSubKey also returns keys that already exist.
                regkey[0] = Registry.CurrentUser.OpenSubKey("Software", true);
                if (regkey[0] == null) return;

                // Make Subkeys
                regkey[1] = regkey[0].CreateSubKey("Northwind Labs");
                if (regkey[1] == null) return;
                regkey[2] = regkey[1].CreateSubKey("Sizer");
                if (regkey[2] == null) return;
                regkey[3] = regkey[2].CreateSubKey("Position");
                if (regkey[3] == null) return;

                // Write the position data and window dimensions
                regkey[4] = regkey[3].CreateSubKey("LocX");
                if (regkey[4] == null) return;
                // The value is written under the empty name, so it becomes the default value of
                // the LocX subkey; GetReg reads it back with GetValue("").
                regkey[4].SetValue("", pnt.X, RegistryValueKind.DWord);

                regkey[5] = regkey[3].CreateSubKey("LocY");
                if (regkey[5] == null) return;
                regkey[5].SetValue("", pnt.Y, RegistryValueKind.DWord);

                regkey[6] = regkey[3].CreateSubKey("SizW");
                if (regkey[6] == null) return;
                regkey[6].SetValue("", sz.Width, RegistryValueKind.DWord);

                regkey[7] = regkey[3].CreateSubKey("SizH");
                if (regkey[7] == null) return;
                regkey[7].SetValue("", sz.Height, RegistryValueKind.DWord);
            }
            catch
            {
                // If it can't be written, just use default dimensions.
            }
            finally
            {
                // The slots above are filled in order up to index 7, and the unused ones stay null
                // for CloseReg to skip.
                CloseReg(regkey);
            }
        }

        /*
         * SetOpts saves the user preferences in the options dialog
         * window to the registry.
         */

        public void SetOpts()
        {
            RegistryKey[] regkey = new RegistryKey[20];
            // 1 is the code for any format that is not Bmp, Png or Gif, JPEG included; GetOpts
            // maps 1 back to Jpeg.
            int fmtNum = 1;

            try
            {
                regkey[0] = Registry.CurrentUser.OpenSubKey("Software", true);
                if (regkey[0] == null) return;

                // Make Subkeys
                regkey[1] = regkey[0].CreateSubKey("Northwind Labs");
                if (regkey[1] == null) return;
                regkey[2] = regkey[1].CreateSubKey("Sizer");
                if (regkey[2] == null) return;
                regkey[3] = regkey[2].CreateSubKey("Options");
                if (regkey[3] == null) return;

                // Write the option values
                regkey[4] = regkey[3].CreateSubKey("Prefix");
                if (regkey[4] == null) return;
                // Written as a string value, so GetOpts must cast it back to String. Orfld, by
                // contrast, is a DWord and is cast to int.
                regkey[4].SetValue("", Form1.pStr, RegistryValueKind.String);

                regkey[5] = regkey[3].CreateSubKey("Format");
                if (regkey[5] == null) return;
                if (Form1.iFmt == ImageFormat.Bmp) fmtNum = 2;
                if (Form1.iFmt == ImageFormat.Png) fmtNum = 3;
                if (Form1.iFmt == ImageFormat.Gif) fmtNum = 4;
                regkey[5].SetValue("", fmtNum, RegistryValueKind.DWord);

                regkey[6] = regkey[3].CreateSubKey("Defld");
                if (regkey[6] == null) return;
                regkey[6].SetValue("", Form1.defld, RegistryValueKind.String);

                regkey[7] = regkey[3].CreateSubKey("Orfld");
                if (regkey[7] == null) return;
                regkey[7].SetValue("", Form1.orfld, RegistryValueKind.DWord);
            }
            catch
            {
                // If it can't be written, the current options stay in effect.
            }
            finally
            {
                CloseReg(regkey);
            }
        }

        /*
         * GetReg is used to extract the persisted settings from
         * the registry and restore application state to the user.
         */

        public void GetReg(Form frm)
        {
            string strKey = @"Software\Northwind Labs\Sizer\";
            string strPath = "";
            Point LastPos = new Point();
            Size LastSize = new Size();
            RegistryKey[] regkey = new RegistryKey[20];

            try
            {
                // Get window position
                strPath = strKey + "Position";
                regkey[0] = Registry.CurrentUser.OpenSubKey(strPath);
                // A missing Position key means nothing was saved yet. The method returns without
                // touching the form, so its designer size and location stay.
                if (regkey[0] == null) return;

                regkey[1] = regkey[0].OpenSubKey("LocX");
                // A missing LocX subkey leaves a null key and throws here, and a value of another
                // kind fails the unboxing cast. Both land in the catch block and the defaults are
                // applied.
                LastPos.X = (int)regkey[1].GetValue("");

                regkey[2] = regkey[0].OpenSubKey("LocY");
                LastPos.Y = (int)regkey[2].GetValue("");

                // Location is assigned before the size values are read, so if reading the size
                // fails, the catch block overwrites the restored position too.
                frm.Location = LastPos;

                // Get window size
                regkey[3] = regkey[0].OpenSubKey("SizW");
                LastSize.Width = (int)regkey[3].GetValue("");

                regkey[4] = regkey[0].OpenSubKey("SizH");
                LastSize.Height = (int)regkey[4].GetValue("");

                frm.Size = LastSize;
            }
            catch
            {
                // Should use sane defaults when no values are available.
                frm.Size = new Size(400, 400);
                frm.Location = new Point(0, 0);
            }
            finally
            {
                CloseReg(regkey);
            }
        }

        /*
         *    GetOpts is used to restore user preferences from
         *    the registry to the their own application state.
         */


        public void GetOpts()
        {
            // Unlike GetReg, each option is opened by its full path from CurrentUser rather than
            // through a shared parent key.
            string strKey = @"Software\Northwind Labs\Sizer\Options\";
            string strPath = "";
            int fmtNum = 0;
            RegistryKey[] regkey = new RegistryKey[20];

            try
            {
                // Get Prefix
                strPath = strKey + "Prefix";
                regkey[0] = Registry.CurrentUser.OpenSubKey(strPath);
                // A missing key stops the load, but fields already read keep their new values and
                // later fields keep whatever they held before.
                if (regkey[0] == null) return;
                Form1.pStr = (String)regkey[0].GetValue("");

                // Get Format
                strPath = strKey + "Format";
                regkey[1] = Registry.CurrentUser.OpenSubKey(strPath);
                if (regkey[1] == null) return;
                // Codes other than 1 to 4 match none of the branches below and leave Form1.iFmt as
                // it was.
                fmtNum = (int)regkey[1].GetValue("");
                if (fmtNum == 1) Form1.iFmt = ImageFormat.Jpeg;
                if (fmtNum == 2) Form1.iFmt = ImageFormat.Bmp;
                if (fmtNum == 3) Form1.iFmt = ImageFormat.Png;
                if (fmtNum == 4) Form1.iFmt = ImageFormat.Gif;

                // Get Defld
                strPath = strKey + "Defld";
                regkey[2] = Registry.CurrentUser.OpenSubKey(strPath);
                if (regkey[2] == null) return;
                Form1.defld = (String)regkey[2].GetValue("");

                // Get Orfld
                strPath = strKey + "Orfld";
                regkey[3] = Registry.CurrentUser.OpenSubKey(strPath);
                if (regkey[3] == null) return;
                Form1.orfld = (int)regkey[3].GetValue("");
            }
            catch
            {
                // Should use sane defaults when no values are available.
                Form1.pStr = "2-";
                // Only the prefix and format are reset here, so Defld and Orfld keep whatever
                // values they held before the failed load.
                Form1.iFmt = ImageFormat.Jpeg;
            }
            finally
            {
                CloseReg(regkey);
            }
        }

        /*
         * CloseReg closes the registry keys that the methods above
         * opened or created; slots left empty are skipped.
         */

        private void CloseReg(RegistryKey[] regkey)
        {
            // Every slot is visited, so null entries for steps never reached are simply passed
            // over.
            foreach (RegistryKey rk in regkey)
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Writes each LOGFONT field of the font as the default value of a subkey named after that
        /// field under the given key. A failure partway leaves the fields already written in place,
        /// and no error reaches the caller.
        /// </summary>
        public void StrFont(RegistryKey rb, Font font)
        {
            try
            {
                LOGFONT lf = new LOGFONT();

                // ToLogFont fills the sequentially laid out fields, and the marshalled face name
                // field becomes a string.
                font.ToLogFont(lf);

                // Write the font fields
                RegistryKey regkey = rb.CreateSubKey("lfHeight");
                regkey.SetValue("", lf.lfHeight, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfWidth");
                regkey.SetValue("", lf.lfWidth, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfEscapement");
                regkey.SetValue("", lf.lfEscapement, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfOrientation");
                regkey.SetValue("", lf.lfOrientation, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfWeight");
                regkey.SetValue("", lf.lfWeight, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfItalic");
                // The byte fields are widened and stored as DWords, which is why GetFont reads
                // them as int and then narrows them.
                regkey.SetValue("", lf.lfItalic, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfUnderline");
                regkey.SetValue("", lf.lfUnderline, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfStrikeOut");
                regkey.SetValue("", lf.lfStrikeOut, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfCharSet");
                regkey.SetValue("", lf.lfCharSet, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfOutPrecision");
                regkey.SetValue("", lf.lfOutPrecision, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfClipPrecision");
                regkey.SetValue("", lf.lfClipPrecision, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfQuality");
                regkey.SetValue("", lf.lfQuality, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfPitchAndFamily");
                regkey.SetValue("", lf.lfPitchAndFamily, RegistryValueKind.DWord);
                regkey = rb.CreateSubKey("lfFaceName");
                regkey.SetValue("", lf.lfFaceName, RegistryValueKind.String);
                
            }
            catch
            {
                // should we handle errors? Probably not, I don't see much of a use
                // for it, and would rather not bug the user, unless it's a debug message.
            }
        }

        /// <summary>
        /// Rebuilds a Font from the subkeys StrFont wrote under the given key. It returns null if
        /// any subkey is missing or holds a value of the wrong kind, so callers must handle a null
        /// font.
        /// </summary>
        public Font GetFont(RegistryKey rb)
        {

            LOGFONT lf = new LOGFONT();

            try
            {
                Int32 temp = 0;

                RegistryKey regkey = rb.OpenSubKey("lfHeight");
                lf.lfHeight = (int)regkey.GetValue("");

                regkey = rb.OpenSubKey("lfWidth");
                lf.lfWidth = (int)regkey.GetValue("");

                regkey = rb.OpenSubKey("lfEscapement");
                lf.lfEscapement = (int)regkey.GetValue("");

                regkey = rb.OpenSubKey("lfOrientation");
                lf.lfOrientation = (int)regkey.GetValue("");

                regkey = rb.OpenSubKey("lfWeight");
                lf.lfWeight = (int)regkey.GetValue("");

                // Byte fields are stored as DWords and are narrowed back here.
                regkey = rb.OpenSubKey("lfItalic");
                temp = (int)regkey.GetValue("");
                // Values above 255 are cut to their low byte by the unchecked cast; values written
                // by StrFont always fit.
                lf.lfItalic = (byte)temp;

                regkey = rb.OpenSubKey("lfUnderline");
                temp = (int)regkey.GetValue("");
                lf.lfUnderline = (byte)temp;

                regkey = rb.OpenSubKey("lfStrikeOut");
                temp = (int)regkey.GetValue("");
                lf.lfStrikeOut = (byte)temp;

                regkey = rb.OpenSubKey("lfCharSet");
                temp = (int)regkey.GetValue("");
                lf.lfCharSet = (byte)temp;

                regkey = rb.OpenSubKey("lfOutPrecision");
                temp = (int)regkey.GetValue("");
                lf.lfOutPrecision = (byte)temp;

                regkey = rb.OpenSubKey("lfClipPrecision");
                temp = (int)regkey.GetValue("");
                lf.lfClipPrecision = (byte)temp;

                regkey = rb.OpenSubKey("lfQuality");
                temp = (int)regkey.GetValue("");
                lf.lfQuality = (byte)temp;

                regkey = rb.OpenSubKey("lfPitchAndFamily");
                temp = (int)regkey.GetValue("");
                lf.lfPitchAndFamily = (byte)temp;

                regkey = rb.OpenSubKey("lfFaceName");
                lf.lfFaceName = (string)regkey.GetValue("");

                // The LOGFONT fields become a GDI+ Font; the face name and the height are the main
                // fields it takes.
                return Font.FromLogFont(lf);
            }
            catch
            {

                return null;
            }
        }


        /// <summary>
        /// Replaces each character of key with the character at the same index in one of two
        /// substitution tables. The table is chosen by one bit of a number derived from pass. A
        /// character of either string that is missing from origCode makes the method return the
        /// literal text "Error".
        /// </summary>
        public string Encode(string key, string pass)
        {

            // Decode and Encode must hold identical copies of these three tables, since each
            // position in origCode pairs with the same position in both substitution tables.
            const string origCode = "~!@#$%^&*()_+QWERTYUIOP{}|ASD FGHJKL:\"ZXCVBNM<>?`1234567890-=qwerty" +
                "uiop[]\\asdfghjkl;'zxcvbnm,./\r\n";

            const string bitCodeOne = "SxqGb\"wv8PehrQRf5M]9 tu@B(m,'p1^sd>?W+ZN\\K-!7E4a}6yV<ki`olC)2IgT~X" +
                ":#0$L*JH%&_Y3U=[j;O{|Azcn./FD";

            const string bitCodeZero = "Pd9SNBxrQqMZse,u8@Gb\"w_E:I!0$C^H3&nA(R'K[6ckl`o#1{7m+ Ypz-%y>h?Ov\\W" +
                "}i5gfJ)X.4L/=Uj*|T~FDV;at<2]";

            string tKey = key;
            string tPhrase = pass;

            int nKeyLength = tKey.Length;
            int nPhraseLength = tPhrase.Length;

            int pos = 0, i = 0, j = 0, k = 0;
            char tc;
            string sOut = "";

            j = 0;
            // Sums the origCode indices of the passphrase characters, so the order of the
            // characters does not matter. An empty pass gives 0, and then every character uses
            // bitCodeZero.
            for (pos = 0; pos < nPhraseLength; pos++)
            {
                k = origCode.IndexOf(tPhrase[pos]);
                if (k == -1) return "Error";
                j = j + k;
            }
            // Multiplies the sum by 1001. For example, if the indices are 3 and 5, the sum is 8,
            // so j = 8 + 8000 = 8008; bits 0 to 2 of 8008 are 0 and bit 3 is 1.
            j = j + 1000 * j;
            i = 0;
            for (pos = 0; pos < nKeyLength; pos++)
            {
                tc = tKey[pos];
                // Line breaks and tabs are copied as they are and do not use up a bit, so layout
                // is kept and the bit sequence applies only to the other characters.
                if (tc == '\r' || tc == '\n' || tc == '\t')
                {
                    sOut = sOut + tc;
                    if (i > 32) i = 0;
                    continue;
                }
                k = origCode.IndexOf(tc);
                if (k == -1) return "Error";
                // Bit i of j selects the table, and i then moves on. With j = 8008 the first three
                // mapped characters come from bitCodeZero and the fourth from bitCodeOne.
                if ((j >> i++ & 1) == 1)
                {
                    tc = bitCodeOne[k];
                }
                else
                {
                    tc = bitCodeZero[k];
                }
                sOut = sOut + tc;
                // i runs from 0 to 32 before it wraps. C# masks an int shift count to five bits,
                // so a shift by 32 reads bit 0 again.
                if (i > 32) i = 0;
            }
            return sOut;
        }

        /// <summary>
        /// Reverses Encode: it builds the same j from pass and walks the same bit sequence, looking
        /// each character up in the chosen substitution table and mapping its index back through
        /// origCode.
        /// </summary>
        public string Decode(string key, string pass)
        {

            const string origCode = "~!@#$%^&*()_+QWERTYUIOP{}|ASD FGHJKL:\"ZXCVBNM<>?`1234567890-=qwerty" +
                "uiop[]\\asdfghjkl;'zxcvbnm,./\r\n";

            const string bitCodeOne = "SxqGb\"wv8PehrQRf5M]9 tu@B(m,'p1^sd>?W+ZN\\K-!7E4a}6yV<ki`olC)2IgT~X" +
                ":#0$L*JH%&_Y3U=[j;O{|Azcn./FD";

            const string bitCodeZero = "Pd9SNBxrQqMZse,u8@Gb\"w_E:I!0$C^H3&nA(R'K[6ckl`o#1{7m+ Ypz-%y>h?Ov\\W" +
                "}i5gfJ)X.4L/=Uj*|T~FDV;at<2]";


            string tKey = key;
            string tPhrase = pass;

            int nKeyLength = tKey.Length;
            int nPhraseLength = tPhrase.Length;

            int pos = 0, i = 0, j = 0, k = 0;
            char tc;
            string sOut = "";

            j = 0;
            for (pos = 0; pos < nPhraseLength; pos++)
            {
                // Must derive j exactly as Encode does; a different passphrase gives a different
                // bit sequence and so different text, without any error.
                k = origCode.IndexOf(tPhrase[pos]);
                if (k == -1) return "Error";
                j = j + k;
            }
            j = j + 1000 * j;
            i = 0;
            for (pos = 0; pos < nKeyLength; pos++)
            {
                tc = key[pos];
                if (tc == '\r' || tc == '\n' || tc == '\t')
                {
                    if (i > 32) i = 0;
                    sOut = sOut + tc;
                    continue;
                }
                // Which table the character is searched in depends on the bit, and i has to
                // advance exactly as it did in Encode for the positions to line up.
                if ((j >> i++ & 1) == 1)
                {
                    k = bitCodeOne.IndexOf(tc);
                }
                else
                {
                    k = bitCodeZero.IndexOf(tc);
                }
                // Fires when the character is not in the chosen table, such as input that Encode
                // did not produce.
                if (k == -1) return "Error";
                tc = origCode[k];
                if (i > 32) i = 0;
                sOut = sOut + tc;
            }
            return sOut;
        }
    }
}
