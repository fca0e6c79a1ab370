// Stands in for Poseidon's poSchemaAction attribute: registers an action class under
// (application, name), which IpoActionsFactory.Invoke runs.
using System;

namespace Poseidon.Libs.Base.Schema
{
	[AttributeUsage(AttributeTargets.Class)]
	public partial class poSchemaActionAttribute : Attribute
	{
		public string ApplicationName { get; }
		public string Name { get; }

		public poSchemaActionAttribute(string applicationName, string name)
		{
			ApplicationName = applicationName;
			Name = name;
		}
	}
}
