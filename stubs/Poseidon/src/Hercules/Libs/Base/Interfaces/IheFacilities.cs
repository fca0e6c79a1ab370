// Stands in for the Hercules ERP's licence facilities: the host does no licence handling, so its
// limits are those of the database (none).
namespace Hercules.Libs.Base.Interfaces
{
	public interface IheFacilities
	{
		int GetMaxBranches();
		int GetMaxWarehouses();
	}

	public class heFacilities : IheFacilities
	{
		public int GetMaxBranches() => int.MaxValue;
		public int GetMaxWarehouses() => int.MaxValue;
	}
}
