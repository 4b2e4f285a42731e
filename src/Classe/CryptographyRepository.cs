/*
 * Encrypts a string with DES into Base64 text and decrypts it back, using the first eight
 * characters of chaveCriptografia as the key and a fixed IV. A value only decrypts with the same
 * key string and IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace WindowsFormsApp1.Classe
{
    class CryptographyRepository
    {

        private static byte[] chave = { };
        private static readonly byte[] iv = { 12, 34, 56, 78, 90, 102, 114, 126 };
        private static String chaveCriptografia = "CHAVE_PLACEHOLDER";

        public static string Criptografar(string valor)
        {

            try
            {

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(valor);

                // DES needs an 8-byte key. Eight characters give eight bytes only if each is one
                // UTF-8 byte, and a string shorter than eight characters makes Substring throw.
                chave = Encoding.UTF8.GetBytes(chaveCriptografia.Substring(0, 8));
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(chave, iv), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                // Padding fills the last 8-byte block, so "abc" becomes 8 cipher bytes and 12
                // Base64 characters.
                return Convert.ToBase64String(ms.ToArray());

            }

            catch (Exception e)
            {

                throw e;

            }

        }

        public static string Descriptografar(string valor)
        {

            try
            {

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                byte[] inputByteArray = new byte[valor.Length];
                // Spaces become '+' again before decoding, so Base64 text in which '+' was turned
                // into a space still decodes.
                inputByteArray = Convert.FromBase64String(valor.Replace(" ", "+"));
                chave = Encoding.UTF8.GetBytes(chaveCriptografia.Substring(0, 8));
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(chave, iv), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // A wrong key or damaged input usually fails here when the padding is removed,
                // with a CryptographicException.
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());

            }

            catch (Exception e)

            {

                throw e;

            }

        }
    }
}
