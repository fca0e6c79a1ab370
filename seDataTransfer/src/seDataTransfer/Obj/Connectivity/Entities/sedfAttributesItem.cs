/*
 * Defines six transfer entities that are all configured the same way. Init calls base.Init and
 * then overrides the name, the description and further options on Properties. SetColumnCaptions
 * builds a new column-to-caption dictionary and assigns it. Five entities use sedfArrayProperties,
 * and ItemEntries uses sedfMasterProperties. The two entities that set MapMode to Allow also
 * override MappingProperties: after the base mapping they copy HENAME and HECODE onto the data
 * object as Name and Code. The list, list-item and group entities are flagged IsSystem.
 */
using System.Collections.Generic;
using System.Data;

using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Its option set and mapping override match sedfInventoryAttributesBase's exactly.
    /// </summary>
    public class sedfAttributesItemBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            // base.Init runs first, so anything it assigns to these properties is overwritten by
            // the values below.
            base.Init();
            Properties.Name = "AttributesItem";
            Properties.Description = seResources.sAttributesItem;
            Properties.InitProvider("Hercules;heAttributesItem;default");
            // This trio of options is set the same way in sedfInventoryAttributesBase;
            // sedfAttributeGroupsItemBase sets only StorePylonID.
            Properties.StorePylonID = true;
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Allow;
        }

        protected override void SetColumnCaptions()
        {
            // Keys are column names as they appear in the source rows. Dictionary.Add throws on a
            // repeated key, so each column may appear only once.
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEATTRIBUTESITEMID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEACTIVE", seCaptions.sActive);
            captions.Add("HEATTRIBUTEKIND", seCaptions.sAttrKind);
            captions.Add("HEMANDATORY", seCaptions.sMandatory);

            Properties.Captions = captions;
        }

        /// <summary>
        /// The base mapping runs before the two SetValue calls, so they are applied last. The row
        /// must carry HENAME and HECODE columns, because the DataRow string indexer throws when a
        /// column is missing.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);

            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }

    /// <summary>
    /// Unlike the attribute item entity, it calls no InitProvider and sets IsSystem instead. Its
    /// captions include HEATTRIBUTESITEMID next to the list item's own columns.
    /// </summary>
    public class sedfAttributesListsItemBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "AttributesListsItem";
            Properties.Description = seResources.sAttributesListsItem;
            Properties.IsSystem = true;
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEATTRIBUTESITEMID", seCaptions.sAttrItemID);
            captions.Add("HEATTRIBUTESLISTSITEMID", seCaptions.sAttrKind);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEACTIVE", seCaptions.sActive);

            Properties.Captions = captions;
        }
    }

    /// <summary>
    /// Matches sedfAttributesItemBase option for option. It differs only in its name, its
    /// description, its provider string, and the HEKIND column in place of HEATTRIBUTEKIND and
    /// HEMANDATORY.
    /// </summary>
    public class sedfInventoryAttributesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "InventoryAttributes";
            Properties.Description = seResources.sInventoryAttributes;
            Properties.InitProvider("Hercules;heInventoryAttributes;default");
            Properties.StorePylonID = true;
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Allow;
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEINVENTORYATTRIBUTESID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEACTIVE", seCaptions.sActive);
            captions.Add("HEKIND", seCaptions.sKind);

            Properties.Captions = captions;
        }

        /// <summary>
        /// Same order as in sedfAttributesItemBase: the base mapping runs first, then Name and Code
        /// are taken from HENAME and HECODE.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);

            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }

    /// <summary>
    /// System entity with no provider call; its captions include HEINVENTORYATTRIBUTESID next to
    /// its own HEINVATTRIBUTELISTSID key.
    /// </summary>
    public class sedfInvAttributeListsBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "InvAttributeLists";
            Properties.Description = seResources.sInvAttributeLists;
            Properties.IsSystem = true;
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEINVENTORYATTRIBUTESID", seCaptions.sInvAttrId);
            captions.Add("HEINVATTRIBUTELISTSID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEACTIVE", seCaptions.sActive);

            Properties.Captions = captions;
        }
    }


    /// <summary>
    /// Sets a provider, IsSystem and StorePylonID, but leaves ResolveDifferences and MapMode at
    /// whatever base.Init assigns. Only the ID and name columns get captions.
    /// </summary>
    public class sedfAttributeGroupsItemBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "AttributeGroupsItem";
            Properties.Description = seResources.sAttributeGroupsItem;
            Properties.InitProvider("Hercules;heAttributeGroupsItem;default");
            Properties.IsSystem = true;
            Properties.StorePylonID = true;
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEATTRIBUTEGROUPSITEMID", seCaptions.sID);
            captions.Add("HENAME", seCaptions.sName);

            Properties.Captions = captions;
        }
    }

    /// <summary>
    /// The only entity in this file built on sedfMasterProperties; Init sets just the name and
    /// description and calls no InitProvider.
    /// </summary>
    public class sedfItemEntriesBase : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "ItemEntries";
            Properties.Description = seResources.sItemEntries;
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEOFFICIALDATE", seCaptions.sID);
            captions.Add("HEDCSRID", seCaptions.sDescription);
            captions.Add("HECMBRID1", seCaptions.sCompBranchID);
            captions.Add("HECBWHID1", seCaptions.sWarehouseID);
            captions.Add("HEITEMID", seCaptions.sItemID);
            captions.Add("HELOTNID", seCaptions.sLotCode);
            captions.Add("HEAQTY", seCaptions.sAQty);
            captions.Add("HEBQTY", seCaptions.sBQty);
            captions.Add("HEPRICE", seCaptions.sPrice);

            Properties.Captions = captions;
        }
    }
}
