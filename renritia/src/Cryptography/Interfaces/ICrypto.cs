/*
 * Declares a contract for encrypting and decrypting text with an integer key; the interface is
 * internal to its assembly.
 */
namespace renritia.Cryptography.Interfaces
{
    interface ICrypto
    {
        string Encrypt(string text, int key);
        string Decrypt(string text, int key);
    }
}
