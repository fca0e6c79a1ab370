// Stands in for Poseidon's IpoObject: a handle to a host object whose methods are called by name.
using System;

namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoObject : IDisposable
	{
		object InvokeMethod(string methodName, params object[] args);
		T InvokeMethod<T>(string methodName, params object[] args);
	}
}
