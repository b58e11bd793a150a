/*
 * Tests for building bid files. Each test runs in its own temporary folder, writes its input files
 * there and calls BidFileEncryption.Encrypt, Md5Helper.Md5 or NumberToRMB. The archive checks open
 * the written .bfl file with SharpZipLib using the MD5 hex of the password rather than the
 * password itself. xUnit creates a new instance for every test, so the constructor and Dispose
 * bracket each test.
 */
using System;
using System.IO;
using System.Text;
using BidFileMaker.utils;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace BidFileMaker.Tests
{
    public class BidFileTests : IDisposable
    {
        /// <summary>
        /// The "N" Guid format gives 32 hex digits without dashes, so concurrent tests never share
        /// a folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "bfm-" + Guid.NewGuid().ToString("N"));

        public BidFileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Returns null when the entry is absent, so a test can assert that an unset file was left
        /// out; a wrong password makes this call throw ZipException.
        /// </summary>
        private static string ReadEntry(string zip, string password, string name)
        {
            using (ZipFile archive = new ZipFile(zip))
            {
                archive.Password = password;
                ZipEntry entry = archive.GetEntry(name);
                if (entry == null)
                {
                    return null;
                }
                using (StreamReader reader = new StreamReader(archive.GetInputStream(entry), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Only the commercial and price files are set. The price is stored as the text "12345.67",
        /// the file set as PriceBidFile is expected under the index-3 name, and index 2 is missing
        /// because TechnicalBidFile is unset. An empty return from Encrypt means success.
        /// </summary>
        [Fact]
        public void EncryptWritesPriceAndPickedFilesUnderPasswordMd5()
        {
            BidInfo bidInfo = new BidInfo();
            bidInfo.CommercialBidFile = Write("a.pdf", "commercial");
            bidInfo.PriceBidFile = Write("c.pdf", "other");
            bidInfo.Price = 12345.67m;
            string bfl = Path.Combine(dir, "bid.bfl");

            Assert.Equal("", BidFileEncryption.Encrypt(bidInfo, "secret", bfl));

            string key = Md5Helper.Md5("secret");
            Assert.Equal("12345.67", ReadEntry(bfl, key, "0_报价.txt"));
            Assert.Equal("commercial", ReadEntry(bfl, key, "1_资格性文件.pdf"));
            Assert.Null(ReadEntry(bfl, key, "2_投标文件.pdf"));
            Assert.Equal("other", ReadEntry(bfl, key, "3_其他文件.pdf"));
            // The raw password is rejected, which shows that the archive key is the digest and not
            // the password.
            Assert.Throws<ZipException>(() => ReadEntry(bfl, "secret", "0_报价.txt"));
        }

        /// <summary>
        /// A chosen path that does not exist yields a message with the path in brackets, and no
        /// .bfl file is created.
        /// </summary>
        [Fact]
        public void EncryptReportsPickedFileThatIsGone()
        {
            BidInfo bidInfo = new BidInfo();
            bidInfo.TechnicalBidFile = Path.Combine(dir, "gone.pdf");
            string bfl = Path.Combine(dir, "bid.bfl");

            Assert.Equal("文件不存在[" + bidInfo.TechnicalBidFile + "]", BidFileEncryption.Encrypt(bidInfo, "secret", bfl));
            Assert.False(File.Exists(bfl));
        }

        [Fact]
        public void Md5IsLowerCaseHexAndEmptyForEmptyText()
        {
            // The expected digest is 32 lowercase hex characters; empty input gives an empty
            // string rather than a digest.
            Assert.Equal("5eb65d433a752f20d1da4eb86c784c8a", Md5Helper.Md5("secret"));
            Assert.Equal("", Md5Helper.Md5(""));
        }

        [Fact]
        public void PriceInChineseCapitalFigures()
        {
            Assert.Equal("壹万贰仟叁佰肆拾伍元陆角柒分", NumberToRMB.ConvertToChineseAmount(12345.67m));
            // 10001 checks that the run of zero digits collapses to a single 零 and that a whole
            // amount ends in 元整.
            Assert.Equal("壹万零壹元整", NumberToRMB.ConvertToChineseAmount(10001m));
        }
    }
}
