/*
 * Encrypts text to Base64 and back with one symmetric algorithm in CBC mode. On each call,
 * Encripta or Desencripta first has GetKey fit the Key text to a length the algorithm accepts and
 * derive key bytes from it, then sets the same IV for that algorithm. The same Key and provider
 * therefore give the same key and IV in both directions. The algorithm object and the adjusted Key
 * are kept between calls.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

namespace EmissorMDFe.Entidades
{
    /// <summary>
    /// Biblioteca de criptografia 
    /// </summary>
    public class Criptografia
    {
        private CryptProvider _cryptProvider;
        /// <summary>
        /// Chosen by the constructor. Its LegalKeySizes drive the key fitting in GetKey.
        /// </summary>
        private SymmetricAlgorithm _algorithm;
        /// <summary>
        /// GetKey rewrites this field in place with the padded or cut text, so Key reads back
        /// changed after the first encryption or decryption.
        /// </summary>
        private string _key = string.Empty;

        /// <summary>
        /// Must run before CreateEncryptor or CreateDecryptor, which take the IV current at that
        /// moment. The IV is 16 bytes for Rijndael, whose default block is 128 bits, and 8 bytes
        /// for the 64-bit block ciphers.
        /// </summary>
        private void SetIV()
        {
            switch (_cryptProvider)
            {
                case CryptProvider.Rijndael:
                    {
                        _algorithm.IV = new byte[] { 0x0F, 0x6F, 0x13, 0x2E, 0x35, 0xc2, 0xcd, 0xf9, 0x05, 0x46, 0x9c, 0xea, 0xa8, 0x4b, 0x73, 0xcc };
                        break;
                    }
                default:
                    {
                        _algorithm.IV = new byte[] { 0x0F, 0x6F, 0x13, 0x2E, 0x35, 0xc2, 0xcd, 0xf9 };
                        break;
                    }
            }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public Criptografia()
        {
            _algorithm = new RijndaelManaged();
            _algorithm.Mode = CipherMode.CBC;
            _cryptProvider = CryptProvider.Rijndael;
        }

        public Criptografia(CryptProvider cryptProvider)
        {
            switch (cryptProvider)
            {
                case CryptProvider.Rijndael:
                    _algorithm = new RijndaelManaged();
                    _cryptProvider = CryptProvider.Rijndael;
                    break;
                case CryptProvider.RC2:
                    _algorithm = new RC2CryptoServiceProvider();
                    _cryptProvider = CryptProvider.RC2;
                    break;
                case CryptProvider.DES:
                    _algorithm = new DESCryptoServiceProvider();
                    _cryptProvider = CryptProvider.DES;
                    break;
                case CryptProvider.TripleDES:
                    _algorithm = new TripleDESCryptoServiceProvider();
                    _cryptProvider = CryptProvider.TripleDES;
                    break;
            }
            _algorithm.Mode = CipherMode.CBC;
        }

        public virtual byte[] GetKey()
        {
            string _salt = string.Empty;
            int keyLen, minKeyLen, maxKeyLen, skipKeyLen, newKeyLen;

            // Only the first legal size range is used. RijndaelManaged reports 128 to 256 bits in
            // steps of 64. A 5-character Key (40 bits) is padded with '*' to 16 characters, 20
            // characters (160 bits) to 24, and 24 characters (192 bits) to 32; 40 characters are
            // cut to 32.
            if (_algorithm.LegalKeySizes.Length > 0)
            {
                // Lengths are counted as characters times 8, not as encoded bytes.
                keyLen = _key.Length * 8;
                minKeyLen = _algorithm.LegalKeySizes[0].MinSize;
                maxKeyLen = _algorithm.LegalKeySizes[0].MaxSize;
                skipKeyLen = _algorithm.LegalKeySizes[0].SkipSize;

                if (keyLen > maxKeyLen)
                {
                    _key = _key.Substring(0, maxKeyLen / 8);
                }
                else if (keyLen < maxKeyLen)
                {
                    newKeyLen = (keyLen <= minKeyLen) ? minKeyLen : keyLen - (keyLen % skipKeyLen) + skipKeyLen;
                    if (keyLen < newKeyLen)
                    {
                        _key = _key.PadRight((newKeyLen / 8), '*');
                    }
                }
            }

            PasswordDeriveBytes derivedBytes = new PasswordDeriveBytes(_key, Encoding.ASCII.GetBytes(_salt));

            // As many bytes are derived as the fitted Key has characters. The 16-, 24- or
            // 32-character keys above give 128-, 192- or 256-bit keys.
            return derivedBytes.GetBytes(_key.Length);
        }

        public virtual string Encripta(string texto)
        {
            // Null or whitespace-only text comes back unchanged.
            if (texto == null || texto.Trim().Equals(""))
                return texto;

            byte[] rawPlaintext = Encoding.UTF8.GetBytes(texto);
            byte[] deriveKey = GetKey();
            // Key and IV are set before the transform is created, because the transform takes the
            // values current at that moment.
            _algorithm.Key = deriveKey;
            SetIV();
            ICryptoTransform encryptor = _algorithm.CreateEncryptor();
            MemoryStream memStream = new MemoryStream();

            CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(rawPlaintext, 0, rawPlaintext.Length);

            // FlushFinalBlock writes the last padded block; without it the final partial block
            // would be missing from memStream.
            cryptoStream.FlushFinalBlock();
            byte[] cipherBytes = memStream.ToArray();
            return Convert.ToBase64String(cipherBytes, 0, cipherBytes.GetLength(0));
        }

        public virtual string Desencripta(string textoCriptografado)
        {
            if (textoCriptografado == null || textoCriptografado.Trim().Equals(""))
                return textoCriptografado;

            // Text that is not valid Base64 throws here, outside the try, so the caller sees that
            // exception.
            byte[] rawPlainText = Convert.FromBase64String(textoCriptografado);

            byte[] deriveKey = GetKey();
            _algorithm.Key = deriveKey;
            SetIV();
            ICryptoTransform decryptor = _algorithm.CreateDecryptor();

            try
            {
                MemoryStream memStream = new MemoryStream(rawPlainText, 0, rawPlainText.Length);

                CryptoStream cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);
                StreamReader srDecrypt = new StreamReader(cryptoStream);
                // StreamReader reads UTF-8 by default, the same encoding Encripta used.
                return srDecrypt.ReadToEnd();
            }
            catch
            {
                // A wrong key or damaged data fails while decrypting and yields null instead of an
                // exception.
                return null;
            }
        }

    }
}

namespace EmissorMDFe.Entidades
{
    public enum CryptProvider { Rijndael, RC2, DES, TripleDES }
}
