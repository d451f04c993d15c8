/*
 * Builds random strings that alternate a letter and a digit, starting with a letter, drawing each
 * character from a cryptographic random source. The character sets leave out look-alike
 * characters.
 */
namespace renritia.Cryptography.Password
{
    using System;
    using System.Security.Cryptography;

    public static class SimplePasswordGenerator
    {
        public static string GenerateRandomString(int length)
        {
                const string CHARS_LC = "abcdefghijkmnpqrstuvwxyz";    // Omitted: (l, o)
                const string CHARS_UC = "ABCDEFGHJKLMNPQRSTUVWXYZ";    // Omitted: (I, O)
                // 24 lowercase plus 24 uppercase letters gives 48 choices at letter positions,
                // while digit positions have 8.
                const string LETTERS  = CHARS_LC + CHARS_UC;
                const string NUMBERS  = "23456789";                    // Omitted: (0, 1)

                // A length of 0 yields an empty string, and a negative length fails at this
                // allocation.
                char[] chars = new char[length];
                using (var rd = new RNGCryptoServiceProvider())
                {
                    bool useLetter = true;

                    // Even positions get letters and odd positions digits, so length 5 gives
                    // letter, digit, letter, digit, letter.
                    for (int i = 0; i < length; i++)
                    { 
                        if (useLetter)
                        {
                            chars[i] = LETTERS[NextIndex(rd, LETTERS.Length)];
                            useLetter = false;
                        }
                        else
                        {
                            chars[i] = NUMBERS[NextIndex(rd, NUMBERS.Length)];
                            useLetter = true;
                        }
                    }
                }

                return new string(chars);
        }

        private static int NextIndex(RandomNumberGenerator rng, int maxValue)
        {
            byte[] bytes = new byte[4];
            rng.GetBytes(bytes);
            // Four random bytes form an unsigned integer, reduced modulo the set size to give an
            // index from 0 to maxValue − 1.
            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maxValue);
        }
    }
}
