/*
 * Holds upload helpers: an extension check, a salted SHA-1 hex name, and the hex formatting that
 * EncryptHelp also uses.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Tools
{
    public class UpImage
    {
        //是否为图片的扩展名
        public static bool IsImage(string fileExtension)
        {
            // Lowercases first, so ".JPG" passes; the dot is required, so "jpg" fails, and null
            // throws.
            return Array.IndexOf(new string[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp" }, fileExtension.ToLower()) >= 0;
        }

        //加随机盐后的哈希值（十六进制），用作上传文件的新文件名
        public static string CreatePasswordHash(string text, int saltSize)
        {
            // A fresh random salt on each call means the same text gives a different 40-digit name
            // every time, unless saltSize is 0.
            byte[] salt = new byte[saltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            using (SHA1 sha1 = SHA1.Create())
            {
                return ToHex(sha1.ComputeHash(Encoding.UTF8.GetBytes(text + Convert.ToBase64String(salt))));
            }
        }

        internal static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
