/*
 * Reads size lists from SSIZES, where each row holds a description and twenty size code slots,
 * renamed to HESIZELISTDESCR and HESIZECODE1 through HESIZECODE20. Every one of those text columns
 * is then added to the normalization list after the base class's own entries, so the description
 * and all twenty codes are handled alike. The slot number in each alias matches its source column,
 * which keeps position n in the source aligned with position n in the output.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfItemSizes")]
    public class sedfItemSizes : Entities.sedfItemSizesBase
    {
        protected override string GetStatement()
        {
            // The twenty code columns are listed one by one. Adding or dropping a slot means
            // changing this SELECT and the matching entry in SetNormalizedColumns together, since
            // that list refers to these alias names.
            return @"SELECT
                 sszFileId AS HESIZEPOINTER
                , sszDescr AS HESIZELISTDESCR
                , sszCode1  AS HESIZECODE1
                , sszCode2  AS HESIZECODE2
                , sszCode3  AS HESIZECODE3
                , sszCode4  AS HESIZECODE4
                , sszCode5  AS HESIZECODE5
                , sszCode6  AS HESIZECODE6
                , sszCode7  AS HESIZECODE7
                , sszCode8  AS HESIZECODE8
                , sszCode9  AS HESIZECODE9
                , sszCode10 AS HESIZECODE10
                , sszCode11 AS HESIZECODE11
                , sszCode12 AS HESIZECODE12
                , sszCode13 AS HESIZECODE13
                , sszCode14 AS HESIZECODE14
                , sszCode15 AS HESIZECODE15
                , sszCode16 AS HESIZECODE16
                , sszCode17 AS HESIZECODE17
                , sszCode18 AS HESIZECODE18
                , sszCode19 AS HESIZECODE19
                , sszCode20 AS HESIZECODE20
                FROM SSIZES";
        }
        protected override void SetNormalizedColumns()
        {
            // Calling the base first keeps any columns it registers; the twenty-one names below
            // are then appended.
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HESIZELISTDESCR");
            Properties.NormalizeColumns.Add("HESIZECODE1");
            Properties.NormalizeColumns.Add("HESIZECODE2");
            Properties.NormalizeColumns.Add("HESIZECODE3");
            Properties.NormalizeColumns.Add("HESIZECODE4");
            Properties.NormalizeColumns.Add("HESIZECODE5");
            Properties.NormalizeColumns.Add("HESIZECODE6");
            Properties.NormalizeColumns.Add("HESIZECODE7");
            Properties.NormalizeColumns.Add("HESIZECODE8");
            Properties.NormalizeColumns.Add("HESIZECODE9");
            Properties.NormalizeColumns.Add("HESIZECODE10");
            Properties.NormalizeColumns.Add("HESIZECODE11");
            Properties.NormalizeColumns.Add("HESIZECODE12");
            Properties.NormalizeColumns.Add("HESIZECODE13");
            Properties.NormalizeColumns.Add("HESIZECODE14");
            Properties.NormalizeColumns.Add("HESIZECODE15");
            Properties.NormalizeColumns.Add("HESIZECODE16");
            Properties.NormalizeColumns.Add("HESIZECODE17");
            Properties.NormalizeColumns.Add("HESIZECODE18");
            Properties.NormalizeColumns.Add("HESIZECODE19");
            Properties.NormalizeColumns.Add("HESIZECODE20");
        }
    }
}
