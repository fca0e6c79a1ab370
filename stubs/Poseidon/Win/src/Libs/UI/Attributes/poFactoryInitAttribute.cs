// Stands in for the host's UI framework (Poseidon.Libs.UI.Attributes): marks the public properties the
// forms factory fills from poFormArgs.InArgs (by property name) before the form's Init.
using System;

namespace Poseidon.Libs.UI.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class poFactoryInitAttribute : Attribute { }
}
