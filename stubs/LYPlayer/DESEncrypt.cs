// Stand-in of the player's encryption helper: DES (CBC) with the stand-in's own key, UTF-8 text in, Base64 out.
namespace LYPlayer
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class DESEncrypt
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("stand-in");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("loopback");

        public static string DesEncrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Transform(data, true));
        }

        public static string DesDecrypt(string text)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(text), false));
        }

        private static byte[] Transform(byte[] data, bool encrypt)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider { Mode = CipherMode.CBC })
            using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(key, iv) : des.CreateDecryptor(key, iv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
