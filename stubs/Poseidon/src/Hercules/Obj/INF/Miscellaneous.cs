// Stands in for the Hercules ERP's auto-code settings (object "AutoCodeArrays" over
// heAutoCodeArrays: which arrays get automatic codes).
using Poseidon.Libs.Base.DataObjects;

namespace Hercules.Obj.INF.DataObjects.Miscellaneous
{
	public class heAutoCodeArraysCollection : poDataObjectsCollection<heAutoCodeArraysDataObject>
	{
	}

	public class heAutoCodeArraysDataObject : poDataObject
	{
		public string TableName { get => GetValue<string>("TableName"); set => SetValue("TableName", value); }
		public short AutoCode { get => GetValue<short>("AutoCode"); set => SetValue("AutoCode", value); }
	}
}
