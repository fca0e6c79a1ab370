// Stands in for Poseidon's poSchemaDbTable: the definition of a table that the host's schema sync
// creates or alters, registered with [poSchemaDbTable(domain, name, shortName)].
using System;
using System.Collections.Generic;

namespace Poseidon.Libs.Base.Schema
{
	public partial class poSchemaDbTable
	{
		public string Name { get; set; }
		public string ShortName { get; set; }
		public string Domain { get; set; }
		public List<poSchemaDbTableField> Fields { get; } = new List<poSchemaDbTableField>();
		/// <summary>The primary key's fields, comma-separated.</summary>
		public string PKeyFields { get; set; }
		public List<poSchemaDbTableIndex> Indexes { get; } = new List<poSchemaDbTableIndex>();

		/// <summary>Fills the definition; the schema sync calls it once on each registered table.</summary>
		protected internal virtual void Init()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class poSchemaDbTableAttribute : Attribute
	{
		public string Domain { get; }
		public string Name { get; }
		public string ShortName { get; }

		public poSchemaDbTableAttribute(string domain, string name, string shortName)
		{
			Domain = domain;
			Name = name;
			ShortName = shortName;
		}
	}
}
