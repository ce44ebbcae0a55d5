using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// RijndaelCipher provides symmetric encryption functionality for sensitive data which need to be
    /// saved and handled locally. Implements the Rijndael Private (symmetric) Key scheme.
    /// </summary>
    public class RijndaelCipher
    {
        #region Private fields
        private static readonly string _fenretorCipherKey = "<cipher-key>";
        #endregion Private fields

        #region Public methods

        /// <summary>
        /// Encrypt input string based on FENRETOR key
        /// </summary>
        /// <param name="inputText">Input string</param>
        /// <returns></returns>
        public static string EncryptString(string inputText)
        {
            return EncryptString(inputText, _fenretorCipherKey);
        }

        /// <summary>
        /// Encrypt the input string based on password key
        /// </summary>
        /// <param name="inputText">Input string</param>
        /// <param name="password">Password key</param>
        /// <returns></returns>
        public static string EncryptString(string inputText, string password)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            byte[] plainText = Encoding.Unicode.GetBytes(inputText);
            byte[] salt = Encoding.ASCII.GetBytes(password.Length.ToString());
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(password, salt);

            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainText, 0, plainText.Length);
            cryptoStream.FlushFinalBlock();
            byte[] cipherBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            string cipherText = Convert.ToBase64String(cipherBytes);
            return cipherText;
        }

        /// <summary>
        /// Decrypt the input string base on FENRETOR key
        /// </summary>
        /// <param name="inputText">Input string</param>
        /// <returns></returns>
        public static string DecryptString(string inputText)
        {
            return DecryptString(inputText, _fenretorCipherKey);
        }

        /// <summary>
        /// Decrypt the input string base on password key
        /// </summary>
        /// <param name="inputText">Input string</param>
        /// <param name="password">Password key</param>
        /// <returns></returns>
        public static string DecryptString(string inputText, string password)
        {
            if (inputText == string.Empty) { return string.Empty; } // nothing encrypted (an unset password); Mono's transform would throw here
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            byte[] cipherBytes = Convert.FromBase64String(inputText);
            byte[] salt = Encoding.ASCII.GetBytes(password.Length.ToString());
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(password, salt);
            ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream(cipherBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            byte[] plainBytes = new byte[cipherBytes.Length];
            int decryptedCount = cryptoStream.Read(plainBytes, 0, plainBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            string plainText = Encoding.Unicode.GetString(plainBytes, 0, decryptedCount);
            return plainText;
        }

        /// <summary>
        /// Encrypts file content based on FENRETOR key
        /// </summary>
        /// <param name="fileLocation">File location</param>
        /// <param name="fileDestination">File destination</param>
        public static void EncryptFile(string fileLocation, string fileDestination)
        {
            EncryptFile(fileLocation, fileDestination, _fenretorCipherKey);
        }

        /// <summary>
        /// Encrypts file content based on password key
        /// </summary>
        /// <param name="fileLocation">File location</param>
        /// <param name="fileDestination">File destination</param>
        /// <param name="password">Password key</param>
        public static void EncryptFile(string fileLocation, string fileDestination, string password)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            FileStream fileStreamRead = new FileStream(fileLocation, FileMode.Open, FileAccess.Read);
            FileStream fileStreamWrite = new FileStream(fileDestination, FileMode.Create, FileAccess.Write);
            byte[] salt = Encoding.ASCII.GetBytes(password.Length.ToString());
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(password, salt);
            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            CryptoStream cryptoStream = new CryptoStream(fileStreamWrite, encryptor, CryptoStreamMode.Write);

            int data;
            while ((data = fileStreamRead.ReadByte()) != -1)
            {
                cryptoStream.WriteByte((byte)data);
            }
            cryptoStream.Close();
            fileStreamRead.Close();
            fileStreamWrite.Close();
        }

        /// <summary>
        /// Decrypts file content based on FENRETOR key
        /// </summary>
        /// <param name="fileLocation">File location</param>
        /// <param name="fileDestination">File destination</param>
        public static void DecryptFile(string fileLocation, string fileDestination)
        {
            DecryptFile(fileLocation, fileDestination, _fenretorCipherKey);
        }

        /// <summary>
        /// Decrypts file content based on password key
        /// </summary>
        /// <param name="fileLocation">File location</param>
        /// <param name="fileDestination">File destination</param>
        /// <param name="password">Password key</param>
        public static void DecryptFile(string fileLocation, string fileDestination, string password)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            FileStream fileStreamRead = new FileStream(fileLocation, FileMode.Open, FileAccess.Read);
            FileStream fileStreamWrite = new FileStream(fileDestination, FileMode.Create, FileAccess.Write);
            byte[] salt = Encoding.ASCII.GetBytes(password.Length.ToString());
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(password, salt);
            ICryptoTransform encryptor = rijndaelCipher.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            CryptoStream cryptoStream = new CryptoStream(fileStreamRead, encryptor, CryptoStreamMode.Read);

            int data;
            while ((data = cryptoStream.ReadByte()) != -1)
            {
                fileStreamWrite.WriteByte((byte)data);
            }
            cryptoStream.Close();
            fileStreamRead.Close();
            fileStreamWrite.Close();
        }

        #endregion Public methods

    }
}
