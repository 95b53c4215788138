/*
 * Wraps System.IO file access for saves, settings and downloaded resource packages. Writes and
 * unzips run through Try, which logs an exception's message with Debug.LogError and returns false
 * instead. LoadObject and LoadFile let exceptions reach the caller. LoadDecryptString returns null
 * for a missing file. Every save creates the parent directory first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// File reading and writing. The Encrypt and Decrypt names apply no cipher: bytes and text are
/// saved and loaded as they are.
/// </summary>
public class CFileUtil
{
    public static void CreateDirectory(string path)
    {
        Directory.CreateDirectory(path);
    }

    public static byte[] LoadObject(string path)
    {
        return File.ReadAllBytes(path);
    }

    public static bool SaveObject(byte[] bytes, int len, string path)
    {
        return Try(() =>
        {
            CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                // Only the first len bytes are written, so a buffer larger than its content can be
                // passed.
                stream.Write(bytes, 0, len);
            }
        });
    }

    public static string LoadFile(string path)
    {
        return File.ReadAllText(path);
    }

    public static void SaveFile(string path, string content)
    {
        SaveDecryptString(content, path);
    }

    public static string LoadDecryptString(string path)
    {
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }

    public static bool SaveDecryptString(string content, string path)
    {
        return Try(() =>
        {
            CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        });
    }

    public static void EncryptAssetBundle(ref byte[] bytes)
    {
    }

    //解压只有一个文件的zip资源
    public static bool UnCompressFile(string zip_path, string dest_path)
    {
        return Try(() =>
        {
            using (var zip = ZipFile.OpenRead(zip_path))
            {
                // Only the first entry is extracted, overwriting dest_path; an empty archive
                // throws here, which Try turns into false.
                zip.Entries[0].ExtractToFile(dest_path, true);
            }
        });
    }

    //解压资源包，每个文件"name---param"解压为包目录下的"name.cdel"，待校验后移入
    public static bool UnCompressForceZip(string zip_path, string pkg_name, ref List<string> file_list)
    {
        // The ref parameter can't be captured by the lambda, so it is copied to a local; the list
        // object is the same, so additions still reach the caller.
        var list = file_list;
        return Try(() =>
        {
            using (var zip = ZipFile.OpenRead(zip_path))
            {
                foreach (var entry in zip.Entries)
                {
                    var name = entry.FullName.Split(new string[] { AssetUpdateManager.SPLIT }, StringSplitOptions.None)[0];
                    var path = AssetUpdateManager.GetAssetFullName(pkg_name, name) + AssetUpdateManager.PERSIST_EXP;
                    CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                    // The entry's unsplit name is recorded, not the extracted path; entries added
                    // before a failure stay in the list.
                    list.Add(entry.FullName);
                }
            }
        });
    }

    private static bool Try(Action action)
    {
        try
        {
            action();
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
            return false;
        }
    }
}
