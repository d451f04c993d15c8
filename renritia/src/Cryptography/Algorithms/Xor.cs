/*
 * Encrypts text by XORing each UTF-16 char's code with an integer key. Because XOR is its own
 * inverse, Decrypt simply calls Encrypt with the same key.
 */
using System;
using renritia.Cryptography.Interfaces;

namespace renritia.Cryptography.Algorithms
{
    public class Xor : ICrypto
    {
        public Xor()
        {
        }

        public String Encrypt(String inText, int inKey)
        {
            String result = string.Empty;
            // A key of 1 returns the text unchanged instead of flipping the low bit of each char.
            if (inKey == 1)
            {
                return inText;
            }
            for (int i = 0; i < inText.Length; i++)
            {
                int s = Convert.ToInt32(inText[i]);
                s = s ^ inKey;
                // A result in the surrogate range or above 0x10FFFF makes ConvertFromUtf32 throw.
                result += (Char.ConvertFromUtf32(s));
            }
            return result;
        }

        public String Decrypt(String inText, int inKey)
        {
            return Encrypt(inText, inKey);
        }
    }
}
