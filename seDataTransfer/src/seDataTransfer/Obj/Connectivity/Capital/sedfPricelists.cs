/*
 * Copies every row of SCPPRIC, with no filter, into price list fields covering item and partner
 * links, price, discounts, minimum quantity, lead time and start date. Only the comment column is
 * added to the base normalization list.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfPricelists")]
    public class sedfPricelists : Entities.sedfPricelistsBase
    {
        protected override string GetStatement()
        {
            // Three identifiers are carried separately: scpcpFileId as HESUPPLIERCUSTID, and
            // cFileId and pFileId as HECUSTOMERID and HESUPPLIERID. The two discount percentages
            // and the discount value also stay as separate columns.
            return @"select
                      scpFileId AS HEKEFID
                    ,scpsFileId AS HEITEMID
                    ,scpcpFileId AS HESUPPLIERCUSTID
                    ,scpMode AS HEMODE
                    ,scpPrice AS HEPRICE
                    ,scpFC AS HEFOREIGNCURID
                    ,scpMinQuant AS HEMINQUANT
                    ,scpLeadTime AS HESCPLEADTIME
                    ,scpItemCode AS HERELITEMCODE
                    ,scpMinDate  AS HESTARTDATE
                    ,scpRtlPrice AS HERTLPRICE
                    ,scpDiscount AS HEDISCPERC
                    ,scpDiscVal  AS HEDISCVAL
                    ,scpExclusive AS HEISEXCLUSIVE
                    ,scpDiscount2 AS HEDISCPERC2
                    ,scpComment AS HECOMMENT
                    ,cFileId AS HECUSTOMERID
                    ,pFileId AS HESUPPLIERID
                    FROM SCPPRIC";
        }
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HECOMMENT");
        }
    }
}
