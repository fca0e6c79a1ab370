// Stands in for Poseidon's IpoAppContext: host objects created and called by name, and the
// installed application's schema.
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoAppContext
	{
		poSchemaApplication SchemaApplication { get; }
		poSystemParams SystemParams { get; }

		/// <summary>The host object (domain, name), e.g. ("Hercules", "Countries").</summary>
		IpoObject CreateObject(string domain, string name);

		object CallObjectMethod(string domain, string objectName, string methodName, params object[] args);
		T CallObjectMethod<T>(string domain, string objectName, string methodName, params object[] args);
		/// <summary>The server-side call of a method; the host runs it in this process, as CallObjectMethod.</summary>
		object CallObjectProxyMethod(string domain, string objectName, string methodName, params object[] args);
		T CallObjectProxyMethod<T>(string domain, string objectName, string methodName, params object[] args);
	}
}
