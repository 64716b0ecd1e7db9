using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace NorConnect
{
    public class compress
    {
        /// <summary>
        /// string to Base64 convert compress.
        /// </summary>
        /// <param name="s">string to compress</param>
        /// <returns>Compress String base64 converted</returns>
        public static String Compress(string s)
        {
            // Encodes as Unicode (UTF-16) bytes. Decompress decodes with the same encoding, so the
            // two must change together.
            var bytes = Encoding.Unicode.GetBytes(s);
            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                // The gzip stream is disposed before ToArray so its last block and trailer are
                // written. Reading mso inside this block would give truncated data.
                using (var gs = new GZipStream(mso, CompressionMode.Compress))
                {
                    msi.CopyTo(gs);
                }
                
                return Convert.ToBase64String(mso.ToArray());
            }
        }
            /// <summary>
            /// string to decompress from Base64 convert compress.
            /// </summary>
            /// <param name="s">string to decompress</param>
            /// <returns>decompressed String</returns>


        public static string Decompress(string s)
        {
            var bytes = Convert.FromBase64String(s);
            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    gs.CopyTo(mso);
                }

                return Encoding.Unicode.GetString(mso.ToArray());
            }
        }
    }
}
