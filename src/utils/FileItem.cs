/*
 * Holds one archive entry for BidFileEncryption: the entry name, a source file path and inline
 * text, where callers fill one of the last two.
 */
namespace BidFileMaker.utils
{
    internal class DotNetZipHelper
    {
        public DotNetZipHelper()
        {
            
        }
    }

    internal class FileItem
    {
        public FileItem(string name, string path, string content)
        {
            Name = name;
            Path = path;
            Content = content;
        }

        public string Name { get; set; }
        public string Path { get; set; }
        public string Content { get; set; }
    }
}
