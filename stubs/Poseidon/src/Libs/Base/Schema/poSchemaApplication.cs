// Stands in for Poseidon's installed application schema (IpoAppContext.SchemaApplication): the
// domains of the running application, the Poseidon framework and the Hercules ERP.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Poseidon.Libs.Base.Schema
{
	public class poSchemaApplication
	{
		public List<string> Domains { get; } = new List<string> { "Poseidon", "Hercules" };

		public bool ExistInDomains(string domain)
		{
			return Domains.Contains(domain, StringComparer.OrdinalIgnoreCase);
		}
	}
}
