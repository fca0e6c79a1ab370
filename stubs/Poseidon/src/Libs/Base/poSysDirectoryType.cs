// Stands in for Poseidon's poSysDirectoryType: the well-known folders of poSys.GetDirectoryAndCreate.
namespace Poseidon.Libs.Base
{
	public enum poSysDirectoryType
	{
		Log
	}
}
