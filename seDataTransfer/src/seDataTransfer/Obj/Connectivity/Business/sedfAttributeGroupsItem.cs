/*
 * Supplies the Business attribute group as one fixed row with id 1 and a constant name, and
 * resolves differences automatically instead of waiting for a user mapping.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfAttributeGroupsItem))]
    public class sedfAttributeGroupsItem : sedfAttributeGroupsItemBase
    {
        public override void Init()
        {
            base.Init();
            // A system row the user cannot map: its group is created when missing.
            Properties.ResolveDifferences = sedfResolveDifferences.Automatically;
        }

        protected override string GetStatement()
        {
            // Without a FROM clause the query returns exactly one row, whatever the source
            // database holds.
            return @"Select 
						1 HEATTRIBUTEGROUPSITEMID,
						'Ομάδα Στατικών Χαρακτηριστικών Business' HENAME";
        }
    }
}
