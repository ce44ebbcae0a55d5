/*
 * Checks a PDF against its companion CSV, whose first line carries encrypted MD5 hashes for the
 * PDF and for the rest of that line in its last two fields. CheckConsistency runs four checks on
 * one shared status, and each check does nothing once the status holds a failure, so the first
 * failure is returned. The format check must come before the two hash checks because it fills
 * sMD5, cMD5 and csvStreamClean. Hashes are compared as Base64 strings, which works because
 * Encrypt gives the same output for the same input and key.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;

namespace FENRETOR.ViewerHelper.VLMPDataChecker
{
    public class DataChecker
    {
        private static string encriptionKey = "0xe28d5e";
        /// <summary>
        /// The first CSV line must split into exactly this many fields for its hashes to be read.
        /// </summary>
        private static int fieldsLimit=6;

        private CSVHelper csv;
        private Stream csvStreamClean;

        /// <summary>
        /// Stored hashes from the CSV, sMD5 for the PDF and cMD5 for the line; they stay empty if
        /// the line has the wrong shape.
        /// </summary>
        private string sMD5 = string.Empty;
        private string cMD5 = string.Empty;

        public DataChecker()
        {
            // Stays empty until CheckFileFormatCSV replaces it, and CheckFilePathCSV hashes
            // whatever it holds.
            csvStreamClean = new MemoryStream();
        }

        public DataCheckerStatus CheckConsistency(string filePathPDF, string filePathCSV)
        {
            DataCheckerStatus var;
            var=DataCheckerStatus.NotChecked;

            CheckFileError(ref var, filePathPDF, filePathCSV);
            CheckFileFormatCSV(ref var, filePathCSV);
            CheckFilePathPDF(ref var, filePathPDF);
            CheckFilePathCSV(ref var, filePathCSV);
            
            return var;
        }

        /// <summary>
        /// GetAttributes throws for a missing or unreadable path, and each exception type maps to a
        /// status. Names are then compared without directory or extension and case-sensitively:
        /// x/report.pdf and y/report.csv pass, Report.pdf and report.csv give FileNameDifferent.
        /// </summary>
        private void CheckFileError(ref DataCheckerStatus var, string filePathPDF, string filePathCSV)
        {
            if (var != DataCheckerStatus.NotChecked && var != DataCheckerStatus.OK)
                return;
            try
            {
                System.IO.File.GetAttributes(filePathPDF);
                System.IO.File.GetAttributes(filePathCSV);
            }
            catch (DirectoryNotFoundException)
            {
                var = DataCheckerStatus.FileNotFound;
            }
            catch (PathTooLongException)
            {
                var = DataCheckerStatus.FilePathToLongError;
            }
            catch (FileNotFoundException)
            {
                var = DataCheckerStatus.FileNotFound;
            }
            catch
            {
                var = DataCheckerStatus.FileError;
            }

            //PDF, CSV File Consistency Check
            if (Path.GetFileNameWithoutExtension(filePathPDF).Equals(string.Empty))
            {
                var = DataCheckerStatus.FileNotFound;
                return;
            }
            if (!Path.GetFileNameWithoutExtension(filePathPDF).Equals(Path.GetFileNameWithoutExtension(filePathCSV)))
            {
                var = DataCheckerStatus.FileNameDifferent;
            }
        }

        private void CheckFilePathPDF(ref DataCheckerStatus var, string filePathPDF)
        {
            //File PDF Corruption check
            if (var != DataCheckerStatus.NotChecked && var != DataCheckerStatus.OK)
                return;

            using (Stream streamPDF = new FileStream(filePathPDF, FileMode.Open, FileAccess.Read))
            {
                // If sMD5 is still empty, the never-empty Base64 hash cannot match, giving
                // FilePDFCorrupted.
                if (sMD5.Equals(GetMd5Hash(streamPDF, true)))
                    var = DataCheckerStatus.OK;
                else
                    var = DataCheckerStatus.FilePDFCorrupted;
            }
        }
        
        private void CheckFilePathCSV(ref DataCheckerStatus var, string filePathCSV)
        {
            //File CSV Corruption check
            if (var != DataCheckerStatus.NotChecked && var != DataCheckerStatus.OK)
                return;
            // The hash covers the rebuilt first line without its last field, not the raw file
            // bytes, so cMD5 must match that exact text with its quotes, separators and the
            // byte-order mark written by UTF-8 StreamWriter.
            if (cMD5.Equals(GetMd5Hash(csvStreamClean, true)))
                var = DataCheckerStatus.OK;
            else
                var = DataCheckerStatus.FileCSVCorrupted;
        }

        /// <summary>
        /// Reads only the first line. An empty file gives a null line, and the throw it causes
        /// inside CSVHelper becomes FileFormatError. Example: "123";"a";"b";"c";"S";"C" has six
        /// fields and a numeric first field, so sMD5 is S and cMD5 is C.
        /// </summary>
        private void CheckFileFormatCSV(ref DataCheckerStatus var, string filePathCSV)
        {
            if (var != DataCheckerStatus.NotChecked && var != DataCheckerStatus.OK)
                return;
            try
            {
                System.IO.TextReader tr = new StreamReader(filePathCSV);
                string line = tr.ReadLine();
                csv = new CSVHelper(line, ";", '\"');
                if (csv.Count == 1)
                {
                    string[] fields = csv[0];
                    ulong res;
                    if ((fields.Length == fieldsLimit) && ulong.TryParse(fields[0], out res))
                    {
                        cMD5 = fields[fields.Length - 1];
                        sMD5 = fields[fields.Length - 2];
                    }
                    // The clean line is built even when the shape test fails, always dropping just
                    // the last field.
                    CSVHelper clean = new CSVHelper(";");
                    for (int i = 0; i < fields.Length - 1; i++)
                    {
                        clean.Add(fields[i]);
                    }
                    csvStreamClean = clean.GetCSVStream('\"');
                }
            }
            catch
            {
                var = DataCheckerStatus.FileFormatError;
            }
        }

        /// <summary>
        /// Hashes from the stream's current position to its end, giving 32 lowercase hex digits,
        /// and with encript true returns the Base64 output of Encrypt instead.
        /// </summary>
        public string GetMd5Hash(Stream input, bool encript)
        {
            string hash = string.Empty;
            using (MD5 md5Hash = MD5.Create())
            {
                byte[] output = md5Hash.ComputeHash(input);

                // Create a new Stringbuilder to collect the bytes
                // and create a string.
                StringBuilder sBuilder = new StringBuilder();
                // Loop through each byte of the hashed data 
                // and format each one as a hexadecimal string.
                for (int i = 0; i < output.Length; i++)
                {
                    sBuilder.Append(output[i].ToString("x2",CultureInfo.CurrentCulture));
                }
                // Return the hexadecimal string.
                hash=sBuilder.ToString();
                
                if(encript==true)
                    hash = Encrypt(hash, encriptionKey);
                
            }
            return hash;

        }

        //Encription Algorith
        private string Encrypt(string plain, string cipherKey)
        {
            // RijndaelManaged defaults to 128-bit blocks, CBC and PKCS7, so a 32-digit hash
            // becomes 64 UTF-16 bytes, padded to 80, then 108 Base64 characters.
            var cipherData = new RijndaelManaged();
            byte[] PlainText = Encoding.Unicode.GetBytes(plain);
            // The salt is the ASCII digits of the key's length, so a 12-character key gives "12".
            byte[] salt = Encoding.ASCII.GetBytes(cipherKey.Length.ToString(CultureInfo.InvariantCulture));
            PasswordDeriveBytes cd = new PasswordDeriveBytes(cipherKey, salt);
            // Key and IV come in that order from one derived byte sequence, 32 then 16 bytes, and
            // Decrypt draws them the same way so both sides match.
            ICryptoTransform crypto = cipherData.CreateEncryptor(cd.GetBytes(32), cd.GetBytes(16));

            MemoryStream memory = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memory, crypto, CryptoStreamMode.Write);
            cryptoStream.Write(PlainText, 0, PlainText.Length);

            // Writes the final padded block, which would otherwise be missing from memory.
            cryptoStream.FlushFinalBlock();

            byte[] CipherBytes = memory.ToArray();

            memory.Close();

            cryptoStream.Close();
            string CipherText = Convert.ToBase64String(CipherBytes);
            return CipherText;
        }

        /// <summary>
        /// Reverses Encrypt. The buffer is sized to the ciphertext, which is never shorter than the
        /// plaintext, and decryptedCount limits the decoded bytes.
        /// </summary>
        private string Decrypt(string cipherText, string cipherKey)
        {
            var cipherData = new System.Security.Cryptography.RijndaelManaged();
            byte[] encryptedData = Convert.FromBase64String(cipherText);
            byte[] salt = Encoding.ASCII.GetBytes(cipherKey.Length.ToString(CultureInfo.InvariantCulture));
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(cipherKey, salt);
            ICryptoTransform decryptor = cipherData.CreateDecryptor(
                                                         secretKey.GetBytes(32), secretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream(encryptedData);

            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

            byte[] plainText = new byte[encryptedData.Length];
            int decryptedCount = cryptoStream.Read(plainText, 0, plainText.Length);

            memoryStream.Close();
            cryptoStream.Close();

            string decryptedData = Encoding.Unicode.GetString(plainText, 0, decryptedCount);

            return decryptedData;
        }
        
    }
}
