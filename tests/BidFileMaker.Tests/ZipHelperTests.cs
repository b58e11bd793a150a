/*
 * Tests of the SharpZipLib helper's password-protected pack and unpack calls, each in a fresh
 * temporary folder that has an "in" subfolder. Folders and single files are packed, then unpacked
 * either with UnZips, which returns the target path or an error message, or with UnZip, which
 * throws ZipException on a wrong password. Two tests build archives by hand with ZipOutputStream.
 * One covers a bare folder entry and a nested file, and the other an entry whose name climbs above
 * the target folder.
 */
using System;
using System.IO;
using BidFileMaker.utils;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace BidFileMaker.Tests
{
    public class ZipHelperTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "bfm-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// xUnit creates this class again for each test, so every test gets its own helper
        /// instance.
        /// </summary>
        private readonly SharpZipLib zip = new SharpZipLib();

        public ZipHelperTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "in"));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FolderPackedAndUnpackedIntoNamedFolder()
        {
            File.WriteAllText(Path.Combine(dir, "in", "a.txt"), "alpha");
            // With an empty third argument, the archive is placed beside the packed folder and
            // named after it plus ".zip".
            string archive = Path.Combine(dir, "in") + ".zip";
            string target = Path.Combine(dir, "out");

            Assert.Equal(archive, zip.ZipFiles(Path.Combine(dir, "in"), "pw", ""));
            Assert.Equal(target, zip.UnZips(archive, "pw", target));

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
            // Nothing may land beside the archive; the entries go only into the target folder.
            Assert.False(File.Exists(Path.Combine(dir, "a.txt")));
        }

        [Fact]
        public void SingleFileArchiveOpensOnlyWithItsPassword()
        {
            string file = Path.Combine(dir, "in", "a.pdf");
            File.WriteAllText(file, "alpha");
            string archive = Path.Combine(dir, "in", "a.zip");

            // A single file's extension is replaced, so a.pdf is packed to a.zip in the same
            // folder.
            Assert.Equal(archive, zip.ZipFile(file, "pw", ""));

            Assert.Throws<ZipException>(() => zip.UnZip(dir, archive, "wrong"));
            // With an empty target, the files go into a folder named after the archive without its
            // extension, and the returned path ends in a forward slash.
            Assert.Equal(Path.Combine(dir, "in", "a") + "/", zip.UnZips(archive, "pw", ""));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(dir, "in", "a", "a.pdf")));

            string bare = Path.Combine(dir, "in", "readme");
            File.WriteAllText(bare, "beta");
            // A file with no extension gets ".zip" appended.
            Assert.Equal(bare + ".zip", zip.ZipFile(bare, "pw", ""));
        }

        [Fact]
        public void FolderEntriesAndNestedFilesAreUnpacked()
        {
            string archive = Path.Combine(dir, "nested.zip");
            // The archive holds a data-less folder entry and a file under "sub/" with no folder
            // entry of its own, so the unpackers must create both folders.
            using (ZipOutputStream s = new ZipOutputStream(File.Create(archive)))
            {
                s.Password = "pw";
                s.PutNextEntry(new ZipEntry("empty/"));
                s.PutNextEntry(new ZipEntry("sub/b.txt"));
                s.Write(new byte[] { 66 }, 0, 1);
            }

            Assert.Equal(Path.Combine(dir, "out"), zip.UnZips(archive, "pw", Path.Combine(dir, "out")));
            // UnZip takes the target folder first and the archive second, the reverse of UnZips.
            zip.UnZip(Path.Combine(dir, "out2"), archive, "pw");

            foreach (string target in new[] { "out", "out2" })
            {
                Assert.True(Directory.Exists(Path.Combine(dir, target, "empty")));
                Assert.Equal("B", File.ReadAllText(Path.Combine(dir, target, "sub", "b.txt")));
            }
        }

        [Fact]
        public void EntryLeavingTargetFolderIsRefused()
        {
            string archive = Path.Combine(dir, "evil.zip");
            using (ZipOutputStream s = new ZipOutputStream(File.Create(archive)))
            {
                s.Password = "pw";
                // "../" would resolve to the test folder itself, outside "out".
                s.PutNextEntry(new ZipEntry("../evil.txt"));
                s.Write(new byte[] { 65 }, 0, 1);
            }

            string result = zip.UnZips(archive, "pw", Path.Combine(dir, "out"));

            // The refusal is reported through the returned message and not by an exception.
            Assert.Contains("压缩包条目路径超出解压目录", result);
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
        }
    }
}
