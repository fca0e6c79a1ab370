/*
 * Reads alternate item codes from two sources, the explicit substitute codes and a second code
 * kept on each material, and turns on AutoSize after the base initialisation.
 */
namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Atlantis, "sedfItemAlterCodes")]
    public class sedfItemAlterCodes:Entities.sedfItemAlterCodesBase
    {
        public override void Init()
        {
            base.Init();
            Properties.AutoSize = true;
        }
        protected override string GetStatement()
        {
            // The first part takes every substitute row of the company's materials, with the main
            // size list when one matches. The second part adds subcode2 with quantity 1 only when
            // it differs from code, and from factorycode and subcode1 where those are set, and is
            // not already a substitute code. A null subcode2 fails the <> tests and is dropped.
            // Union all keeps duplicates between the parts.
            return @"select 
                 subs.iteid heitemid
                ,subs.substitutecode heitemaltercode
                ,subs.substitutedescr heitemaltername
                ,subs.substqty heAQuantity
                ,subs.substiteid hesubstituteid
                ,subs.colorcode hecolorcode
                ,subs.sizepos hesizepos
                ,subs.isean13 heisean13
                ,szl.codeid hesizesid
                  from substitute subs 
                  inner join material mat on (subs.iteid = mat.id )
                  left join sizelist szl on (mat.mainszlid = szl.codeid and mat.comid = szl.comid )  
                where mat.comid = @COMPANYID
                union all
                select distinct 
                 mtr.id heitemid
                ,mtr.subcode2 heitemaltercode
                ,mtr.subcode2 heitemaltername
                ,1 heAQuantity
                ,null hesubstituteid
                ,null hecolorcode
                ,null hesizepos
                ,null heisean13
                ,null hesizesid
                from material mtr
                where 
                comid = @CompanyId and
                (factorycode is null or subcode2 <> factorycode) and
                (subcode1 is null or subcode2 <> subcode1) and 
                subcode2 <> code and
                not exists(select substitutecode from substitute where substitutecode = mtr.subcode2 )";
        }
    }
}
