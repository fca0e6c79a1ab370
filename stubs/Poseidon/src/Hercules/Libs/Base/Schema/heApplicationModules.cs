// Stands in for Hercules' application modules and licensing packages, the values the add-in's
// actions are tagged with (poSchemaActionModule, poSchemaActionPackage).
namespace Hercules.Libs.Base.Schema
{
	public enum heApplicationModules
	{
		Hercules,
		Connect,
		Connectivity,
		System,
		msConfigSys
	}

	public enum heApplicationPackages
	{
		Standard,
		seDataTransfer,
		Customizations,
		HerculesDevelopmentServices,
		psFound
	}
}
