/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 uppercase hex
 * characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Zalrilia.PC.Common.Helpers
{
    public class MD5Helper
    {
        /// <summary>  
        /// MD5加密  
        /// </summary>  
        /// <param name="source">原始字符串</param>  
        /// <returns>MD5加密之后的字符串</returns>  
        public static string Encrypt(string source)
        {
            byte[] btSource = Encoding.UTF8.GetBytes(source);
            MD5 sl = new MD5CryptoServiceProvider();
            byte[] btHash = sl.ComputeHash(btSource );
            // BitConverter gives pairs joined by dashes, such as "0A-1B", and removing the dashes
            // leaves the bare hex.
            return BitConverter.ToString(btHash).Replace("-", "");
        }

    }
}
