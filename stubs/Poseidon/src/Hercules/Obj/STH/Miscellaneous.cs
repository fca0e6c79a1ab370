// Stands in for the Hercules ERP's typed inventory-attribute data objects (object
// "InventoryAttributes" and its list values).
using Poseidon.Libs.Base.DataObjects;

namespace Hercules.Obj.STH.DataObjects.Miscellaneous
{
	public class heInventoryAttributesCollection : poDataObjectsCollection<heInventoryAttributesDataObject>
	{
	}

	public class heInventoryAttributesDataObject : poDataObject
	{
		public heInvAttributeListsCollection InvAttributeLists => GetChildren<heInvAttributeListsCollection>("heInvAttributeLists", "InvaID");
	}

	public class heInvAttributeListsCollection : poDataObjectsCollection<heInvAttributeListsDataObject>
	{
	}

	public class heInvAttributeListsDataObject : poDataObject
	{
	}
}
