// Stands in for Poseidon's local configuration: the configuration objects and the database
// aliases the host has declared.
using System;
using System.Collections.Concurrent;
using Poseidon.Libs.Config;

namespace Poseidon.Libs.Base.Config
{
	public partial class poConfigFactory
	{
		public static poConfigFactory Instance { get; } = new poConfigFactory();

		/// <summary>Alias name → alias; the host adds the alias of its database at start.</summary>
		public ConcurrentDictionary<string, poDatabaseAlias> DatabaseAliases { get; } = new ConcurrentDictionary<string, poDatabaseAlias>(StringComparer.OrdinalIgnoreCase);

		public T Create<T>() where T : new()
		{
			return new T();
		}
	}
}
