using System.Security.Cryptography;

namespace FENRETOR.Common.Crypto
{
    public static class SHA1Hash
    {
        /// <summary>The 20-byte SHA-1 hash of the given data.</summary>
        public static byte[] ComputeHash(byte[] bytes)
        {
            using (SHA1Managed provider = new SHA1Managed())
                return provider.ComputeHash(bytes);
        }
    }
}
