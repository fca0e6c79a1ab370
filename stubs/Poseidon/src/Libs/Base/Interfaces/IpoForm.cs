// Stands in for Poseidon's IpoForm: a host form whose [poFormMethod]s are called by name.
using System;

namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoForm : IDisposable
	{
		poFormArgs Args { get; }
		object InvokeMethod(string methodName, params object[] args);
	}
}
