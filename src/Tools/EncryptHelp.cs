/*
 * Produces the password hash that login compares with stored Pwd values.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Tools
{
    public class EncryptHelp
    {
        //MD5 加密，结果为十六进制字符串
        public static string MD5Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The 16 hash bytes become 32 lowercase hex digits; null text throws in GetBytes.
                return UpImage.ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
