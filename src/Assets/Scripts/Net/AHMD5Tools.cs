/*
 * Returns the MD5 of the text's UTF-8 bytes as 32 lowercase hex characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class AHMD5Tools
{
    public static string GetMD5(string text)
    {
        return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
    }
}
