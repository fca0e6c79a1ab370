// Stands in for Poseidon's custom report definition, stored serialised in POCUSTOMREPORTS.PODATA.
using System.Collections.Generic;

namespace Poseidon.Libs.Base
{
	public class poCustomReportDefinition
	{
		public List<poCustomReportTable> Tables { get; set; } = new List<poCustomReportTable>();
	}

	public class poCustomReportTable
	{
		public string SQL { get; set; }
	}
}
