/*
 * Salted hashing of text with a chosen algorithm, with SHA-512 as the default. The output is the
 * Base64 encoding of the digest followed by the salt. VerifyHash splits a stored value back into
 * digest and salt by the algorithm's digest length, recomputes the hash with that salt and
 * compares the two strings. Because of this, the same algorithm name must be passed to both
 * methods.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace renritia.Cryptography
{
    public class dmHasher
    {
        public const string DEFAULT_ALGORITHM = "SHA512";

        public static string ComputeHash(string plainText)
        {
            // With no salt supplied, each call generates a fresh one, so hashing the same text
            // twice gives different strings; checking must go through VerifyHash.
            return ComputeHash(plainText, DEFAULT_ALGORITHM, null);
        }

        public static string ComputeHash(string plainText,
                                         byte[] saltBytes)
        {
            return ComputeHash(plainText, DEFAULT_ALGORITHM, saltBytes);
        }

        public static string ComputeHash(string plainText,
                                         string hashAlgorithm,
                                         byte[] saltBytes)
        {
            // Only null triggers a random salt. An empty array is used as given, producing an
            // unsalted digest.
            if (saltBytes == null)
            {
                int minSaltSize = 40;
                int maxSaltSize = 80;

                Random random = new Random();
                // Random.Next excludes its upper bound, so the salt is 40 to 79 bytes long.
                int saltSize = random.Next(minSaltSize, maxSaltSize);

                saltBytes = new byte[saltSize];

                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                // Non-zero bytes only; the size itself comes from System.Random, while the salt
                // content comes from the cryptographic generator.
                rng.GetNonZeroBytes(saltBytes);
            }

            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // The hashed input is the UTF-8 text followed by the salt bytes.
            byte[] plainTextWithSaltBytes =
                new byte[plainTextBytes.Length + saltBytes.Length];

            for (int i = 0; i < plainTextBytes.Length; i++)
                plainTextWithSaltBytes[i] = plainTextBytes[i];

            for (int i = 0; i < saltBytes.Length; i++)
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

            // A null algorithm name becomes empty and falls to the default case. The match ignores
            // case through ToUpper, and any name other than the four SHA variants selects MD5.
            if (hashAlgorithm == null) hashAlgorithm = "";
            HashAlgorithm hash;
            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hash = new SHA1Managed();
                    break;

                case "SHA256":
                    hash = new SHA256Managed();
                    break;

                case "SHA384":
                    hash = new SHA384Managed();
                    break;

                case "SHA512":
                    hash = new SHA512Managed();
                    break;

                default:
                    hash = new MD5CryptoServiceProvider();
                    break;
            }

            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);

            // The stored layout is the digest followed by the salt. For SHA-512 with a 40-byte
            // salt that is 64 + 40 = 104 bytes, which becomes 140 Base64 characters.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length +
                                                saltBytes.Length];

            for (int i = 0; i < hashBytes.Length; i++)
                hashWithSaltBytes[i] = hashBytes[i];

            for (int i = 0; i < saltBytes.Length; i++)
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];
            string hashValue = Convert.ToBase64String(hashWithSaltBytes);

            return hashValue;
        }

        public static bool VerifyHash(string plainText,
                                      string hashValue)
        {
            return VerifyHash(plainText, DEFAULT_ALGORITHM, hashValue);
        }

        public static bool VerifyHash(string plainText,
                                      string hashAlgorithm,
                                      string hashValue)
        {
            // Text that is not valid Base64 throws FormatException here instead of returning
            // false.
            byte[] hashWithSaltBytes = Convert.FromBase64String(hashValue);

            if (hashAlgorithm == null) hashAlgorithm = "";
            int hashSizeInBits, hashSizeInBytes;

            // The digest lengths mirror the algorithm choice in ComputeHash, with unknown names
            // falling back to MD5's 128 bits; the two switches must stay matched.
            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hashSizeInBits = 160;
                    break;

                case "SHA256":
                    hashSizeInBits = 256;
                    break;

                case "SHA384":
                    hashSizeInBits = 384;
                    break;

                case "SHA512":
                    hashSizeInBits = 512;
                    break;

                default:
                    hashSizeInBits = 128;
                    break;
            }

            hashSizeInBytes = hashSizeInBits/8;

            // A value shorter than one digest cannot hold a salt and is rejected. A value exactly
            // one digest long yields an empty salt.
            if (hashWithSaltBytes.Length < hashSizeInBytes)
                return false;

            // Everything after the digest is the salt. For example, 104 decoded SHA-512 bytes
            // leave 104 − 64 = 40 salt bytes.
            byte[] saltBytes = new byte[hashWithSaltBytes.Length -
                                        hashSizeInBytes];

            for (int i = 0; i < saltBytes.Length; i++)
                saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];

            string expectedHashString =
                ComputeHash(plainText, hashAlgorithm, saltBytes);

            // Comparing the Base64 strings is the same as comparing the digest and salt bytes,
            // because ComputeHash re-appends the same salt.
            return (hashValue == expectedHashString);
        }
    }
}
