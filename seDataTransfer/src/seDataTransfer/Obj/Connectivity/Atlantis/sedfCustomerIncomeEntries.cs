/*
 * Reads customer income document lines from the Atlantis source database for one company and date
 * range, and describes their columns for display. Init sets the entity's name and resource
 * description after the base defaults. SetColumnCaptions maps upper-cased query aliases to
 * localized caption strings. GetStatement supplies the SQL text, which expects @CompanyId,
 * @dateFrom and @dateTo to be bound when it runs. Each result row is one document line joined back
 * to its document header, customer and branch.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.BL;
using Poseidon.BO;
using Poseidon.Client;
using Poseidon.DB;
using System.Collections.Generic;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCustOthDocEntries")]
    public class sedfCustomerIncomeEntries : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            // The base call runs first, so the name and description set below override any
            // defaults it assigns.
            base.Init();
            this.Properties.Name = "CustomerIncomeEntries";
            this.Properties.Description = seResources.sCustIncomeEntries;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // A new dictionary replaces Properties.Captions at the end, so any captions that
            // base.SetColumnCaptions added are discarded rather than extended. Keys are the query
            // aliases in upper case, e.g. heofficialdate becomes HEOFFICIALDATE. Add throws on a
            // repeated key, so each key appears once, although a caption such as sRate may be
            // shared by several keys.
            Dictionary<string, string> x = new Dictionary<string, string>();
            x.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            x.Add("HEDOCUMENTID", seCaptions.sDocID);
            x.Add("HEDOCSERIESID", seCaptions.sDocSeriesID);
            x.Add("HEDOCCODE", seCaptions.sDocCode);
            x.Add("DSRNUMBER", seCaptions.sDocNum);
            x.Add("HEBRANCHID", seCaptions.sBranchID);
            x.Add("HEBRANCHNAME", seCaptions.sBranchName);
            x.Add("APPROVED", seCaptions.sApproved);
            x.Add("ISPRINTED", seCaptions.sIsPrinted);
            x.Add("ISCANCELLED", seCaptions.sCanceled);
            x.Add("HELNCSID", seCaptions.sCostFileID);
            x.Add("HETRANSCURRID", seCaptions.sCurrencyID);
            x.Add("HESEGM01ID", seCaptions.sDocSegment01);
            x.Add("TOTAMOUNT", seCaptions.sTValue);
            x.Add("TOTLAMOUNT", seCaptions.sBValue);
            x.Add("TOTTAMOUNT", seCaptions.sEValue);
            x.Add("JUSTIFICATION", seCaptions.sDocJustification);
            x.Add("LEDIFACTRATE", seCaptions.sRate);
            x.Add("HECUSTOMERID", seCaptions.sCustomerid);
            x.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
            x.Add("CUSTOMERNAME", seCaptions.sCustomerName);
            x.Add("HETIN", seCaptions.sCustomerTin);
            x.Add("CARID", seCaptions.sTransporter);
            x.Add("TRADERRATE", seCaptions.sRate);
            x.Add("LOCALRATE", seCaptions.sRate2);
            x.Add("INTRASTATDATE", seCaptions.sIntrastatDate);
            x.Add("INTRASTATMODE", seCaptions.sIntrastatMode);
            x.Add("HENAME", seCaptions.sName);
            x.Add("KEPYOUPD", seCaptions.sKEPYO);
            x.Add("LINEVALUE", seCaptions.sLineVal);
            x.Add("HECENTLINESJUSTIFICATION", seCaptions.sLineJustification);
            x.Add("HEENTRYDATE", seCaptions.sEntryDate);
            x.Add("HEITEMCODE", seCaptions.sItemCode);
            x.Add("HEITEMNAME", seCaptions.sItemName);
            x.Add("SUBJECTTOVAT", seCaptions.sVatValue);
            Properties.Captions = x;
        }

        /// <summary>
        /// The ACCOUNT and sxaccount joins exclude each other on company.bookcategory: for 0 or 4
        /// only b can match, otherwise only c. So heItemCode takes b.code, or c.numcode then
        /// c.code, and finally falls back to comtr.codeid. str right-aligns that number in ten
        /// characters and ltrim strips the padding, so codeid 15 yields '15'.
        /// </summary>
        protected override string GetStatement()
        {
            // Returns one row per comtradelines line of fintrade documents with source 3 in the
            // given company, whose ftrdate lies in the inclusive range @dateFrom to @dateTo. Only
            // lines whose varcomtrades entry has groupvalue 0 or 2 and a non-zero debit or credit
            // update flag are kept. Inner joins to storetrade, customer and company drop documents
            // that lack any of them. Branch id and name fall back to the company's headquarters
            // branch when std.braid is null or matches no branch row.
            return @"select        
                  std.id hedocumentid
                , std.dsrid hedocseriesid
                , std.ftrdate heofficialdate
                , std.tradecode hedoccode
                , std.dsrnumber
                , coalesce(std.braid,mainbr.codeid) hebranchid
                , coalesce(branch.[name],mainbr.[name])  hebranchname
                , std.approved 
                , std.isprinted
                , std.iscancelled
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
                , cus.id hecustomerid
                , cus.code  hecustomercode
                , cus.[name]  customername
                , cus.afm as hetin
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
                inner join customer cus with (nolock) on std.cusid = cus.id
                inner join comtradelines com  with (nolock) on com.ftrid=std.id
                inner join varcomtrades comtr with (nolock) on com.vctid = comtr.codeid and com.comid=comtr.comid
                inner join company with (nolock) on company.codeid=std.comid
                left join branch with (nolock) on branch.codeid = std.braid and branch.comid = std.comid
                left join branch mainbr with (nolock) on mainbr.comid=std.comid and mainbr.headquarters = 1 
                left join ACCOUNT b on b.ID = com.accid and (company.bookcategory = 0 or company.bookcategory = 4 )
                left join sxaccount c on c.id = com.accid and ( company.bookcategory <> 0 and  company.bookcategory <> 4 )
                where (std.source = 3) and std.comid=@CompanyId and
                comtr.groupvalue in (0,2) and
                  (comtr.debitupd <> 0 or comtr.creditupd <> 0 ) and
                  (std.ftrdate >= @dateFrom and std.ftrdate <= @dateTo )";
        }
    }
}
