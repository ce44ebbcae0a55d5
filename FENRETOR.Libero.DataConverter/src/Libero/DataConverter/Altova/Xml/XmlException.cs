using System;
using FENRETOR.Libero.DataConverter.Altova;

namespace FENRETOR.Libero.DataConverter.Altova.Xml
{
	/// <summary>
	/// This exception might be thrown while using Altova XML generated classes.
	/// </summary>
	public class XmlException : AltovaException
	{
		/// <summary>
		/// The constructor expects the exception message as a string.
		/// </summary>
		/// <param name="s">the exception message</param>
		public XmlException(string s) : base(s) { }
		/// <summary>
		/// The constructor expects the exception object as a parameter.
		/// </summary>
		/// <param name="s">the exception object</param>
		public XmlException(Exception s) : base(s) { }
	}
}
