using System.Security.Cryptography;
using System.Text;

namespace BidFileMaker.utils
{
    internal class Md5Helper
    {
        /// <summary>
        /// 对字符串进行md5加密
        /// </summary>
        public static string Md5(string value)
        {
            string res = string.Empty;
            // Null or empty input yields an empty string rather than a digest.
            if (string.IsNullOrEmpty(value)) return res;
            using (MD5 md5Hash = MD5.Create())
            {
                // The text is hashed as UTF-8 bytes, so another tool must also use UTF-8 to
                // reproduce it for non-ASCII input.
                res = GetMd5Hash(md5Hash, value);
            }
            return res;
        }

        /// <summary>
        /// 获取字符串的md5加密结果
        /// </summary>
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // Convert the input string to a byte array and compute the hash

            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data
            // and format each one as a hexadecimal string.
            foreach (var t in data)
            {
                // "x2" gives two lowercase hex digits per byte, e.g. 10 becomes "0a", so the
                // 16-byte digest is 32 characters.
                sBuilder.Append(t.ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// 验证加密后的md5是否与用户提供的哈希一致
        /// </summary>
        private static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(md5Hash, input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            // Case-insensitive, so an uppercase hash also matches.
            return comparer.Compare(hashOfInput, hash) == 0;
        }
    }
}
