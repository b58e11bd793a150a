/*
 * Turns a BidInfo into four named entries and passes them, with the lowercase hex MD5 of the
 * password as key, to SharpZipLib.ZipFiles. A return value equal to the target path counts as
 * success and becomes an empty string.
 */
namespace BidFileMaker.utils
{
    internal class BidFileEncryption
    {
        public static string Encrypt(BidInfo bidInfo, string password, string filePath)
        {
            // Entry names and order are fixed; the price entry carries inline text, and the other
            // three carry a source path, which is empty when that selector was left blank.
            List<FileItem> files = new List<FileItem> {
            new FileItem("0_报价.txt",  "", bidInfo.Price.ToString()),
            new FileItem("1_资格性文件.pdf", bidInfo.CommercialBidFile, ""),
            new FileItem("2_投标文件.pdf", bidInfo.TechnicalBidFile, ""),
            new FileItem("3_其他文件.pdf", bidInfo.PriceBidFile, "")
         };


            string result = SharpZipLib.ZipFiles(files, filePath, Md5Helper.Md5(password).ToLower());
            if (filePath.Equals(result))
            {
                return "";
            }else
                return result;
        }
    }

    internal class BidInfo
    {
        public BidInfo() { }

        /// <summary>
        /// 商务资格绑标
        /// </summary>
        public string CommercialBidFile { get; set; }

        /// <summary>
        /// 技术绑标
        /// </summary>
        public string TechnicalBidFile { get; set; }

       /// <summary>
       /// 价格绑标
       /// </summary>
        public string PriceBidFile { get; set; }

        /// <summary>
        /// 报价
        /// </summary>
        public decimal Price { get; set; }
    }
}
