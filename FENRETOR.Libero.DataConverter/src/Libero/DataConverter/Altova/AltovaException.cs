using System;

namespace FENRETOR.Libero.DataConverter.Altova
{
	/// <summary>
	/// This exception might be thrown while using Altova generated classes.
	/// </summary>
	public class AltovaException : Exception
	{
		/// <summary>
		/// Copies of what was passed in, kept apart from the base Exception's own fields and read
		/// through GetMessage and GetInnerException.
		/// </summary>
		protected Exception innerException;
		protected string message;

		/// <summary>
		/// The constructor expects the exception message as a string.
		/// </summary>
		/// <param name="s">the exception message</param>
		public AltovaException(string s)
			: base(s)
		{
			this.innerException = null;
			this.message = s;
		}
		/// <summary>
		/// The constructor expects the exception object as a parameter.
		/// </summary>
		/// <param name="s">the exception object</param>
		public AltovaException(Exception s)
			: base("", s)
		{
			this.innerException = s;
			// Throws NullReferenceException when s is null.
			this.message = s.Message;
		}
		/// <summary>
		/// Returns the exception message.
		/// </summary>
		/// <returns>the message</returns>
		public virtual string GetMessage() 
		{
			return message;
		}
		/// <summary>
		/// Returns the inner exception. This is used when an Altova exception wraps
		/// a different exception.
		/// </summary>
		/// <returns>the inner exception</returns>
		public Exception GetInnerException() 
		{
			return innerException;
		}
	}
}
