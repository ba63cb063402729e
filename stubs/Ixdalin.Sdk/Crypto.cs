// Stand-in for the panel maker's cryptography library (Ixdalin.Cryptography): AES protection of a session's passcode.
using System;
using System.IO;
using System.Security.Cryptography;

namespace Ixdalin.Cryptography.Interfaces
{
    public interface ICryptographer
    {
        byte[] Encrypt(byte[] plainData);

        byte[] Decrypt(byte[] cipherData);
    }
}

namespace Ixdalin.Cryptography
{
    using Ixdalin.Cryptography.Interfaces;

    /// <summary>
    /// AES-256-CBC with a key made per instance; each cipher text starts with its random IV.
    /// </summary>
    public class AesCrypto : ICryptographer
    {
        private readonly byte[] m_arrKey;

        public AesCrypto()
        {
            using (var oAes = Aes.Create())
            {
                oAes.KeySize = 256;
                oAes.GenerateKey();
                m_arrKey = oAes.Key;
            }
        }

        public byte[] Encrypt(byte[] plainData)
        {
            if (plainData == null)
            {
                throw new ArgumentNullException(nameof(plainData));
            }
            using (var oAes = Aes.Create())
            {
                oAes.Key = m_arrKey;
                oAes.GenerateIV();
                using (var oStream = new MemoryStream())
                {
                    oStream.Write(oAes.IV, 0, oAes.IV.Length);
                    using (var oCrypto = new CryptoStream(oStream, oAes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        oCrypto.Write(plainData, 0, plainData.Length);
                    }
                    return oStream.ToArray();
                }
            }
        }

        public byte[] Decrypt(byte[] cipherData)
        {
            if (cipherData == null)
            {
                throw new ArgumentNullException(nameof(cipherData));
            }
            using (var oAes = Aes.Create())
            {
                oAes.Key = m_arrKey;
                var arrIv = new byte[oAes.BlockSize / 8];
                if (cipherData.Length < arrIv.Length)
                {
                    throw new CryptographicException("The cipher text is shorter than its IV.");
                }
                Array.Copy(cipherData, arrIv, arrIv.Length);
                oAes.IV = arrIv;
                using (var oStream = new MemoryStream())
                {
                    using (var oCrypto = new CryptoStream(oStream, oAes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        oCrypto.Write(cipherData, arrIv.Length, cipherData.Length - arrIv.Length);
                    }
                    return oStream.ToArray();
                }
            }
        }
    }
}
