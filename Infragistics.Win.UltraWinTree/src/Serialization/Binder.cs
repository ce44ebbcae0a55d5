using System;
using System.Reflection;

namespace Infragistics.Win.UltraWinTree.Serialization
{
	public class Binder : Infragistics.Win.Serialization.Binder
	{
		/// <summary>
		/// Tree assembly names are rebound to the loaded tree assembly whatever version the stream
		/// recorded, so "T" resolves as "T, &lt;loaded full name&gt;". Callers need
		/// SerializationFormatter permission.
		/// </summary>
		[System.Security.Permissions.SecurityPermission( System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true )]
		public override Type BindToType(string assemblyName, string typeName)
		{
			// when we were creating major drops, we weren't putting
			// the full path into our serialization structures, so
			// check whether our assembly name starts with our own,
			// then search for the correct version like the base
			// class does
			if(assemblyName != null && assemblyName.StartsWith("Infragistics.Win.UltraWinTree") )
			{
				Type type = null;

				try
				{
					// first, try instantiating the assembly
					// name from the currently loaded assembly
					// because it will be the most precise
					assemblyName = typeof( UltraTree ).Assembly.FullName;
				}
				catch
				{
					// if it throws an exception just assign
					// one from the latest version in a fixed
					// way:
					assemblyName = AssemblyRef.AssemblyName;
				}

				// If the type is not found there, the base binder receives the rewritten assembly
				// name, not the one from the stream.
				type = System.Type.GetType( string.Format( "{0}, {1}", typeName, assemblyName ) );

				if(type == null)
				{
					return base.BindToType(assemblyName, typeName);
				}

				return type;
			}
			else
			{
				return base.BindToType( assemblyName, typeName );
			}

		}
	}
}
