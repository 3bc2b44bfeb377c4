/*
 * Encrypts a string with DES and renders the ciphertext as dash-separated hex, and reverses that.
 * Both methods take key and IV from the ASCII bytes of the same field, so a value decrypts only
 * with the key it was encrypted with.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Zalrilia.PC.Common.Helpers
{
    public class DESHelper
    {
        /// <summary>
        /// Its ASCII bytes serve as both key and IV, so DES requires it to encode to exactly eight
        /// bytes.
        /// </summary>
        private static readonly string _key = "CHANGEME";
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="sourceString">不为空的字符串</param>
        public static string Encrypt(string sourceString)
        {
            try
            {
                byte[] btKey = Encoding.UTF8.GetBytes(sourceString);
                var des = new DESCryptoServiceProvider();
                des.Key = ASCIIEncoding.ASCII.GetBytes(_key);
                des.IV = ASCIIEncoding.ASCII.GetBytes(_key);

                var desencrypt = des.CreateEncryptor();
                byte[] result = desencrypt.TransformFinalBlock(btKey, 0, btKey.Length);

                // Default CBC mode with PKCS7 padding rounds up to 8-byte blocks: a 5-byte input
                // gives one block, printed as 8 hex pairs joined by dashes, 23 characters.
                return BitConverter.ToString(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encryptedString">不为空的字符串</param>
        public static string Decrypt(string encryptedString)
        {
            try
            {
                // Each dash-separated pair is parsed as a hex byte, undoing BitConverter.ToString;
                // any other format throws from byte.Parse or the decryptor.
                string[] sInput = encryptedString.Split("-".ToCharArray());
                byte[] data = new byte[sInput.Length];
                for (int i = 0; i < sInput.Length; i++)
                {
                    data[i] = byte.Parse(sInput[i], System.Globalization.NumberStyles.HexNumber);
                }

                var des = new DESCryptoServiceProvider();
                des.Key = ASCIIEncoding.ASCII.GetBytes(_key);
                des.IV = ASCIIEncoding.ASCII.GetBytes(_key);
                var decrypt = des.CreateDecryptor();
                byte[] result = decrypt.TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
