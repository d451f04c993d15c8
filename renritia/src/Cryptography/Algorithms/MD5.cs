/*
 * Hashes a string with MD5 over its UTF-16 little-endian bytes. The 16-byte hash is written as 32
 * lowercase hex digits and parsed into a Guid. A null string throws from GetBytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace renritia.Cryptography.Algorithms
{
    public class MD5
    {
        public MD5()
        {
        }

        public Guid Crypt(String s)
        {
            byte[] inputBytes = Encoding.Unicode.GetBytes(s);

            MD5CryptoServiceProvider p = new MD5CryptoServiceProvider();

            byte[] hash = p.ComputeHash(inputBytes);
            string strHash = string.Empty;
            foreach (byte b in hash)
            {
                strHash += string.Format("{0:x2}", b);
            }
            // Guid stores its first three groups little-endian, so ToByteArray differs from the
            // hash bytes, while ToString("N") reproduces the hex text.
            return new Guid(strHash);
        }
    }
}
