/*
 * Reads level files, computes their MD5 as 32 lowercase hex characters, and writes downloaded
 * level bytes under the user level folder.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace ZENDENOR
{
    /// <summary>
    /// 关卡文件读写与校验
    /// </summary>
    public class NetTools
    {
        public static byte[] GetBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public static string GetHashFromBytes(byte[] bytes)
        {
            return Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant();
        }

        public static string GetHashFromFile(string path)
        {
            return GetHashFromBytes(GetBytes(path));
        }

        /// <summary>
        /// 保存下载的关卡，path 为关卡路径中'界'之后的部分
        /// </summary>
        public static void byteToFile(string path, byte[] bytes)
        {
            // Keeps the part of the user path before its first '界' and appends '界' plus path.
            // CreateDirectory then makes any missing folders, and WriteAllBytes overwrites an
            // existing file.
            path = GameConst.GetLevelDataPath_User().Split('界')[0] + "界" + path;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }
    }
}
