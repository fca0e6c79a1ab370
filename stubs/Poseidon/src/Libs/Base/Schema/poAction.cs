// Stands in for Poseidon's action base: a class registered with [poSchemaAction] that
// IpoActionsFactory creates, hands the context and executes.
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.Schema
{
	public abstract class poAction : IpoAppContextInit
	{
		protected IpoAppContext AppContext { get; private set; }

		void IpoAppContextInit.Init(IpoAppContext appContext)
		{
			AppContext = appContext;
		}

		public abstract void Execute();
	}
}
