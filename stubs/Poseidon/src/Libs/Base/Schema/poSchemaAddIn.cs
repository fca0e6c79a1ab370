// Stands in for Poseidon's poSchemaAddIn: an add-in's descriptor, whose hooks the host calls
// around the schema sync and at login.
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.Schema
{
	public abstract class poSchemaAddIn
	{
		public abstract Guid ID { get; }
		/// <summary>The schema version this add-in brings; the host stores it after the sync.</summary>
		public abstract int DbVersion { get; }
		public abstract string Description { get; }
		public abstract string Version { get; }
		public abstract DateTime VersionDate { get; }
		public abstract string Vendor { get; }
		public abstract string Licence { get; }

		/// <summary>Runs before the add-in's tables are synced; currentDbVersion is the stored one (0 if none).</summary>
		public virtual void BeforeSync(IpoAppContext appContext, List<string> errors, int currentDbVersion)
		{
		}

		public virtual void AfterSync(IpoAppContext appContext, List<string> errors, int currentDbVersion)
		{
		}

		public virtual void Login(IpoAppContext appContext)
		{
		}

		public virtual poDataMetadataModel BuildMetadataModel(IpoAppContext appContext)
		{
			return new poDataMetadataModel();
		}
	}
}
