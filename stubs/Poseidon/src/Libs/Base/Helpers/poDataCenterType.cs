// Stands in for Poseidon's poDataCenterType: how the installation is deployed.
namespace Poseidon.Libs.Base.Helpers
{
	public enum poDataCenterType
	{
		Managed,
		Standalone
	}
}
