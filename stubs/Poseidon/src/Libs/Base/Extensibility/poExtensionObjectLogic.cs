// Stands in for Poseidon's extension point "Poseidon.ObjectLogicMethod": runs after each method of
// the host object it is declared for ([poExtension(app, domain, objectName, …)]).
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base.Extensibility
{
	public abstract class poExtensionObjectLogic : IpoAppContextInit
	{
		protected IpoAppContext AppContext { get; private set; }

		void IpoAppContextInit.Init(IpoAppContext appContext)
		{
			AppContext = appContext;
		}

		/// <summary>Returns the call's result, or what replaces it.</summary>
		protected internal virtual object AfterInvokeMethod(object sender, string methodName, object[] methodArgs, object result)
		{
			return result;
		}
	}
}
