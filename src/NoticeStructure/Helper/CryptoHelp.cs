/*
 * Encrypts a text into a file and decrypts it back with AES, using a random IV stored ahead of the
 * ciphertext and Base64 text on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace NoticeStructure.Helper
{
    /// <summary>
    /// 本地文件加密：AES，随机IV放在密文前，整体以 Base64 文本保存
    /// </summary>
    public static class CryptoHelp
    {
        /// <summary>
        /// The UTF-8 bytes number 32, so AES runs with a 256-bit key.
        /// </summary>
        private static readonly byte[] key = Encoding.UTF8.GetBytes("NoticeApp-UserData-AES-Key-32byt");

        /// <summary>
        /// 加密文本写入文件；空文本写入空文件
        /// </summary>
        public static void EncryptFile(string text, string path)
        {
            // An empty file stands for no text, and DecryptFile must not be given it, because a
            // zero-length IV is rejected.
            if (string.IsNullOrEmpty(text))
            {
                File.WriteAllText(path, "");
                return;
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                // Example: 20 plaintext bytes pad to 32 cipher bytes, plus the 16-byte IV gives 48
                // bytes and 64 Base64 characters.
                File.WriteAllText(path, Convert.ToBase64String(aes.IV.Concat(cipher).ToArray()));
            }
        }

        /// <summary>
        /// 读取文件并解密出文本
        /// </summary>
        public static string DecryptFile(string path)
        {
            byte[] data = Convert.FromBase64String(File.ReadAllText(path).Trim());
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                // The first 16 bytes are the IV and the rest is ciphertext, matching the layout
                // EncryptFile writes.
                aes.IV = data.Take(16).ToArray();
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                return Encoding.UTF8.GetString(plain);
            }
        }
    }
}
