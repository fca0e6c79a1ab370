/*
 * Pulls serial number records from SERIAL with their buy, sale and last-movement details, and
 * derives sign and direction flags from the transaction kind of the last movement. Those derived
 * values come from a left join to STORTRNDESC on SNTRKIND3. The free-text invoice, person, name
 * and comment columns are added to the base normalization list.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfItemSerialNums")]
    public class sedfItemSerialNums : Entities.sedfItemSerialNumsBase
    {
        protected override string GetStatement()
        {
            // The CASE expressions read the 3rd, 4th and 5th characters of STFLAGS (SQL SUBSTRING
            // is 1-based). A '1' in position 3 makes HENEGATIVE -1, otherwise 1, and a '1' in
            // positions 4 and 5 sets HEINMOVE and HEOUTMOVE to 1, otherwise 0. Because the join is
            // outer, a serial whose SNTRKIND3 has no STORTRNDESC row is still returned with a null
            // STFLAGS, so every CASE falls to ELSE and gives 1, 0, 0.
            return @"SELECT
                    SNFILEID AS HESERIALID
                    ,SFILEID AS HEEITEMID
                    ,SNSERIALC AS HECODE
                    ,SNINVOICE1 AS HEBUYINVOICE
                    ,SNPERSCODE1 AS HESUPPLIERCODE
                    ,SNPERSNAME1 AS HESUPPLIERNAME
                    ,SNTRKIND1  AS HEBYMOVECODE 
                    ,SNSPACE1 AS HEBUYWAREHOUSE
                    ,SNDATE1 AS HEBUYDATE
                    ,SNINVOICE2 AS HESALEINVOICE
                    ,SNPERSCODE2 AS HESELLERCODE
                    ,SNPERSNAME2 AS HESELLERNAME
                    ,SNDATE2 AS HESALEDATE
                    ,SNTRKIND2 AS HESALEMOVECODE
                    ,SNSPACE2 AS HESALEWAREHOUSE
                    ,SNINVOICE3 AS HELASTMOVEINVOICE
                    ,SNPERSCODE3 AS HELASTPERSCODE
                    ,SNPERSNAME3 AS HELASTPERSNAME
                    ,SNDATE3 AS HELASTMOVEDATE
                    ,SNTRKIND3 AS HELASTMOVEKIND
                    ,SNSPACE3 AS HELASTMOVEWAREHOUSE
                    ,SNCOMMENT AS HELINECOMMENT
                    ,SNTEXTHANDLE AS HETEXTID
                    ,DKA.STFLAGS
                    ,CASE SUBSTRING(DKA.STFLAGS,3,1)  WHEN '1' THEN -1 ELSE 1 END AS HENEGATIVE
                    ,CASE SUBSTRING(DKA.STFLAGS,4,1)  WHEN '1' THEN 1 ELSE 0 END AS HEINMOVE
                    ,CASE SUBSTRING(DKA.STFLAGS,5,1)  WHEN '1' THEN 1 ELSE 0 END AS HEOUTMOVE
                    FROM SERIAL 
                    LEFT OUTER JOIN STORTRNDESC DKA ON SERIAL.SNTRKIND3 = DKA.STRNO";
        }

        protected override void SetNormalizedColumns()
        {
            // Base columns are registered first; HECODE and the date, kind and warehouse columns
            // are not added here.
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HEBUYINVOICE");
            Properties.NormalizeColumns.Add("HESUPPLIERCODE");
            Properties.NormalizeColumns.Add("HESUPPLIERNAME");
            Properties.NormalizeColumns.Add("HESALEINVOICE");
            Properties.NormalizeColumns.Add("HESELLERCODE");
            Properties.NormalizeColumns.Add("HESELLERNAME");
            Properties.NormalizeColumns.Add("HELASTMOVEINVOICE");
            Properties.NormalizeColumns.Add("HELASTPERSCODE");
            Properties.NormalizeColumns.Add("HELASTPERSNAME");
            Properties.NormalizeColumns.Add("HELINECOMMENT");

        }
    }
}
