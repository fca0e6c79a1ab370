// Stands in for the Hercules ERP's typed item-attribute data objects (objects "AttributeGroupsItem",
// "AttributesItem" and their lists).
using Poseidon.Libs.Base.DataObjects;

namespace Hercules.Obj.INF.DataObjects.Attributes
{
	public class heAttributeGroupsItemCollection : poDataObjectsCollection<heAttributeGroupsItemDataObject>
	{
	}

	public class heAttributeGroupsItemDataObject : poDataObject
	{
		public string Name { get => GetValue<string>("Name"); set => SetValue("Name", value); }
		public heAttrGrpAttributesItemCollection AttrGrpAttributesItem => GetChildren<heAttrGrpAttributesItemCollection>("heAttrGrpAttributesItem", "AtgrID");
	}

	public class heAttrGrpAttributesItemCollection : poDataObjectsCollection<heAttrGrpAttributesItemDataObject>
	{
	}

	public class heAttrGrpAttributesItemDataObject : poDataObject
	{
		public string AtriID { get => GetValue<string>("AtriID"); set => SetValue("AtriID", value); }
	}

	public class heAttributesItemCollection : poDataObjectsCollection<heAttributesItemDataObject>
	{
	}

	public class heAttributesItemDataObject : poDataObject
	{
		public heAttributesListsItemCollection AttributesListsItem => GetChildren<heAttributesListsItemCollection>("heAttributesListsItem", "AtriID");
	}

	public class heAttributesListsItemCollection : poDataObjectsCollection<heAttributesListsItemDataObject>
	{
	}

	public class heAttributesListsItemDataObject : poDataObject
	{
	}
}
