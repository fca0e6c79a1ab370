/*
 * Defines the SupplierExpenseEntries export item: GetStatement returns a SQL query that flattens
 * approved, uncancelled supplier documents of one company and date range into one row per
 * commercial trade line, with header, supplier, branch and booking-account data repeated on each
 * line. SetColumnCaptions maps upper-cased result aliases to display captions and replaces the
 * whole caption dictionary. The query expects @CompanyId, @dateFrom and @dateTo to be bound.
 */
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using System.Collections.Generic;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSuppOthDocEntries")]
    public class sedfSupplierExpenseEntries : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            // Set after base.Init(), so these values are the ones left in place by this method.
            Properties.Name = "SupplierExpenseEntries";
            Properties.Description = seResources.sSuppExpenseEntries;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // A fresh dictionary is built and assigned to Properties.Captions at the end, so any
            // captions that base.SetColumnCaptions() placed on that property are replaced rather
            // than extended.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            captions.Add("HEDOCUMENTID", seCaptions.sDocID);
            captions.Add("HEDOCSERIESID", seCaptions.sDocSeriesID);
            captions.Add("HEDOCCODE", seCaptions.sDocCode);
            // DSRNUMBER keeps the raw column name because the select list gives std.dsrnumber no
            // alias.
            captions.Add("DSRNUMBER", seCaptions.sDocNum);
            captions.Add("HEBRANCHID", seCaptions.sBranchID);
            captions.Add("HEBRANCHNAME", seCaptions.sBranchName);
            captions.Add("APPROVED", seCaptions.sApproved);
            captions.Add("HELNCSID", seCaptions.sCostFileID);
            captions.Add("HETRANSCURRID", seCaptions.sCurrencyID);
            captions.Add("HESEGM01ID", seCaptions.sSegment1);
            captions.Add("JUSTIFICATION", seCaptions.sDocJustification);
            captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
            captions.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
            captions.Add("HESUPPLIERNAME", seCaptions.sSuppliername);
            captions.Add("HETIN", seCaptions.sTIN);
            captions.Add("CARID", seCaptions.sTransporter);
            captions.Add("TRADERRATE", seCaptions.sRate);
            captions.Add("LOCALRATE", seCaptions.sRate2);
            captions.Add("INTRASTATDATE", seCaptions.sIntrastatDate);
            captions.Add("INTRASTATMODE", seCaptions.sIntrastatMode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("KEPYOUPD", seCaptions.sKEPYO);
            captions.Add("LINEVALUE", seCaptions.sLineVal);
            captions.Add("HECENTLINESJUSTIFICATION", seCaptions.sLineJustification);
            captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            captions.Add("TOTAMOUNT", seCaptions.sTValue);
            captions.Add("TOTLAMOUNT", seCaptions.sBValue);
            captions.Add("TOTTAMOUNT", seCaptions.sEValue);
            captions.Add("LEDIFACTRATE", seCaptions.sRate);

            Properties.Captions = captions;
        }

        protected override string GetStatement()
        {
            // When std.braid is null, hebranchid and hebranchname fall back to the company branch
            // with headquarters = 1. The account comes from ACCOUNT when company.bookcategory is 0
            // or 4 and from sxaccount otherwise; the two conditions exclude each other, so at most
            // one of b and c matches. heItemCode tries b.code, c.numcode, c.code, then the numeric
            // comtr.codeid as text, where STR pads to ten characters and LTRIM strips the padding,
            // so 42 becomes '42'.
            return @"select        
                  std.id hedocumentid
                , std.dsrid hedocseriesid
                , std.ftrdate heofficialdate
                , std.tradecode hedoccode
                , std.dsrnumber
                , coalesce(std.braid,mainbr.codeid) hebranchid
                , coalesce(branch.[name],mainbr.[name])  hebranchname
                , std.approved 
                , std.cfoid helncsid
                , std.cstid
                , std.curid hetranscurrid
                , std.busid  hesegm01ID
                , std.totamount
                , std.totlamount
                , std.tottamount
                , std.lamount
                , std.justification
                , stot.ledifactrate
                , sup.id hesupplierid
                , sup.code  hesuppliercode
                , sup.[name] hesuppliername
                , sup.afm as hetin
                , std.carid
                , std.traderrate
                , std.localrate
                , std.fttid
                , stot.intrastatdate
                , stot.inttriangle
                , stot.intrastatmode
                , coalesce(b.code,c.numcode,c.code,ltrim(str(comtr.codeid))) heItemCode
                , coalesce(b.descr,c.descr,comtr.descr) heItemName
                , comtr.KEPYOUPD
                , comtr.subjecttovat
                , com.linevalue
                , com.vtcid  
                , com.justification hecentlinesJustification
                , std.approvaldate heentrydate
                from fintrade as std 
                inner join storetrade stot on stot.ftrid=std.id
                inner join supplier sup with (nolock) on std.supid = sup.id
                inner join comtradelines com  with (nolock) on com.ftrid=std.id
                inner join varcomtrades comtr with (nolock) on com.vctid = comtr.codeid and com.comid=comtr.comid
                inner join company with (nolock) on company.codeid=std.comid
                left join branch with (nolock) on branch.codeid = std.braid and branch.comid = std.comid
                left join branch mainbr with (nolock) on mainbr.comid=std.comid and mainbr.headquarters = 1 
                left join ACCOUNT b on b.ID = com.accid and (company.bookcategory = 0 or company.bookcategory = 4 )
                left join sxaccount c on c.id = com.accid and ( company.bookcategory <> 0 and  company.bookcategory <> 4 )
                 where 
                 (std.source = 4) and 
                 std.comid=@CompanyId and
                 comtr.groupvalue in (0,2) and 
                 std.approved = 1 and 
                 std.iscancelled = 0 and 
                 std.ftridcancelling is null and 
                 (comtr.debitupd <> 0 or comtr.creditupd <> 0 ) and 
                 (std.ftrdate >= @dateFrom and std.ftrdate <= @dateTo )";
        }
    }
}
