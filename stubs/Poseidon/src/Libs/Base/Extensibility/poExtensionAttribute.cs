// Stands in for Poseidon's poExtension attribute: declares a class as an extension of a host
// extension point (e.g. "Poseidon.SyncDatabase", "Poseidon.ExplorerMenu").
using System;

namespace Poseidon.Libs.Base.Extensibility
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class poExtensionAttribute : Attribute
	{
		public string Application { get; }
		public string Domain { get; }
		public string ObjectName { get; }
		public string ExtensionPoint { get; }
		public string AddInID { get; }

		public poExtensionAttribute(string application, string domain, string objectName, string extensionPoint, string addInID)
		{
			Application = application;
			Domain = domain;
			ObjectName = objectName;
			ExtensionPoint = extensionPoint;
			AddInID = addInID;
		}
	}
}
