// Stands in for the services the Hercules ERP registers in each application context: its system
// parameters, decimals driver, licence facilities, the schema factory and the client set-up.
using Hercules.Libs.Base.Interfaces;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Implementations;
using Poseidon.Libs.Base.Interfaces;

namespace Hercules.Libs.Base
{
	public static class heAppContextServices
	{
		public static void Register(poAppContext appContext)
		{
			appContext.SetService(new heSystemParams(appContext));
			appContext.SetService<IpoDecimalsDriver>(new heDecimalsDriver(appContext));
			appContext.SetService<IheFacilities>(new heFacilities());
			appContext.SetService<IpoDbSchemaFactory>(new poDbSchemaFactory(appContext));
			appContext.SetService(new poAppContextClientSetup());
		}
	}
}
