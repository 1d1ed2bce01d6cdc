/*
 * Provides symmetric string encryption with a fixed key and IV, plus an MD5 hex digest helper.
 * Encrypt and Decrypt turn the stored key and IV strings into ASCII bytes. They pass those bytes
 * to EncryptStringToBytes and DecryptStringFromBytes, which run RijndaelManaged with its default
 * CBC mode and PKCS7 padding. Encrypt returns Base64 text, and Decrypt expects that same Base64
 * form.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Penguin.Core.Security
{
    public static class AesHelper
    {
        /// <summary>
        /// 初期化ベクトル
        /// </summary>
        private static string IvString = "G7SIG;akdvi9KXSP";

        /// <summary>
        /// 暗号化キー
        /// </summary>
        private static string KeyString = "hoeyj617R9Ueygfk";


        /// <summary>
        /// 暗号化します
        /// </summary>
        /// <param name="data">平文</param>
        /// <returns>暗号文</returns>
        public static string Encrypt(string data)
        {
            var encText = data;

            // Rijndaelオブジェクトの作成
            RijndaelManaged rijndael = new RijndaelManaged();
            // Key and IV are the ASCII bytes of the stored strings. The key must be 16, 24 or 32
            // bytes and the IV 16 bytes under the default block size, or these setters throw.
            rijndael.Key = Encoding.ASCII.GetBytes(AesHelper.KeyString);
            rijndael.IV = Encoding.ASCII.GetBytes(AesHelper.IvString);

            // 文字列の暗号化
            return System.Convert.ToBase64String(EncryptStringToBytes(encText, rijndael.Key, rijndael.IV));
        }

        /// <summary>
        /// 複合化します
        /// </summary>
        /// <param name="securityData">暗号文</param>
        /// <returns>平文</returns>
        public static string Decrypt(string securityData)
        {
            // Rijndaelオブジェクトの作成
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Key = Encoding.ASCII.GetBytes(AesHelper.KeyString);
            rijndael.IV = Encoding.ASCII.GetBytes(AesHelper.IvString);

            string outStr;
            // FromBase64String throws FormatException on non-Base64 input. A wrong key or damaged
            // data typically ends in a CryptographicException when the padding is removed.
            outStr = DecryptStringFromBytes(System.Convert.FromBase64String(securityData), rijndael.Key, rijndael.IV);

            return outStr;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of input with MD5 and returns the 16-byte digest as 32 uppercase
        /// hex characters, two per byte. For example, byte 0x0A becomes "0A" through the X2 format.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            // ハッシュ値を計算する
            MD5 md5 = MD5.Create();
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hash = md5.ComputeHash(bs);

            // byte配列を16進数の文字列に変換
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                result.Append(hash[i].ToString("X2"));
            }

            return result.ToString();
        }

        /// <summary>
        /// 文字列を暗号化する
        /// </summary>
        /// <param name="plainText">暗号化する文字列</param>
        /// <param name="key">暗号化キー</param>
        /// <param name="iv">初期化ベクトル</param>
        public static byte[] EncryptStringToBytes(string plainText, byte[] key, byte[] iv)
        {
            byte[] encrypted;

            // Rijndaelインスタンスの作成
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                rijndael.Key = key;
                rijndael.IV = iv;

                // 文字列を暗号化し、byte配列を返す
                ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        swEncrypt.Write(plainText);
                    // ToArray runs only after the writer and CryptoStream have been disposed,
                    // because disposal flushes the final padded block. Reading inside those usings
                    // would miss it. MemoryStream.ToArray still works after the stream is closed.
                    encrypted = msEncrypt.ToArray();
                }
            }

            return encrypted;
        }

        /// <summary>
        /// byte配列から文字列に複合化する
        /// </summary>
        /// <param name="cipherText">暗号化したbyte配列</param>
        /// <param name="key">暗号化キー</param>
        /// <param name="iv">初期化ベクトル</param>
        public static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
        {
            string outStr = null;

            // Rijndaelインスタンスの作成
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                rijndael.Key = key;
                rijndael.IV = iv;

                // 復号化し、文字列を返す
                ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);
                // StreamReader decodes the decrypted bytes as UTF-8 by default, which matches the
                // default encoding of the StreamWriter in EncryptStringToBytes.
                using (MemoryStream msEncrypt = new MemoryStream(cipherText))
                using (CryptoStream csDncrypt = new CryptoStream(msEncrypt, decryptor, CryptoStreamMode.Read))
                using (StreamReader swEncrypt = new StreamReader(csDncrypt))
                    outStr = swEncrypt.ReadToEnd();
            }
            return outStr;
        }
    }
}
