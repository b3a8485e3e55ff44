/*
 * XOR-masks byte buffers in place with a repeating string key, wraps XXTEA encryption and
 * decryption of whole byte arrays, and maps a path string to a lowercase MD5 hex name after
 * appending a fixed suffix.
 */
using System.Text;
using System.Security.Cryptography;

/**************************************************
 * 核心工具类
 **************************************************/

namespace CoreLib
{
    public class CoreUtility
    {
        //Byte数组 加密
        public static void byteEncode(byte[] _data, int _len, string psd)
        {
            for (int i = 0, p = 0; p < _len; p++)
            {
                // The key wraps around, so psd "ab" with _len 5 uses key indices 0,1,0,1,0; an
                // empty psd throws on the first byte.
                if (i >= psd.Length) i = 0;
                // Casting the char to byte keeps only its low eight bits.
                _data[p] ^= (byte)psd[i++];
            }
        }
        
        //Byte数组 解密
        public static void byteDecode(byte[] _data, int _len, string psd)
        {
            for (int i = 0, p = 0; p < _len; p++)
            {
                if (i >= psd.Length) i = 0;
                // Same XOR as byteEncode, so decoding with the same key restores the bytes.
                _data[p] ^= (byte)psd[i++];
            }           
        }
        
        //核心包 加密 
        public static byte[] coreEncode(byte[] data) {
            return Xxtea.XXTEA.Encrypt(data, "CORE_KEY_PLACEHOLDER");
        }
        
        //核心包 解密
        public static byte[] coreDecode(byte[] data) {
            return Xxtea.XXTEA.Decrypt(data, GameConfig.PsdForLua);        
        }

        //路径映射
        public static string pathMapper(string str) {
            str += "RES_SALT_PLACEHOLDER";
            
            using MD5 md5 = MD5.Create();
            byte[] pbyte = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            
            StringBuilder liRet = new StringBuilder();
            for (int i = 0; i < pbyte.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, so the 16-byte digest always
                // becomes 32 characters.
                liRet.Append(pbyte[i].ToString("x2"));
            }
            return liRet.ToString();           
        }
    }
}
