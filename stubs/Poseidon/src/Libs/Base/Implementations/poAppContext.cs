// Stands in for Poseidon's application context (the object behind IpoAppContext): one client
// session on the host database, with its services.
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Db;

namespace Poseidon.Libs.Base.Implementations
{
	public partial class poAppContext : IpoAppContext, IDisposable
	{
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public poAppContext(poDb db, poAppContextInfo info)
		{
			Db = db;
			Info = info;
		}

		public poDb Db { get; }
		public poAppContextInfo Info { get; }
		public bool IsServer => false;

		/// <summary>What the add-ins' BuildMetadataModel gave at the last sync.</summary>
		public poDataMetadataModel MetadataModel { get; } = new poDataMetadataModel();

		public T GetService<T>()
		{
			object service;
			return services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
		}

		public void SetService<T>(T service)
		{
			services[typeof(T)] = service;
		}

		public T CreateObject<T>() where T : class, IpoObject
		{
			return poSys.Create<T>(typeof(T), this);
		}

		public void Dispose()
		{
			Db.Dispose();
		}
	}
}
