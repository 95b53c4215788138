/*
 * Hashes a file's bytes with MD5 and returns the digest as lowercase hexadecimal text.
 */
using System;
using System.IO;
using System.Security.Cryptography;

public class LYUtil
{
    public static string GetFileMd5(string path)
    {
        using (var stream = File.OpenRead(path))
        {
            return Convert.ToHexString(MD5.HashData(stream)).ToLower();
        }
    }
}
