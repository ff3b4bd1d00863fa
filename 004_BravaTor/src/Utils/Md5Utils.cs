/*
 * Computes MD5 checksums of files as uppercase hex strings. The list overload hashes each file in
 * turn with one MD5 instance and keys each result by its path as given. The single-file overload
 * wraps the path in an array and returns the only value. The async overload runs the list overload
 * on a thread-pool thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace BravaTor.Utils
{
    public static class Md5Utils
    {
        /// <summary>
        /// 获取文件的MD5校验码
        /// </summary>
        /// <param name="filename">文件路径</param>
        /// <returns>MD5校验码字符串</returns>
        public static string GetMD5Checksum(string filename)
        {
            return GetMD5Checksum(new string[] { filename }).First().Value;
        }
        /// <summary>
        /// 获取文件的MD5校验码
        /// </summary>
        /// <param name="files">文件路径</param>
        /// <returns>MD5校验码字符串</returns>
        public static Dictionary<string, string> GetMD5Checksum(IEnumerable<string> files)
        {
            var md5Values = new Dictionary<string, string>();
            // One MD5 instance is reused for every file, because ComputeHash starts each call from
            // a fresh state.
            using (MD5 md5 = MD5.Create())
            {
                foreach (var file in files)
                {
                    // A missing or unreadable file throws here and aborts the whole batch, and the
                    // results gathered so far are discarded.
                    using (FileStream stream = File.OpenRead(file))
                    {
                        byte[] hash = md5.ComputeHash(stream);
                        // Dictionary.Add throws if the same path string appears twice in the
                        // input.
                        md5Values.Add(file, (Convert.ToHexString(hash) ?? ""));
                    }
                }
            }
            return md5Values;
        }

        /// <summary>
        /// 异步获取文件的MD5校验码
        /// </summary>
        /// <param name="files">文件路径</param>
        /// <returns>MD5校验码字符串</returns>
        public static async Task<Dictionary<string, string>> GetMD5ChecksumAsync(IEnumerable<string> files)
        {
            // A lazily built sequence is also enumerated on the pool thread, not on the caller's
            // thread.
            return await Task.Run(() =>
            {
                return GetMD5Checksum(files);
            });
        }

    }
}
