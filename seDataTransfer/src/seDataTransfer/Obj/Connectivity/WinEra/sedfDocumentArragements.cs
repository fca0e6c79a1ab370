/*
 * Defines a WinEra migration item, registered for "Hercules", for payment arrangements that
 * PL_DocArragements stores as four numbered column groups per row. Its query flattens those groups
 * into one output row per used group. Init names and describes the item, GetStatement supplies the
 * query, and SetColumnCaptions labels the shared aliases that every branch of the query produces.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, nameof(sedfDocumentArragements))]
    public class sedfDocumentArragements : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();

            // Name is a fixed string, while Description comes from the localized resources.
            Properties.Name = "DocumentArragements";
            Properties.Description = seResources.sDocArragementsEntries;
        }

        protected override string GetStatement()
        {
            // Each of the four SELECT branches reads slot n (the columns ending in n) and renames
            // it to the same aliases, so UNION ALL can stack the results. A slot is kept only when
            // its fund type is set and its value, with null counted as 0, is nonzero. For example,
            // a row with a slot 1 value of 50 and a slot 2 value of 0 yields one output row, from
            // branch 1. The left join takes view rows whose itran_id equals HEMIGRKEY and whose aa
            // equals the slot number. HEPAYMENTCODE is null when none match, and several matches
            // repeat the slot.
            return $@"SELECT 
 HEMIGRKEY
,hePaymentDate1 AS HEPAYMENTDATE
,heFundType1 AS HEFUNDTYPE
,heTValue1 AS HEVALUE
,heBnknID1 AS HEBANKNOTEID
,heBnkntype1 AS HEBANKNOTETYPE
,heCrcrID1 AS HECREDICARDID
,HECOBAID1 AS HECMPBANCACCID
,p1.payment_code as HEPAYMENTCODE
FROM PL_DocArragements
left join PL_v_pay_trans p1 on  PL_DocArragements.hemigrkey = p1.itran_id and P1.aa = 1 
where 
( heFundType1 is not null and coalesce(heTValue1,0) <> 0 ) 
union all
SELECT 
 HEMIGRKEY
 ,hePaymentDate2 AS HEPAYMENTDATE
,heFundType2 AS HEFUNDTYPE
,heTValue2 AS HEVALUE
,heBnknID2 AS HEBANKNOTEID
,heBnkntype2 AS HEBANKNOTETYPE
,heCrcrID2 AS HECREDICARDID
,HECOBAID2 AS HECMPBANCACCID
,p1.payment_code as HEPAYMENTCODE
FROM PL_DocArragements
left join PL_v_pay_trans p1 on  PL_DocArragements.hemigrkey = p1.itran_id and P1.aa = 2
WHERE
( heFundType2 is not null and coalesce(heTValue2,0) <> 0 ) 
UNION ALL
SELECT 
 HEMIGRKEY
,hePaymentDate3 AS HEPAYMENTDATE
,heFundType3 AS HEFUNDTYPE
,heTValue3 AS HEVALUE
,heBnknID3 AS HEBANKNOTEID
,heBnkntype3 AS HEBANKNOTETYPE
,heCrcrID3 AS HECREDICARDID
,HECOBAID3 AS HECMPBANCACCID
,p1.payment_code as HEPAYMENTCODE
FROM PL_DocArragements
left join PL_v_pay_trans p1 on  PL_DocArragements.hemigrkey = p1.itran_id and P1.aa = 3
WHERE 
( heFundType3 is not null and coalesce(heTValue3,0) <> 0 ) 
UNION ALL
SELECT 
 HEMIGRKEY
,hePaymentDate4 AS HEPAYMENTDATE
,heFundType4 AS HEFUNDTYPE
,heTValue4 AS HEVALUE
,heBnknID4 AS HEBANKNOTEID
,heBnkntype4 AS HEBANKNOTETYPE
,heCrcrID4 AS HECREDICARDID
,HECOBAID4 AS HECMPBANCACCID
,p1.payment_code as HEPAYMENTCODE
FROM PL_DocArragements
left join PL_v_pay_trans p1 on  PL_DocArragements.hemigrkey = p1.itran_id and P1.aa = 4
WHERE
( heFundType4 is not null and coalesce(heTValue4,0) <> 0 ) ";
        }

        /// <summary>
        /// Set all the base columns and the rest manualy
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Captions are keyed by the aliases from GetStatement, not by the numbered source
            // columns. There is one caption for each of the nine output columns.
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEPAYMENTDATE", seCaptions.sPaymentDate);
            Properties.Captions.Add("HEFUNDTYPE", seCaptions.sFundType);
            Properties.Captions.Add("HEVALUE", seCaptions.sValue);
            Properties.Captions.Add("HEBANKNOTEID", seCaptions.sBankid);
            Properties.Captions.Add("HEBANKNOTETYPE", seCaptions.sBankType);
            Properties.Captions.Add("HECREDICARDID", seCaptions.sCrCrID);
            Properties.Captions.Add("HECMPBANCACCID", seCaptions.sCoBaID);
            Properties.Captions.Add("HEPAYMENTCODE", seCaptions.sPaymentCode);
        }
    }
}
