using System;
using System.Text;

/// <summary>
/// The protocol and save encoding: bytes are XORed with a repeating key (the same call undoes it);
/// a string is taken as UTF-8 and its encrypted form is Base64.
/// </summary>
public static class GameEncrypt
{
    static readonly byte[] key = Encoding.UTF8.GetBytes("SNSCardApp");

    public static byte[] encrypt(byte[] data, int offset, int count)
    {
        byte[] result = new byte[count];
        for (int i = 0; i < count; i++)
            result[i] = (byte)(data[offset + i] ^ key[i % key.Length]);
        return result;
    }

    public static byte[] encrypt(byte[] data)
    {
        return encrypt(data, 0, data.Length);
    }

    public static byte[] decrypt(byte[] data)
    {
        return encrypt(data, 0, data.Length);
    }

    public static string encrypt(string text)
    {
        return Convert.ToBase64String(encrypt(Encoding.UTF8.GetBytes(text)));
    }

    public static string decrypt(string text)
    {
        return Encoding.UTF8.GetString(decrypt(Convert.FromBase64String(text)));
    }
}
