using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace FENRETOR.Libero.DataConverter
{
	/// <summary>This interface is used to generate PDF documents of your recordings and to save these documents to Libero.</summary>
	public partial class Converter : ILiberoDataConverter
	{
		private string filename;

		private ConverterStatus getValues( out string xml, out ValuesList values, Type listType )
		{
			string s = string.Empty;
			xml = s;
			values = null;

			return ConverterStatus.OK;
		}			
		
		/// <summary>Full path of the PDF document to be created.</summary>
		public string LiberoPdfFileName
		{
			// The stored path is returned unchecked, and it stays null until it is set.
			get{ return filename; }
			set{ filename = value; }
		}

		/// <summary>
		/// Optional password.
		/// </summary>
		public string LiberoPdfPassword
		{
			get{ return ml; }
			set{ ml = value; }
		}

		internal bool registered
		{
			// The password and this check share the field ml, so setting LiberoPdfPassword also
			// decides whether registered is true.
			get{ return n.agy( 19239 ).Equals( ml ); }
		}

		/// <summary>Create an XML Document.</summary>
		/// <remarks>This method will load the CFR 21 relevant data from Libero in memory.</remarks>
		public Result CreateXmlDocument( bool fastInterface )
		{
			// When fastInterface is false, null is passed as the list type, which is the same call
			// the single-output overload makes.
			return createXmlDocument( fastInterface ? typeof( ValuesListStructArray ) : null );
		}

		/// <summary>
		/// Create an XML Document.
		/// </summary>
		/// <remarks>This method will load the CFR 21 relevant data from Libero in memory.</remarks>
		/// <param name="xmlDocument">Libero XML document with the CFR 21 relevant data. You can save this to your local system.</param>
		/// <returns>Either ok(0) or the error code ConverterStatus.Error</returns>
		public ConverterStatus CreateXmlDocument( out string xmlDocument )
		{
			Result result = createXmlDocument( null );
			xmlDocument = result.XML;
			return result.Status;
		}
		
		/// <summary>
		/// Create an XML Document.
		/// </summary>
		/// <remarks>This method will load the CFR 21 relevant data from Libero in memory.</remarks>
		/// <param name="xmlDocument">Libero XML document with the CFR 21 relevant data. You can save this to your local system.</param>
		/// <param name="values">Array of ValuesList structures. This structure is recommended for COM-Clients.</param>
		/// <returns>Either ok(0) or the error code ConverterStatus.Error</returns>
		public ConverterStatus CreateXmlDocument( out string xmlDocument, out ValuesListStructArray values )
		{
			// The list type requested here must match the cast below, or the cast fails.
			Result result = createXmlDocument( typeof( ValuesListStructArray ) );
			xmlDocument = result.XML;
			// A null Values passes through the cast as null, but a list of another type throws
			// InvalidCastException.
			values = (ValuesListStructArray)result.Values;
			return result.Status;
		}
	}
}
