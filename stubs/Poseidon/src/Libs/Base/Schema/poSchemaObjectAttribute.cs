// Stands in for Poseidon's poSchemaObject attribute: registers a class as the host object
// (domain, name) that object calls reach by name.
using System;

namespace Poseidon.Libs.Base.Schema
{
	[AttributeUsage(AttributeTargets.Class)]
	public class poSchemaObjectAttribute : Attribute
	{
		public string Domain { get; }
		public string Name { get; }

		public poSchemaObjectAttribute(string domain, string name)
		{
			Domain = domain;
			Name = name;
		}
	}
}
