// Stands in for Poseidon's extension point "Poseidon.SchemaDbTable": adds look-up arrays to the
// host table it is declared for ([poExtension(app, domain, tableName, …)]).
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.Extensibility
{
	public abstract class poExtensionSchemaDbTable : IpoAppContextInit
	{
		protected IpoAppContext AppContext { get; private set; }

		void IpoAppContextInit.Init(IpoAppContext appContext)
		{
			AppContext = appContext;
		}

		/// <summary>Adds (variant name → poDbTableLookUpArray class) to lookUps.</summary>
		protected internal virtual void RegisterLookUps(Dictionary<string, Type> lookUps)
		{
		}
	}
}
