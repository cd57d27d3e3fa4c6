/*
 * Encrypts and decrypts ASCII strings with TripleDES in ECB mode. The key is the MD5 hash of the
 * ASCII bytes of the given passphrase, and the ciphertext travels as Base64. Decrypt reverses
 * Encrypt only when it is given the same passphrase. On failure Encrypt returns an error message
 * as its result, whereas Decrypt throws a CryptographicException.
 */
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 提供加密與解密支援服務
/// </summary>
public static class StringCipher
{
    /// <summary>
    /// 以指定的密寫金鑰加密指定的字串
    /// </summary>
    /// <param name="EncString">要加密的字串</param>
    /// <param name="Key">要指定的密寫金鑰</param>
    /// <returns>加密後的字串</returns>
    public static string Encrypt(string EncString, string Key)
    {
        TripleDESCryptoServiceProvider TDES;
        MD5CryptoServiceProvider md5;
        byte[] EncData;
        string getValue;
        try
        {
            TDES = new TripleDESCryptoServiceProvider();
            md5 = new MD5CryptoServiceProvider();

            string key1 = Key;
            // MD5 always gives 16 bytes, a key length TripleDES accepts, so a passphrase of any
            // length, even an empty one, yields a usable key.
            byte[] key = md5.ComputeHash(Encoding.ASCII.GetBytes(key1));
            md5 = null;

            TDES.Key = key;
            // ECB uses no IV, so the same text and passphrase always produce the same Base64
            // output.
            TDES.Mode = CipherMode.ECB;
            ICryptoTransform DESEncrpyt = TDES.CreateEncryptor();
            // Characters outside ASCII are encoded as '?', so they do not come back after
            // decryption.
            EncData = Encoding.ASCII.GetBytes(EncString);
            // The default padding rounds the data up to whole 8-byte blocks. For example, a
            // 5-character string gives 8 bytes of ciphertext, which is 12 Base64 characters.
            getValue = Convert.ToBase64String(DESEncrpyt.TransformFinalBlock(EncData, 0, EncData.Length));
        }
        catch (Exception e)
        {
            // The error text is returned as an ordinary string, so the caller receives a string on
            // success and on failure alike.
            getValue = Resources2.ox(828655876) + e.Message;
        }
        return getValue;
    }

    /// <summary>
    /// 以指定的密寫金鑰解密指定的字串
    /// </summary>
    /// <param name="EncString">欲解密的字串</param>
    /// <param name="Key">指定的密寫金鑰</param>
    /// <returns>解密後的字串</returns>
    public static string Decrypt(string EncString, string Key)
    {
        TripleDESCryptoServiceProvider TDES;
        MD5CryptoServiceProvider md5;
        byte[] EncData;
        string getValue;
        try
        {
            TDES = new TripleDESCryptoServiceProvider();
            md5 = new MD5CryptoServiceProvider();
            string key1 = Key;
            byte[] key = md5.ComputeHash(Encoding.ASCII.GetBytes(key1));
            md5 = null;
            TDES.Key = key;
            TDES.Mode = CipherMode.ECB;
            ICryptoTransform DESDecrypt = TDES.CreateDecryptor();
            // Input that is not valid Base64 throws here and ends up in the catch below.
            EncData = Convert.FromBase64String(EncString);
            string strTmp = Encoding.ASCII.GetString(DESDecrypt.TransformFinalBlock(EncData, 0, EncData.Length));
            TDES = null;
            getValue = strTmp;
        }
        catch (Exception e)
        {
            // The original exception is kept as the inner exception, and its message is appended
            // to the prefix.
            throw new CryptographicException(Resources2.ox(828655876) + e.Message, e);
        }
        return getValue;
    }
}
