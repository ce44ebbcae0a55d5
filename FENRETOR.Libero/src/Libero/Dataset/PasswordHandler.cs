using System;


namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Helpers for SHA-1 encoded device passwords.
    /// </summary>
    public class PasswordHandler
    {
        #region Class enums

        // Password type
		public enum PasswordEnum
		{            
			Configuration = 0,		// configuration password
            Data = 1,				// data password (readout/download password)
            Bluetooth = 2			// bluetooth password
        }

		#endregion




		#region Class methods

        /// <summary>
        /// A password counts as set when it differs from the encoded empty string. An array of the
        /// wrong length therefore counts as set.
        /// </summary>
        static public bool IsPasswordSet(byte[] Password)
        {
            byte[] EmptyPassword;

            // check if given password is same as password encoded empty string
            EmptyPassword = PasswordHandler.EncodePassword(string.Empty);

            return (!Compare(EmptyPassword, Password));
        }

        /// <summary>
		/// Compares two passwords
		/// </summary>
		/// <param name="Password1">password1</param>
		/// <param name="Password2">password2</param>
		/// <returns>True is passwords are same</returns>
		static public bool Compare(Byte[] Password1, Byte[] Password2)
		{
			// Arrays whose length is not PasswordLength are never equal, which also stops the loop
			// below from reading past the end. A null array throws.
			if (Password1.Length != (int)Constants.PasswordLength) { return (false); }
			if (Password2.Length != (int)Constants.PasswordLength) { return (false); }

			for (int i = 0; i < (int)Constants.PasswordLength; i++)
			{
				if (Password1[i] != Password2[i]) { return (false); }
			}

			return (true);
		}

        /// <summary>
        /// Encodes string password and return encoded password
        /// </summary>
        /// <param name="Password">String password</param>
        /// <returns>Encoded password</returns>
        static public byte[] EncodePassword(String Password)
        {
            // The string is converted to bytes first, so the resulting hash depends on that
            // conversion.
            return SHA1Hash.ComputeHash(LiberoConvert.StringToByteArray(Password));
        }

		#endregion
	}
}
