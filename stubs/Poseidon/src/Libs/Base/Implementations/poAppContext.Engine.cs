// Stands in for Poseidon's application context: host objects created and called by name
// (poObjectsBroker), and the installed application's schema.
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Base.Implementations
{
	public partial class poAppContext
	{
		public poSchemaApplication SchemaApplication { get; } = new poSchemaApplication();
		public poSystemParams SystemParams => new poSystemParams(Db);

		public IpoObject CreateObject(string domain, string name)
		{
			return poObjectsBroker.CreateObject(this, domain, name);
		}

		public object CallObjectMethod(string domain, string objectName, string methodName, params object[] args)
		{
			return poObjectsBroker.Call(this, domain, objectName, methodName, args);
		}

		public T CallObjectMethod<T>(string domain, string objectName, string methodName, params object[] args)
		{
			return (T)CallObjectMethod(domain, objectName, methodName, args);
		}

		public object CallObjectProxyMethod(string domain, string objectName, string methodName, params object[] args)
		{
			return CallObjectMethod(domain, objectName, methodName, args);
		}

		public T CallObjectProxyMethod<T>(string domain, string objectName, string methodName, params object[] args)
		{
			return (T)CallObjectMethod(domain, objectName, methodName, args);
		}
	}
}
