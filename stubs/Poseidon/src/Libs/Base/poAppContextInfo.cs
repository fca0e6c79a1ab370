// Stands in for Poseidon's session information (IpoAppContext.Info).
namespace Poseidon.Libs.Base
{
	public partial class poAppContextInfo
	{
		public string DatabaseAlias { get; set; }
		public string UserID { get; set; }
	}
}
