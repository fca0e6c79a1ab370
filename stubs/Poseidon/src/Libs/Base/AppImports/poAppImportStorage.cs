// Stands in for Poseidon's app-import definition, stored serialised (poSys.Serialize) in
// POAPPIMPORTS.PODATA: a database import holds its connection and the statement it runs there.
namespace Poseidon.Libs.Base.AppImports
{
	public class poAppImportStorage
	{
		public poAppImportStKind Kind { get; set; }
		public poAppImportSetup Setup { get; set; } = new poAppImportSetup();
		/// <summary>The SQL the import runs on its connection.</summary>
		public string Statement { get; set; }
	}

	public class poAppImportSetup
	{
		public string ConnectionString { get; set; }
		public poDbType DatabaseType { get; set; }
	}

	public enum poAppImportStKind
	{
		ΕίσαγωγήΑπόΗΒάσηΔεδομένων
	}
}
