// Stands in for Poseidon's poFormArgs: what a form is opened with and what it hands back.
using System.Collections.Generic;

namespace Poseidon.Libs.Base.Interfaces
{
	public partial class poFormArgs
	{
		public Dictionary<string, object> InArgs { get; } = new Dictionary<string, object>();
		public Dictionary<string, object> OutArgs { get; } = new Dictionary<string, object>();
		public object EditValue { get; set; }
		public poFormOpenMode OpenMode { get; set; }
	}
}
