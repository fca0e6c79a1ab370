// Stands in for Poseidon's poSchemaActionModule and poSchemaActionPackage attributes: they tag an
// action with its application module and licensing package.
using System;
using Hercules.Libs.Base.Schema;

namespace Poseidon.Libs.Base.Schema
{
	[AttributeUsage(AttributeTargets.Class)]
	public class poSchemaActionModuleAttribute : Attribute
	{
		public heApplicationModules Module { get; }

		public poSchemaActionModuleAttribute(heApplicationModules module)
		{
			Module = module;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class poSchemaActionPackageAttribute : Attribute
	{
		public heApplicationPackages Package { get; }

		public poSchemaActionPackageAttribute(heApplicationPackages package)
		{
			Package = package;
		}
	}
}
