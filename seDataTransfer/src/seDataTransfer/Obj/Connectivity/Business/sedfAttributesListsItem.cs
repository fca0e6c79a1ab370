/*
 * Reads characteristic values from AIC_ChVl as attribute list items, keyed by group and value id
 * and ordered by group, Ord and id. The name falls back from Dscr to Dscr_Uk to Cd to the id as
 * text, so a value without a description still gets a name.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;

using Hercules.Libs.Base.DataObjects;


using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfAttributesListsItem))]
    public class sedfAttributesListsItem : sedfAttributesListsItemBase
    {
        protected override string GetStatement()
        {
            return @"Select 
						IDChGp HEATTRIBUTESITEMID,
						IDChVl HEATTRIBUTESLISTSITEMID,
						Cd HECODE, 
						isnull(Dscr, isnull(Dscr_Uk, isnull(Cd, convert(varchar, IDChVl)))) HENAME,
						1 HEACTIVE
						from AIC_ChVl 
						order by IDChGp, Ord, IDChVl";
        }
    }
}
