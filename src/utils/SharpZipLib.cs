/*
 * Wraps SharpZipLib's ZipOutputStream and ZipInputStream to pack a folder, a single file or a list
 * of file and text items into a zip, optionally password-protected, and to unpack a zip into a
 * folder. The public string-returning methods report the outcome through the return value: the
 * output path on success, and a message or exception text on failure, while UnZip lets exceptions
 * propagate. When a target path is passed as an empty string, GetZipFilePath or GetUnZipFilePath
 * derives it from the source path. Both unpack methods pass each entry name through GetEntryPath,
 * which rejects names that resolve outside the target folder.
 */
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BidFileMaker.utils
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls; only the list-based ZipFiles
    /// is static.
    /// </summary>
    internal class SharpZipLib
    {
        /// <summary>
        /// 压缩所有文件并且返回压缩包的路径
        /// </summary>
        /// <param name="dirPath">目录路径 eg:d:\Files</param>
        /// <param name="password">压缩包密码</param>
        /// <param name="zipFilePath">指定压缩包路径 eg:d:\Files\ZipFileName.zip </param>
        /// <returns></returns>
        public string ZipFiles(string dirPath,string password, string zipFilePath)
        {
            // Only an empty string, not null, selects the default path; for dirPath "d:\Files\"
            // GetZipFilePath trims the trailing backslash and gives "d:\Files.zip".
            if (zipFilePath == string.Empty)
            {
                zipFilePath = GetZipFilePath(dirPath);
            }
            try
            {
                // Directory.GetFiles without a search option lists only the top-level files, so
                // subfolders and their contents are left out of the archive.
                string[] fileNames = Directory.GetFiles(dirPath);
                //创建一个文件数据流
                using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    //设置压缩等级
                    s.SetLevel(9);
                    // Password is set before the first PutNextEntry so it applies to every entry
                    // written afterwards.
                    s.Password = password;
                    byte[] buffer = new byte[4096];
                    foreach (string file in fileNames)
                    {
                        // Entry names are bare file names, so the archive is flat; the timestamp
                        // is the time of zipping, not the file's own write time.
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        using (FileStream fs = File.OpenRead(file))
                        {
                            int sourceBytes;
                            // The loop ends after a read returns 0; that last pass writes zero
                            // bytes, which changes nothing.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    // Finish writes the central directory, the index a zip reader needs to list
                    // the entries.
                    s.Finish();
                    s.Close();
                }
                return zipFilePath;
            }
            catch (Exception ex)
            {
                // Failure comes back as exception text in the same string a path would occupy, so
                // a caller has to tell the two apart itself.
                return ex.ToString();
            }
        }


        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="zipFilePath">解压缩包路径</param>
        /// <param name="unZippath">解压缩后保存路径</param>
        /// <returns>解压成功的文件目录</returns>
        public string UnZips(string zipFilePath, string password, string unZippath)
        {
            try
            {
                // An empty unZippath selects a folder named after the archive, placed beside it.
                if (unZippath == string.Empty)
                {
                    // For "d:\a\b.zip" this gives "d:\a\b/".
                    unZippath = GetUnZipFilePath(zipFilePath);
                }
                //如果创建目录成功且压缩包路径存在
                if (CreatePath(unZippath) && IsExistFilePath(zipFilePath))
                {
                    //获取解压后的目录地址
                    string directoryName = unZippath;
                    //使用对应文件名生成文件流
                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
                    {
                        //解压密码
                        s.Password = password;
                        ZipEntry theEntry;
                        // Folder entries, and the folders of nested entries, are created inside
                        // the target folder.
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            //拼接文件生存路径
                            string entryPath = GetEntryPath(directoryName, theEntry.Name);
                            // Folder entries carry no data, so they only create their folder and
                            // the loop moves on.
                            if (theEntry.IsDirectory)
                            {
                                Directory.CreateDirectory(entryPath);
                                continue;
                            }
                            // Creating the parent first lets an entry such as "sub/a.txt" unpack
                            // even when the archive has no separate "sub/" entry.
                            Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                            using (FileStream streamWriter = File.Create(entryPath))
                            {
                                // size starts as the buffer length and is then reused to hold each
                                // read count; a read of 0 marks the end of this entry's data and
                                // ends the loop.
                                int size = 2048;
                                byte[] data = new byte[size];
                                //读写压缩后的数据
                                do
                                {
                                    size = s.Read(data, 0, data.Length);
                                    //将新增的数据写入文件流
                                    streamWriter.Write(data, 0, size);
                                }
                                while (size > 0);
                                streamWriter.Close();
                                streamWriter.Dispose();
                            }
                        }
                        s.Close();
                        s.Dispose();
                        // Success returns the folder path, which for a derived path ends with "/".
                        return unZippath;
                    }
                }
                else
                {
                    // Reached when the target folder can't be created or the archive file doesn't
                    // exist.
                    return "请确认压缩包文件地址与解压后保存地址是否可以访问！";
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }


        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="dirFilePath">单个待压缩的文件路径</param>
        /// <param name="password">压缩密码</param>
        /// <param name="zipFilePath">压缩后的文件路径</param>
        /// <returns></returns>
        public string ZipFile(string dirFilePath, string password, string zipFilePath)
        {
            try
            {
                // A missing source file returns the same message text that UnZips uses rather than
                // throwing.
                if (IsExistFilePath(dirFilePath))
                {
                    // ChangeExtension with null strips the extension, so "d:\a\report.pdf" gives
                    // "d:\a\report.zip".
                    if (zipFilePath == string.Empty)
                    {
                        //根据文件获取压缩包地址
                        zipFilePath = GetZipFilePath(Path.ChangeExtension(dirFilePath, null));
                    }
                    // The entry uses only the file name, and the using declaration on the next
                    // line keeps the source stream open until the end of this if block.
                    string fileName = Path.GetFileName(dirFilePath);
                    using FileStream fileStreamObj = new FileStream(dirFilePath, FileMode.Open, FileAccess.Read);
                    using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
                    {
                        s.SetLevel(9);
                        s.Password = password;
                        ZipEntry entry = new ZipEntry(fileName);
                        s.PutNextEntry(entry);
                        byte[] buffer = new byte[2048];
                        // The first read happens before the loop; size then adds up the bytes read
                        // until it reaches the file length. For a 5000-byte file: 2048, then 4096,
                        // then 5000, and the loop ends.
                        var size = fileStreamObj.Read(buffer, 0, buffer.Length);
                        s.Write(buffer, 0, size);
                        while (size < fileStreamObj.Length)
                        {
                            int sizeread = fileStreamObj.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sizeread);
                            size += sizeread;
                        }
                        s.Finish();
                        s.Close();
                        fileStreamObj.Close();
                    }
                    return zipFilePath;
                }
                else
                {
                    return "请确认压缩包文件地址与解压后保存地址是否可以访问！";
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }


        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="path">目录路径</param>
        /// <returns>创建结果</returns>
        public bool CreatePath(string path)
        {
            // Returns true both when the folder already exists and when it is created; false only
            // when creation throws, for example on an invalid path or denied access.
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                    return true;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>校验结果</returns>
        public bool IsExistFilePath(string filePath)
        {
            // File.Exists also returns false for a directory, a null or empty path, or a path that
            // can't be accessed, so all of these count as missing.
            if (!File.Exists(filePath))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 返回压缩后的文件路径
        /// </summary>
        /// <param name="path">原文件路径</param>
        /// <returns>压缩后的文件路径</returns>
        public string GetZipFilePath(string path)
        {
            // Only one trailing backslash is trimmed: "d:\Files\" becomes "d:\Files.zip".
            if (path.EndsWith("\\"))
            {
                //如果末尾存在斜杠，则去掉
                path = path.Substring(0, path.Length - 1);
            }
            //在最后拼接.zip生成新的带压缩后缀的文件名
            return path + ".zip";
        }


        /// <summary>
        /// 返回解压缩后的文件路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string GetUnZipFilePath(string path)
        {
            //获取文件名并根据压缩包名替换新的文件夹名
            path = path.Replace(Path.GetFileName(path), Path.GetFileNameWithoutExtension(path));
            // A forward slash is accepted as a separator by Windows path APIs; GetEntryPath later
            // appends a backslash and GetFullPath normalizes both.
            if (!path.EndsWith("/"))
            {
                path += "/";
            }
            return path;
        }




        /// <summary>
        /// 获取目录下所有文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Hashtable getAllFiles(string path)
        {
            // Keys are full file paths and values their LastWriteTime; a missing folder yields an
            // empty table. Files directly in path are added first, then getAllDirsFiles walks
            // every subfolder depth-first.
            Hashtable hashtable = new Hashtable();
            DirectoryInfo dir = new DirectoryInfo(path);
            if (dir.Exists)
            {
                //当前目录文件
                getAllDirFiles(dir, hashtable);
                //子目录文件
                getAllDirsFiles(dir.GetDirectories(), hashtable);

            }
            return hashtable;
        }


        /// <summary>
        /// Adds each folder's files before recursing into its subfolders; Hashtable.Add throws on a
        /// duplicate key, which distinct full paths never produce.
        /// </summary>
        private void getAllDirsFiles(DirectoryInfo[] dirs,Hashtable filesList)
        {
            foreach (DirectoryInfo d in dirs)
            {
                foreach (FileInfo f in d.GetFiles("*.*"))
                {
                    filesList.Add(f.FullName, f.LastWriteTime);//添加文件路径到列表中

                }
                //获取子目录文件
                getAllDirsFiles(d.GetDirectories(), filesList);
            }
        }




        /// <summary>
        /// 执行当前目录
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="filesList"></param>
        private void getAllDirFiles(DirectoryInfo dir,Hashtable filesList)
        {
            // Covers only the files directly inside dir; the "*.*" pattern matches names with or
            // without an extension.
            foreach (FileInfo f in dir.GetFiles("*.*"))
            {
                filesList.Add(f.FullName, f.LastWriteTime);//添加文件路径到列表中
                
            }
        }


        /// <summary>
        /// 拼接压缩包条目在解压目录中的路径，条目路径必须位于解压目录之内
        /// </summary>
        /// <param name="baseDir">解压目录</param>
        /// <param name="entryName">压缩包条目名</param>
        /// <returns>条目的完整路径</returns>
        private static string GetEntryPath(string baseDir, string entryName)
        {
            // GetFullPath resolves ".." segments, and the trailing separator on root stops a
            // sibling folder from passing the prefix test: with baseDir "d:\out", the entry
            // "..\out2\x.txt" resolves to "d:\out2\x.txt", which doesn't start with "d:\out\", so
            // it throws.
            string root = Path.GetFullPath(baseDir + "\\");
            string target = Path.GetFullPath(baseDir + "\\" + entryName);
            // Case is ignored because Windows paths are case-insensitive.
            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("压缩包条目路径超出解压目录：" + entryName);
            }
            return target;
        }


        /// <summary>
        /// 将原始字符串转换为以连字符分隔的十六进制字符串
        /// </summary>
        /// <param name="originalPassword">原始字符串</param>
        /// <returns>十六进制字符串</returns>
        public string EncodePassword(string originalPassword)
        {
            // Bytes come from the platform default encoding, so non-ASCII text can give different
            // results on different machines; BitConverter.ToString writes each byte as two
            // uppercase hex digits joined by hyphens, so "AB" gives "41-42".
            Byte[] originalBytes;
            //将原始字符串转换为字节数组
            originalBytes = Encoding.Default.GetBytes(originalPassword);
            //将字节数组转换为字符串
            return BitConverter.ToString(originalBytes);
        }
        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="directoryName">解压后保存的文件目录</param>
        /// <param name="ZipedFile">压缩包文件路径</param>
        /// <param name="password">解压密码</param>
        public void UnZip(string directoryName, string ZipedFile, string password)
        {

            // Unlike UnZips, this method throws on failure.
            using (FileStream ZipFile = new FileStream(ZipedFile, FileMode.Open, FileAccess.Read))
            {
                // The using blocks close both streams even when an entry fails; directoryName
                // itself is only created by the first entry's CreateDirectory call, not up front.
                using (ZipInputStream unStream = new ZipInputStream(ZipFile))
                {
                    unStream.Password = password;
                    ZipEntry unZipEntry;
                    while ((unZipEntry = unStream.GetNextEntry()) != null)
                    {
                        // Uses the same containment check as UnZips, so a name that escapes
                        // directoryName throws IOException and stops unpacking partway, leaving
                        // earlier entries on disk.
                        string entryPath = GetEntryPath(directoryName, unZipEntry.Name);
                        if (unZipEntry.IsDirectory)
                        {
                            Directory.CreateDirectory(entryPath);
                            continue;
                        }
                        // Parent folders are created per file so nested entries unpack without
                        // separate folder entries.
                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                        using (FileStream unZipedFile = new FileStream(entryPath, FileMode.Create, FileAccess.Write))
                        {
                            int readUnZippedLen = 2048;
                            byte[] unZippedContent = new byte[2048];
                            do
                            {
                                // Each read returns at most 2048 bytes of the current entry and 0
                                // at its end, so the final pass writes nothing.
                                readUnZippedLen = unStream.Read(unZippedContent, 0, unZippedContent.Length);
                                unZipedFile.Write(unZippedContent, 0, readUnZippedLen);
                            } while (readUnZippedLen > 0);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Returns an empty string on success and an error message when a listed file is missing.
        /// Each item is taken from Path when that is non-empty, otherwise from Content as UTF-8
        /// text; items with neither are skipped. Compression level is 6 here, against 9 in the
        /// instance methods.
        /// </summary>
        public static string ZipFiles(List<FileItem> files, string ZipedFile, string password)
        {
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(ZipedFile));//创建文件数据流
            ZipStream.SetLevel(6);//压缩级别
            ZipStream.Password = password;
            for (int i = 0; i < files.Count; i++)
            {
                FileItem fileItem = files[i];
                // Path takes precedence over Content when both are set.
                if (!string.IsNullOrEmpty(fileItem.Path))//如果是文件
                {
                    string FilePath = fileItem.Path;
                    if (!File.Exists(FilePath))
                    {
                        //关闭并删除写了一半的压缩包
                        ZipStream.Close();
                        // The stream is closed first because the handle from File.Create keeps the
                        // file open; the partly written archive is then removed so no incomplete
                        // zip is left behind.
                        File.Delete(ZipedFile);
                        return $"文件不存在[{FilePath}]";
                    }
                    FileStream file = File.OpenRead(FilePath);
                    // Sizing the buffer from the file length loads the whole file at once, so
                    // memory use grows with the largest file.
                    byte[] buffer = new byte[file.Length];//创建文件缓冲区
                    file.Read(buffer, 0, buffer.Length);//把文件内容写入缓冲区
                    // Name becomes the entry name as given, so a name containing "/" places the
                    // file in a folder inside the archive.
                    ZipEntry entry = new ZipEntry(fileItem.Name);
                    entry.DateTime = DateTime.Now;
                    entry.Size = file.Length;
                    file.Close();
                    ZipStream.PutNextEntry(entry);//获取下一个数据流 将上面创建的数据流放入
                    ZipStream.Write(buffer, 0, buffer.Length);

                }
                else if (!string.IsNullOrEmpty(fileItem.Content))  //文本
                {
                    // Size is the UTF-8 byte count, not the character count: "é" is one character
                    // but two bytes.
                    byte[] byteArray = Encoding.UTF8.GetBytes(fileItem.Content);

                    ZipEntry entry = new ZipEntry(fileItem.Name);
                    entry.DateTime = DateTime.Now;
                    entry.Size = byteArray.Length;
                    ZipStream.PutNextEntry(entry);
                    ZipStream.Write(byteArray, 0, byteArray.Length);

                }
            }
            ZipStream.Finish();
            ZipStream.Close();
            // An empty string signals success here, unlike the instance methods, which return a
            // path.
            return "";
        }

    }
}
