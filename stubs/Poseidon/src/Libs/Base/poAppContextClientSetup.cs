// Stands in for Poseidon's client set-up service: the host runs its server in the same process.
namespace Poseidon.Libs.Base
{
	public class poAppContextClientSetup
	{
		public bool ServerIsEmbedded { get; set; } = true;
	}
}
