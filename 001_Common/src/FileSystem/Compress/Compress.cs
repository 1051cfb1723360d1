/*
 * Writes a file or a whole folder tree into a zip archive with SharpZipLib and reports the archive
 * size. Zip chooses between the folder path and the single-file path. The folder path opens one
 * ZipOutputStream and walks the tree recursively, adding a directory entry, then each file of that
 * folder with its CRC and size, then each subfolder under the folder's name. Every file is read
 * whole into memory before it is written, and failures come back as false, which Zip turns into
 * -1.
 */
using System.IO;
using System;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.GZip;

namespace FileSystem.Compress
{
    class Compress
    {
        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="FolderToZip">要压缩的文件夹路径</param>
        /// <param name="s">压缩输出流</param>
        /// <param name="ParentFolderName">此文件夹的上级文件夹</param>
        private static bool ZipFileDictory(string FolderToZip, ZipOutputStream s, string ParentFolderName)
        {
            // Entry names are built relative to the archive root: zipping folder a with
            // ParentFolderName "" gives "a/" and "a/x.txt", and subfolder b is then zipped with
            // parent "a".
            bool res = true;
            ZipEntry entry = null;
            FileStream fs = null;
            // One Crc32 is reused for all files; the Reset before each file keeps checksums from
            // carrying over.
            Crc32 crc = new Crc32();
            try
            {
                entry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/"));
                s.PutNextEntry(entry);
                s.Flush();
                string[] files = Directory.GetFiles(FolderToZip);
                foreach (string file in files)
                {
                    fs = File.OpenRead(file);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    entry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/" + Path.GetFileName(file)));
                    entry.DateTime = DateTime.Now;
                    // Size and Crc are filled from the buffered data before PutNextEntry writes
                    // the entry.
                    entry.Size = fs.Length;
                    fs.Close();
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                }
            }
            catch
            {
                res = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                if (entry != null)
                {
                    entry = null;
                }
                GC.Collect();
                GC.Collect(1);
            }
            // Subfolders are handled after this folder's files. The first subfolder that fails
            // stops the walk and returns false, while a failure among this folder's own files
            // still lets the subfolders be written but yields false.
            string[] folders = Directory.GetDirectories(FolderToZip);
            foreach (string folder in folders)
                if (!ZipFileDictory(folder, s, Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip))))
                    return false;
            return res;
        }

        private static bool ZipFileDictory(string FolderToZip, string ZipedFile, int level)
        {
            // A missing folder returns false before any archive is created; otherwise the archive
            // is finished and closed once the walk returns.
            if (!Directory.Exists(FolderToZip))
                return false;
            FileStream ZipFile = File.Create(ZipedFile);
            ZipOutputStream s = new ZipOutputStream(ZipFile);
            // SharpZipLib accepts levels from 0 (store) to 9 (best compression).
            s.SetLevel(level);
            bool res = ZipFileDictory(FolderToZip, s, "");
            s.Finish();
            s.Close();
            ZipFile.Close();
            return res;
        }

        /// <summary>  
        /// 压缩指定文件  
        /// </summary>  
        /// <param name="FileToZip">要进行压缩的文件名</param>  
        /// <param name="ZipedFile">压缩后生成的压缩文件名</param>  
        private static bool ZipFile(string FileToZip, string ZipedFile,int level)
        {
            // A missing source throws FileNotFoundException instead of returning false; Zip checks
            // File.Exists before calling.
            if (!System.IO.File.Exists(FileToZip))
                throw new System.IO.FileNotFoundException("指定要压缩的文件: " + FileToZip + " 不存在!");

            FileStream fs = null;
            ZipOutputStream zipStream = null;
            ZipEntry ent = null;
            bool res = true;
            try
            {
                fs = File.OpenRead(FileToZip);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();

                fs = File.Create(ZipedFile);
                zipStream = new ZipOutputStream(fs);
                // The single entry is named after the file alone, with no folder part.
                ent = new ZipEntry(Path.GetFileName(FileToZip));
                zipStream.PutNextEntry(ent);
                zipStream.SetLevel(level);
                zipStream.Write(buffer, 0, buffer.Length);
                zipStream.Finish();
                fs.Close();
            }
            catch
            {
                res = false;
            }
            finally
            {
                if (ent != null)
                    ent = null;
                if (zipStream != null)
                {
                    zipStream.Finish();
                    zipStream.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                GC.Collect();
                GC.Collect(1);
            }
            return res;
        }

		/// <summary>
		/// Returns the archive length in bytes, or -1 when the compression step reports failure.
		/// </summary>
		public static long Zip(string FileToZip, string ZipedFile, int level)
		{
            if (Directory.Exists(FileToZip))
            {
                if (!ZipFileDictory(FileToZip, ZipedFile,level))
                    return -1;
            }
            else if (File.Exists(FileToZip))
            {
                if (!ZipFile(FileToZip, ZipedFile,level))
                    return -1;
            }
            FileInfo fi = new FileInfo(ZipedFile);
            return fi.Length;
        }
    }
}
