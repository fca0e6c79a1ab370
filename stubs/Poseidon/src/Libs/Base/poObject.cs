// Stands in for Poseidon's poObject: the base of the host's business objects, whose
// [poObjectMethod] methods are called by name.
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.Base
{
	public partial class poObject : IpoObject, IpoAppContextInit
	{
		public IpoAppContext AppContext { get; private set; }

		void IpoAppContextInit.Init(IpoAppContext appContext)
		{
			AppContext = appContext;
		}

		public object InvokeMethod(string methodName, params object[] args)
		{
			return poObjectMethodAttribute.Invoke(this, methodName, args);
		}

		public T InvokeMethod<T>(string methodName, params object[] args)
		{
			return (T)InvokeMethod(methodName, args);
		}

		public virtual void Dispose()
		{
		}
	}
}
