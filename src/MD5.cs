/*
 * Hashes the text's UTF-8 bytes with the platform MD5 and writes the 16 bytes as 32 lowercase hex
 * characters.
 */
using System.Text;

public class MD5
{
    /// <summary>
    /// 文本 UTF-8 字节的 MD5，小写十六进制
    /// </summary>
    public static string Encrypt(string text)
    {
        byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
        {
            // x2 keeps the leading zero, so 0x0A becomes 0a.
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }
}
