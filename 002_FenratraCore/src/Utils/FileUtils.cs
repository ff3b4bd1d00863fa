/*
 * File-system helpers: listing, moving with automatic renaming, copying with overwrite, pruning
 * empty directories and testing or clearing attribute flags. GetFiles returns full paths under its
 * directory, the shape Copy(srcDir, desDir, files) expects when it rebuilds relative paths. Apart
 * from the delete step in DeleteEmptyDir, System.IO exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenratra.Core.Utils
{
    public static class FileUtils
    {
        private const double KBCount = 1024;
        private const double MBCount = 1024 * 1024;
        private const double GBCount = 1024 * 1024 * 1024;
        private const double TBCount = 1024 * 1024L * 1024 * 1024;


        /// <summary>
        /// Delegates to FileSize.ToDisplaySize, so 1536 with roundCount 1 gives "1.5 KB".
        /// </summary>
        public static string ConvertToFileDisplaySize(double fileSize, int roundCount = 0)
        {
            FileSize fileSizeInfo = new(fileSize);
            return fileSizeInfo.ToDisplaySize(roundCount);
        }

        /// <param name="fileNamePattern">Glob格式</param>
        public static IEnumerable<string> GetFiles(string dir, string fileNamePattern, bool includeSubDir)
        {
            // File.GetAttributes works on directories too, and throws if dir does not exist.
            if ((File.GetAttributes(dir) & FileAttributes.System) == FileAttributes.System)
            {
                // 跳过系统目录
                return Array.Empty<string>();
            }

            SearchOption searchOption = includeSubDir ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;


            // Directory.GetFiles understands only the * and ? wildcards and returns paths that
            // begin with dir.
            return Directory.GetFiles(dir, fileNamePattern, searchOption);
        }

        /// <summary>
        /// 移动文件，返回移动后的文件路径
        /// </summary>
        public static string Move(string srcFile, string desDir, string desFileName)
        {
            // A missing source is ignored without error, and its own path comes back.
            if (!File.Exists(srcFile))
            {
                return srcFile;
            }

            var desFile = Path.Combine(desDir, desFileName);
            // Path.Combine with one argument returns it unchanged, so this compares paths as
            // strings; moving a file onto its own path skips renaming.
            if (File.Exists(desFile) && desFile != Path.Combine(srcFile))
            {
                FileInfo fileInfo = new(desFile);
                string desFileNamePattern = Path.GetFileNameWithoutExtension(fileInfo.Name);
                // Probes name_1.ext, name_2.ext and so on until a free name is found; if
                // report.txt and report_1.txt exist, the file becomes report_2.txt.
                for (var i = 1; i < int.MaxValue; i++)
                {
                    desFile = Path.Combine(desDir, $"{desFileNamePattern}_{i}{fileInfo.Extension}");
                    if (!File.Exists(desFile))
                    {
                        break;
                    }
                }
            }



            // Created after the name is chosen; File.Move needs the destination directory to
            // exist.
            if (!Directory.Exists(desDir))
            {
                Directory.CreateDirectory(desDir);
            }

            File.Move(srcFile, desFile);
            return desFile;
        }

        public static void Copy(string srcDir, string desDir, IEnumerable<string> files)
        {
            var srcDirFullName = Path.Combine(srcDir);
            var desDirFullName = Path.Combine(desDir);


            foreach (var file in files)
            {
                // Strips the srcDir prefix by length, so each file must start with srcDir exactly;
                // with srcDir C:\a, C:\a\b\c.txt lands at desDir\b\c.txt.
                var desFile = Path.Combine(desDirFullName, file.Substring(srcDirFullName.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));

                Copy(file, desFile);
            }
        }

        public static void Copy(string srcFile, string desFile)
        {

            // File.Copy without overwrite throws on an existing target, so the target is deleted
            // first; when it does not exist, its parent directory is created instead.
            if (File.Exists(desFile))
            {
                File.Delete(desFile);
            }
            else
            {
                var desDir = Path.GetDirectoryName(desFile);
                if (desDir is not null && !Directory.Exists(desDir))
                {
                    Directory.CreateDirectory(desDir);
                }
            }
            File.Copy(srcFile, desFile);
        }
        /// <summary>
        /// 删除空目录
        /// </summary>
        public static void DeleteEmptyDir(string objDir)
        {
            if (!Directory.Exists(objDir))
            {
                return;
            }

            // Children are processed first, so a directory whose subdirectories all turn out empty
            // becomes empty itself and is removed in the same pass, including objDir.
            foreach (string dir in Directory.GetDirectories(objDir))
                DeleteEmptyDir(dir);      //递规上层目录（找出最深的子目录）
            if ((Directory.GetFiles(objDir).Length == 0) &&
             (Directory.GetDirectories(objDir).Length == 0))
            //目录中的文件和目录数是否为0  最深的子目录显然为空目录
            {
                try
                {
                    Directory.Delete(objDir);  //在递规的过程中不断删除空的上层目录
                }
                catch (Exception ex)
                {
                    // A failed delete is written to the console and the walk continues.
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// 是否系统文件
        /// </summary>
        public static bool IsSystemFile(string objFile)
        {
            return (File.GetAttributes(objFile) & FileAttributes.System) == FileAttributes.System;
        }

        /// <summary>
        /// 是否Readonly文件
        /// </summary>
        public static bool IsReadOnlyFile(string objFile)
        {
            return (File.GetAttributes(objFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }

        /// <summary>
        /// 移除文件属性
        /// </summary>
        public static void RemoveAttribute(string objFile, FileAttributes attributesToBeRemove)
        {
            var attributes = File.GetAttributes(objFile);
            // Clears only when every requested flag is set; removing ReadOnly | Hidden from a file
            // marked only ReadOnly changes nothing.
            if ((attributes & attributesToBeRemove) != attributesToBeRemove)
            {
                return;
            }
            File.SetAttributes(objFile, attributes & ~attributesToBeRemove);
        }

    }
}
