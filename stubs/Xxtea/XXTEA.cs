// Stand-in for the Xxtea package, which no registry here serves: XXTEA, data length in the last word.
using System;
using System.Text;

namespace Xxtea;

public static class XXTEA
{
    public static byte[] Encrypt(byte[] data, string key) => Run(data, new uint[data.Length / 4 + 2], key, true);

    public static byte[] Decrypt(byte[] data, string key) => Run(data, new uint[data.Length / 4], key, false);

    static byte[] Run(byte[] data, uint[] v, string key, bool enc)
    {
        var k = new uint[4];
        Buffer.BlockCopy(Encoding.UTF8.GetBytes(key + new string('\0', 16)), 0, k, 0, 16);
        Buffer.BlockCopy(data, 0, v, 0, data.Length);
        if (enc) v[^1] = (uint)data.Length;
        int n = v.Length, rounds = 6 + 52 / n;
        for (int r = 1; r <= rounds; r++)
        {
            uint sum = (uint)(enc ? r : rounds + 1 - r) * 0x9E3779B9;
            for (int i = 0; i < n; i++)
            {
                int p = enc ? i : n - 1 - i;
                uint y = v[(p + 1) % n], z = v[(p + n - 1) % n];
                uint mx = ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[p & 3 ^ (int)(sum >> 2 & 3)] ^ z));
                v[p] = enc ? v[p] + mx : v[p] - mx;
            }
        }
        // This stub does not check that the stored length fits the data and can throw here; the
        // Xxtea package returns null instead.
        var b = new byte[enc ? n * 4 : v[^1]];
        Buffer.BlockCopy(v, 0, b, 0, b.Length);
        return b;
    }
}
