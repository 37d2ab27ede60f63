/*
 * Resolves a file name against the folder the program runs from, leaving absolute paths unchanged.
 */
using System;
using System.IO;

namespace HelloAloha3.Common
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    public class Util
    {
        /// <summary>
        /// プログラムのフォルダにあるファイルのフルパスを取得する（絶対パスはそのまま）
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>フルパス</returns>
        public static string GetFullPath(string fileName)
        {
            if (Path.IsPathRooted(fileName)) return fileName;
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
    }
}
