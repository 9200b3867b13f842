/*
 * Helpers that turn stored byte arrays into WPF images or HTML text, format byte counts as
 * readable sizes, and treat null and DBNull alike. GetObjectBody relies on IsNull2 to skip empty
 * database values before decoding, and the other methods stand alone.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media.Imaging;

namespace EvteRex.Utils
{
    public static class Utils
    {


        public static BitmapSource ToImage(byte[] array)
        {

            if (array == null)
            {
                return null;
            }

            using (var ms = new System.IO.MemoryStream(array))
            {
                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad makes the image decode the whole stream during EndInit, so it stays
                // usable after the using block disposes the MemoryStream; a null array returns
                // null instead of an image.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();

                return image;
            }
        }

        public static string GetSizeInMemory(this long bytesize)
        {
            string[] suf = { "B", "KB", "MB", "GB", "TB" };

            double dblBytes = Convert.ToDouble(bytesize);
            int it = 0;

            // Divides by 1024 until the value is under 1024 or the last suffix is reached, so 1536
            // gives 1.5 KB, anything beyond TB stays in TB with a large number, and negative input
            // stays in B.
            while (dblBytes >= 1024 && it < suf.Length - 1)
            {
                it++;
                dblBytes /= 1024.0;
            }

            return  String.Format(CultureInfo.CurrentCulture, "{0:0.##} {1}", dblBytes, suf[it]);
        }



        public static string GetObjectBody(object objBody)
        {
            string sBody = string.Empty;
            if (!IsNull2(objBody))
            {
                // The bytes are first read with the system default encoding only to find a
                // CHARSET= declaration; if a name is found, the same bytes are decoded again with
                // that encoding.
                string s1 = System.Text.Encoding.Default.GetString((byte[])objBody);
                sBody = s1;

                int fPos = 0;
                fPos = s1.IndexOf("CHARSET=", StringComparison.CurrentCultureIgnoreCase);
                string slCharset = "";
                if (fPos != -1)
                {
                    fPos = fPos + 8;
                    // Reads up to 20 characters after "CHARSET=", fewer when the text ends sooner.
                    string s2 = s1.Substring(fPos, Math.Min(20, s1.Length - fPos));
                    int ePos = 0;
                    // The name ends at the first double quote, else apostrophe, else space, else
                    // '>'; for content="text/html; charset=utf-8" the slice is utf-8"> and yields
                    // utf-8, while charset="utf-8" yields an empty name and keeps the default
                    // decoding.
                    ePos = s2.IndexOf('"');
                    if (ePos != -1)
                        slCharset = s2.Substring(0, ePos);
                    else
                    {
                        ePos = s2.IndexOf('\'');
                        if (ePos != -1)
                            slCharset = s2.Substring(0, ePos);
                        else
                        {
                            ePos = s2.IndexOf(' ');
                            if (ePos != -1)
                                slCharset = s2.Substring(0, ePos);
                            else
                            {
                                ePos = s2.IndexOf('>');
                                if (ePos != -1)
                                    slCharset = s2.Substring(0, ePos);
                            }
                        }
                    }
                    if (slCharset.Length > 0)
                    {
                        // GetEncoding throws for a name it does not recognise.
                        System.Text.Encoding enc = System.Text.Encoding.GetEncoding(slCharset);

                        byte[] buffer = (byte[])objBody;
                        s1 = enc.GetString(buffer);
                        sBody = s1;
                    }
                }
            }
            // Removes every <base ...> tag, matched case-sensitively up to its first '>'.
            sBody = Regex.Replace(sBody, "<base.+?(?=>)>", "");
            return sBody;
        }



        public static bool IsNull2(object objValue)
        {
            if (objValue == System.DBNull.Value || objValue == null)
            {
                return true;
            }
            return false;
        }

    }
}
