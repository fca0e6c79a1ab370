// Stands in for Poseidon's poRegisterSchemaItemAttribute: the base of attributes that register a
// class as a named schema item (domain, name) with named arguments; poSchemaManager finds the items.
using System;
using System.Collections.Generic;

namespace Poseidon.Libs.Base.Schema
{
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public abstract class poRegisterSchemaItemAttribute : Attribute
	{
		public string Domain { get; }
		public string Name { get; }
		public Dictionary<string, object> NamedArgs { get; } = new Dictionary<string, object>();

		protected poRegisterSchemaItemAttribute(string domain, string name)
		{
			Domain = domain;
			Name = name;
		}

		/// <summary>Called once the registry has made the item of the class t.</summary>
		protected internal virtual void Init(poSchemaItem item, Type t)
		{
			item.Domain = Domain;
			item.Name = Name;
			item.Type = t;
		}
	}

	/// <summary>A registered schema item: the class registered under (Domain, Name).</summary>
	public class poSchemaItem
	{
		public string Domain { get; set; }
		public string Name { get; set; }
		public Type Type { get; set; }
	}
}
