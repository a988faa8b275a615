/*
 * Encrypts and decrypts strings with Rijndael. The key and IV are derived from one fixed password
 * and salt, so Decrypt reverses only text that Encrypt produced with the same values. Text goes in
 * as UTF-16 bytes and comes out as Base64, and Decrypt reverses both steps.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Renralio.Deviceshield.Data
{    
    public class AES
    {
        public AES()
        {

        }
        static string Password = "AES_PASSWORD_PLACEHOLDER";

        public static string Encrypt(string clearText)
        {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);

            // Key and IV come from the same derivation stream, 32 bytes and then 16, so Decrypt
            // must request them in this same order to get the same pair.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
0x00});

            byte[] encryptedData = Encrypt(clearBytes, 
                pdb.GetBytes(32), pdb.GetBytes(16));

            return Convert.ToBase64String(encryptedData);
        }
        private static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, 
                alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            // Closing the stream flushes the final padded block into ms, so reading ms before this
            // would lose it. For example, "ab" is 4 bytes, padding brings it to 16, and Base64
            // turns that into 24 characters.
            cs.Close();
            return ms.ToArray();
        }
        private static byte[] Decrypt(byte[] cipherData,byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();

            alg.Key = Key;
            alg.IV = IV; 

            CryptoStream cs = new CryptoStream(ms, 
                alg.CreateDecryptor(), CryptoStreamMode.Write);

            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();

            return ms.ToArray();
        }
        public static string Decrypt(string cipherText)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);

            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
0x00});

            byte[] decryptedData = Decrypt(cipherBytes,
                pdb.GetBytes(32), pdb.GetBytes(16));

            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }
    }
}
