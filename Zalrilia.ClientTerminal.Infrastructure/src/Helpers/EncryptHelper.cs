/*
 * Provides a static MD5 wrapper and an instance method that DES-encrypts a password with a key
 * built from that hash.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Zalrilia.PC.Common.Helpers;

namespace Zalrilia.ClientTerminal.Infrastructure.Helpers
{
    /// <summary>
    /// 加密帮助类：登录密码的 MD5，银行密码按服务器下发的密钥加密
    /// </summary>
    public class EncryptHelper
    {
        /// <summary>
        /// MD5（32位大写十六进制）
        /// </summary>
        public static string MD5(string source)
        {
            return MD5Helper.Encrypt(source);
        }

        /// <summary>
        /// 用密钥加密密码：DES（CBC），密钥与向量取密钥 MD5 的前 8 个字符，结果为大写十六进制
        /// </summary>
        public string EncryptPassd(string secretKey, string password)
        {
            // Eight ASCII hex characters give exactly the 8 bytes DES needs, and the same bytes
            // also serve as the IV.
            byte[] key = Encoding.ASCII.GetBytes(MD5(secretKey).Substring(0, 8));
            using (var des = new DESCryptoServiceProvider { Key = key, IV = key })
            {
                byte[] data = Encoding.UTF8.GetBytes(password);
                // Default PKCS7 padding rounds the data up to 8-byte blocks. A 5-byte password
                // gives 8 bytes (16 hex chars); an 8-byte one gives 16 bytes (32 hex chars).
                byte[] result = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                return BitConverter.ToString(result).Replace("-", "");
            }
        }
    }
}
