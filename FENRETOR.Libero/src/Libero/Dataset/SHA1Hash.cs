using System.Security.Cryptography;

namespace FENRETOR.Libero.Dataset
{
    public class SHA1Hash
    {
        #region Public Methods

        /// <summary>
        /// Computes the SHA-1 hash on the given data using the Managed Implementation
        /// </summary>
        /// <param name="bytes">Input data</param>
        /// <returns>20 byte Hash value</returns>
        public static byte[] ComputeHash(byte[] bytes)
        {
            SHA1Managed provider = new SHA1Managed();
            return provider.ComputeHash(bytes);
        }
        #endregion
    }
}
