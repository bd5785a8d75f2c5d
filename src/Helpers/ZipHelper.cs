/*
 * Packs and unpacks a custom archive format. The files of one directory are stored as a
 * BinaryFormatter-serialized ArrayList of name and byte pairs, gzip-compressed and written under a
 * .rar name. SearchDirectory builds such archives bottom-up, so a folder's archive can contain the
 * archives of its subfolders. SearchFile reverses this by extracting each file that starts with a
 * prefix into a folder of the same name and descending into the result. The class also has
 * standalone gzip helpers for single files, and download helpers that report failure by returning
 * false or an empty string.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ELDANOR.IR.Startup.Helpers
{
    internal class ZipHelper
    {
        /// <summary>
        /// One archive entry: the path the file was read from and its full contents. Serializable
        /// is what lets BinaryFormatter write it.
        /// </summary>
        [Serializable]
        private class SerializeFileInfo
        {
            private readonly string fileName;
            private readonly byte[] fileBuffer;

            public SerializeFileInfo(string name, byte[] buffer)
            {
                fileName = name;
                fileBuffer = buffer;
            }
            public string FileName => fileName;

            public byte[] FileBuffer => fileBuffer;

        }

        /// <summary>
        /// 只允许反序列化压缩包中的文件列表类型
        /// </summary>
        private sealed class FileInfoBinder : SerializationBinder
        {
            /// <summary>
            /// Only two types can come out of an archive: ArrayList, matched by exact full name,
            /// and any nested type whose name ends in +SerializeFileInfo, which maps to this class
            /// whatever assembly is named. Any other type name throws and aborts deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(ArrayList).FullName)
                {
                    return typeof(ArrayList);
                }
                if (typeName != null && typeName.EndsWith("+" + nameof(SerializeFileInfo)))
                {
                    return typeof(SerializeFileInfo);
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }

        /// <summary>
        /// 压缩指定目录下的文件
        /// </summary>
        /// <param name="dirPath">要压缩文件所在目录</param>
        /// <param name="fileName">压缩后的文件</param>
        public static void Compress(string dirPath, string fileName)
        {
            var list = new ArrayList();
            // Only files directly in dirPath are packed and subdirectories are ignored. The stored
            // name is the full path, but only the file name part is used on extraction.
            foreach (var file in Directory.GetFiles(dirPath))
            {
                var buffer = File.ReadAllBytes(file);
                var sInfo = new SerializeFileInfo(file, buffer);
                list.Add(sInfo);
                BlockQueueHelper.QueueWrite(LanguageHelper.Language("Compress", "压缩：{0}", Path.GetFileName(file)));
            }
            var bFormat = new BinaryFormatter();

            using (var sourceStream = new MemoryStream())
            {
                bFormat.Serialize(sourceStream, list);
                // Rewinds so that CreateCompressFile reads the serialized bytes from the start.
                sourceStream.Position = 0;
                CreateCompressFile(sourceStream, fileName);
            }

        }

        /// <summary>
        /// 解压缩文件到指定目录
        /// </summary>
        /// <param name="fileName">压缩后的包</param>
        /// <param name="dirPath">解压缩文件到目录</param>
        public static bool DeCompress(string fileName, string dirPath)
        {
            // Waits 100 ms before opening the file. The method then holds the whole decompressed
            // archive in memory.
            Thread.Sleep(100);
            bool result = false;
            using (var originFile = File.OpenRead(fileName))
            {
                using (Stream dataStream = new MemoryStream())
                {
                   
                    // leaveOpen is true, so the gzip stream does not close the file; the outer
                    // using closes it.
                    using (var deCompressStream = new GZipStream(
                        originFile,
                        CompressionMode.Decompress, true))
                    {
                        var buffer = new byte[4096];
                        int read;
                        while ((read = deCompressStream.Read(
                                  buffer, 0, buffer.Length)) != 0)
                        {
                            dataStream.Write(buffer, 0, read);
                        }
                    }
                    dataStream.Flush();
                    // Rewinds the buffered data so that deserialization starts at the first byte.
                    dataStream.Position = 0;
                    result = DeSerializeFiles(dataStream, dirPath);
                }
            }

            return result;
        }

        /// <summary>
        /// 反序列化解压缩文件
        /// </summary>
        private static bool DeSerializeFiles(Stream s, string dirPath)
        {
            var bFormat = new BinaryFormatter();
            bFormat.Binder = new FileInfoBinder();
            // Exceptions from deserialization or from the casts below are not caught here and
            // reach the caller. The update helper's Download catches them; SearchFile does not.
            var list = (ArrayList)bFormat.Deserialize(s);

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            
            foreach (var info in list)
            {
                var sInfo = (SerializeFileInfo)info;
                // dirPath is joined without a separator, so it must end with one; SearchFile
                // passes its target with a trailing backslash.
                var fileName = dirPath + Path.GetFileName(sInfo.FileName);

                BlockQueueHelper.QueueWrite(LanguageHelper.Language("Extract", "抽取：{0}", Path.GetFileName(sInfo.FileName)));

                // Both branches create or truncate the target, so an existing file is overwritten.
                // A write failure shows a message and returns false, and files already written
                // stay in place.
                if (!File.Exists(fileName))
                {
                    try
                    {
                        using (var destStream = File.Create(fileName))
                        {
                            destStream.Write(sInfo.FileBuffer, 0, sInfo.FileBuffer.Length);
                            destStream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageHelper.ELDANORMessageBox("API", ex.ToString());
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        using (var destStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                        {
                            destStream.Write(sInfo.FileBuffer, 0, sInfo.FileBuffer.Length);
                            destStream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageHelper.ELDANORMessageBox("API", ex.ToString());
                        return false;
                    }                   
                }
            }
            return true;
        }

        /// <summary>
        /// 创建压缩文件
        /// </summary>
        /// <param name="source">要压缩的文件</param>
        /// <param name="destinationName">压缩后的文件</param>
        private static void CreateCompressFile(Stream source, string destinationName)
        {
            // The gzip stream is disposed before the file stream, so the gzip footer is written
            // before the file closes.
            using (Stream destinationStream =
                new FileStream(destinationName, FileMode.Create,
                FileAccess.Write))
            {
                using (var compressingStream = new GZipStream(
                    destinationStream, CompressionMode.Compress))
                {
                    var buffer = new byte[4096];
                    int read;
                    while ((read = source.Read(buffer,
                        0, buffer.Length)) != 0)
                    {
                        compressingStream.Write(buffer, 0, read);
                    }
                }
            }
        }

        /// <summary>
        /// 迭代搜索文件夹所有文件
        /// </summary>
        /// <param name="folderFullName">搜索路径</param>
        /// <param name="list">地址集合返回</param>
        public static void SearchDirectory(string folderFullName, out ArrayList list)
        {
            // list collects the paths of the archives created at this level and at every level
            // below it.
            list = new ArrayList();

            if (!Directory.Exists(folderFullName)) return;
            var folder = new DirectoryInfo(folderFullName);
            var directories = folder.GetDirectories();
            //递归调用，搜索所有的文件
            foreach (var di in directories)
            {
                // Subfolders are handled first, so their archives land inside this subfolder and
                // get packed into its own archive by the step below.
                if (di.GetDirectories().Length != 0)
                {
                    SearchDirectory(di.FullName + "\\", out ArrayList list2);
                    list.AddRange(list2);
                }
                if (di.GetFiles().Length > 0)
                {
                    // For folder C:\pkg\ with subfolder bin, the files of C:\pkg\bin are packed
                    // into ELDANOR_RAR_bin.rar inside C:\pkg, and the bin folder itself is left in
                    // place.
                    ZipHelper.Compress(folderFullName + di.Name, folderFullName + $"\\ELDANOR_RAR_" + di.Name + ".rar");
                    list.Add(folderFullName + $"\\ELDANOR_RAR_" + di.Name + ".rar");
                }
            }
        }

        /// <summary>
        /// 递归搜索文件夹中的文件
        /// </summary>
        /// <param name="folderFullName"></param>
        /// <param name="filename"></param>
        public static void SearchFile(string folderFullName, string filename)
        {
            if (!Directory.Exists(folderFullName)) return;
            var folder = new DirectoryInfo(folderFullName);
            var files = folder.GetFiles();
            // Subfolders are listed before any extraction, so folders created below are not walked
            // again by the final loop.
            var directorys = folder.GetDirectories();
            foreach (FileInfo fileinfo in files)              //遍历文件
            {
                // An IndexOf of zero means the name starts with the prefix.
                if (fileinfo.Name.IndexOf(filename) == 0)
                {
                    var rarPath = folderFullName + "\\" + fileinfo.Name;
                    // The prefix and every .rar are stripped, so ELDANOR_RAR_bin.rar extracts into
                    // a folder named bin next to it.
                    var unzipPath = folderFullName + "\\" + fileinfo.Name.Replace("ELDANOR_RAR_", "").Replace(".rar", "");
                    if (!Directory.Exists(unzipPath))
                    {
                        Directory.CreateDirectory(unzipPath);
                    }
                    // The archive is deleted only when extraction succeeds. A failed archive
                    // stays, and its folder is still inspected.
                    if (ZipHelper.DeCompress(folderFullName + "\\" + fileinfo.Name, unzipPath + "\\"))
                    {
                        File.Delete(rarPath);
                    }

                    var fo = new DirectoryInfo(unzipPath);
                    if (fo.GetFiles().Length > 0)
                    {
                        // The extracted folder is searched again only when it holds more prefixed
                        // archives, which unwinds the nesting one level per call.
                        if (fo.GetFiles().Where(x => x.Name.Contains(filename)).Count() > 0)
                        { SearchFile(unzipPath, filename); }
                    }
                }
            }

            if (folder.GetDirectories().Length != 0)
            {
                foreach (DirectoryInfo directory in directorys) //遍历文件夹
                {
                    SearchFile(directory.FullName + "\\", filename);
                }
            }
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="destinationFile"></param>
        public static void CompressFile(string sourceFile, string destinationFile)
        {
            // A missing source throws before the try, so this exception reaches the caller, while
            // later failures are only shown in a message box.
            if (!File.Exists(sourceFile)) throw new FileNotFoundException();

            FileStream sourceStream = null;
            FileStream destinationStream = null;
            GZipStream compressedStream = null;

            try
            {
                sourceStream = new FileStream(sourceFile,
                    FileMode.Open, FileAccess.Read, FileShare.Read);

                var bytes = new byte[sourceStream.Length];

                // A single Read must return the whole file; a short read throws and ends up in the
                // message box.
                if (sourceStream.Read(bytes, 0, bytes.Length) != bytes.Length)
                {
                    throw new ApplicationException();
                }

                destinationStream = new FileStream(
                    destinationFile, FileMode.Create, FileAccess.Write);

                // leaveOpen is true, and the finally block closes the gzip stream before the
                // destination, so its buffered data reaches the file.
                compressedStream = new GZipStream(
                    destinationStream, CompressionMode.Compress, true);
                compressedStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                MessageHelper.ELDANORMessageBox("API", ex.ToString());
            }
            finally
            {
                if (sourceStream != null) sourceStream.Close();
                if (compressedStream != null) compressedStream.Close();
                if (destinationStream != null) destinationStream.Close();
            }
        }
        /// <summary>
        /// 解压缩文件
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="destinationFile"></param>
        public static void DecompressFile(string sourceFile, string destinationFile)
        {
            if (!File.Exists(sourceFile)) throw new FileNotFoundException();

            FileStream sourceStream = null;
            FileStream destinationStream = null;
            GZipStream decompressedStream = null;

            try
            {
                sourceStream = new FileStream(sourceFile, FileMode.Open);

                decompressedStream = new GZipStream(
                    sourceStream, CompressionMode.Decompress, true);

                var quartetBuffer = new byte[4];
                // The last four bytes of a gzip file hold the uncompressed size modulo 2^32, and
                // they are read here to size the output buffer. The position is reset to zero
                // before the gzip stream reads anything.
                int position = (int)sourceStream.Length - 4;
                sourceStream.Position = position;
                sourceStream.Read(quartetBuffer, 0, 4);
                sourceStream.Position = 0;
                var checkLength = BitConverter.ToInt32(quartetBuffer, 0);

                // The 100 spare bytes let every 100-byte read fit. With a 250-byte original the
                // buffer is 350 bytes, so even a read starting at offset 250 has room for 100
                // bytes.
                var buffer = new byte[checkLength + 100];
                int offset = 0;
                int total = 0;

                while (true)
                {
                    int bytesRead = decompressedStream.Read(
                        buffer, offset, 100);

                    if (bytesRead == 0) break;

                    offset += bytesRead;
                    // offset and total grow together; total is the number of bytes written out
                    // below.
                    total += bytesRead;
                }

                destinationStream = new FileStream(
                    destinationFile, FileMode.Create);

                destinationStream.Write(buffer, 0, total);
                destinationStream.Flush();
            }
            catch (Exception ex)
            {
                MessageHelper.ELDANORMessageBox("API", ex.ToString());
            }
            finally
            {
                if (sourceStream != null) sourceStream.Close();
                if (decompressedStream != null) decompressedStream.Close();
                if (destinationStream != null) destinationStream.Close();
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="URL">下载文件地址</param>
        /// <param name="filename">下载后另存为（全路径）</param>
        public static bool DownloadFile(string URL, string filename)
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(URL);
                using (var response = (HttpWebResponse)req.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        byte[] bArr = new byte[1024];
                        int size = stream.Read(bArr, 0, bArr.Length);
                        if (size > 0)
                        {
                            // The file is created only after the first read returns data, so an
                            // empty response leaves no file yet still returns true.
                            using (Stream fs = new FileStream(filename, FileMode.Create))
                            {
                                while (size > 0)
                                {
                                    fs.Write(bArr, 0, size);
                                    size = stream.Read(bArr, 0, bArr.Length);
                                }
                            }
                        }
                    }
                }
                req.Abort();
                return true;
            }
            catch
            {
                // Any failure, including an error status from GetResponse, returns false without a
                // message.
                return false;
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="URL">下载文件地址</param>
        /// <param name="filename">下载后另存为（全路径）</param>
        /// <returns></returns>
        public async static Task<bool> DownloadFileAsync(string url, string filename)
        {
            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    using (var response = await client.GetAsync(url))
                    {
                        // A non-success status throws here, and the catch turns it into false.
                        response.EnsureSuccessStatusCode();
                        using (var contentStream = await response.Content.ReadAsStreamAsync())
                        {
                            // The file is opened for asynchronous I/O with an 8192-byte buffer,
                            // and any existing file is truncated.
                            using (var fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                            {
                                await contentStream.CopyToAsync(fileStream);
                            }
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="URL">下载文件地址</param>
        public static string DownloadFile(string URL)
        {
            string result = "";
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(URL);
                using (var response = (HttpWebResponse)req.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        // The body is read as UTF-8 text. Any failure returns an empty string, the
                        // same value that an empty body gives.
                        using (var reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            result=reader.ReadToEnd();
                        }
                    }
                }
                req.Abort();
            }
            catch
            {
                result = "";
            }
            return result;
        }
    }
}
