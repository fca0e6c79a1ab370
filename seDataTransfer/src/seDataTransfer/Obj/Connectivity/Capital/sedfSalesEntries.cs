/*
 * Builds the query that reads sales document headers from the VMAST1 table and renames each source
 * column to an HE-prefixed alias, then lists which of those aliases go into the normalize-columns
 * list. GetStatement checks fifteen optional VMAST1 columns with Db.ExistsInDB while it builds the
 * SQL text, so one select works on tables that have or lack them. The result set keeps the same
 * aliases either way. SetNormalizedColumns adds to the base list and refers to columns only by the
 * alias strings the select produces.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// Represents sales entries exported from Capital.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSalesEntries")]
    public class sedfSalesEntries : Entities.sedfSalesEntriesBase
    {
        /// <summary>
        /// The SQL string is rebuilt on every call, so Db.ExistsInDB runs fifteen times per call:
        /// once for sdTrNumsId and once for each of the fourteen later optional columns. A missing
        /// column does not drop its alias. HETRNUMSID gets the number 0, and every other optional
        /// alias gets the empty string literal ''. For example, if VMAST1 has no CreditFlag column,
        /// that line becomes '' AS HEDOCCREDITFLAG.
        /// </summary>
        protected override string GetStatement()
        {
            // The filter drops rows whose sdStatus is the string '3' and keeps rows dated on or
            // before :dateTo, including rows dated exactly on it. Under SQL comparison rules, rows
            // with a NULL sdStatus or a NULL sdDate are also left out, because the comparison is
            // not true for them. The :dateTo placeholder must be bound as a named parameter when
            // the statement runs. The forty sdVATVl and forty sdVlPrVAT columns map one to one by
            // index: sdVATVl7 goes to HEDOCVATVl7, and so on. Aliases are case-preserved as
            // written, including HEPOINTSPODE.
            return @"SELECT
							sdFileId AS HEDOCUMENTID,
							sdDate AS HEOFFICIALDATE,
							cFileId AS HECUSTOMERID,
							sdDocum AS HEDOCCODE,
							sdTransKind AS HETRANSKIND,
							" + (Db.ExistsInDB("VMAST1", "sdTrNumsId") ? "VMAST1.sdTrNumsId" : "0") + @" AS HETRNUMSID,
							sdAddress AS HEDELIVADRESS,
							sdDueDate AS HEDUEDATE,
							sdSalesman AS HESALESMANID,
							sdPayMode AS HEPAYMENTCODE,
							sdDelivMode AS HEDELIVERYCODE,
							sdPrinted AS HEPRINTED,
							sdStatus AS HESTATUS,
							sdRelDoc AS HERELDOC,
							sdSubsCode AS HECUSTBRANCH,
							sdForCrncy AS HEFOREIGNCURCODE,
							sdCurrncy AS HEFOREIGNCURVAL,
							sdComment AS HEDOCCOMMENT,
							sdGrossVal AS HEDOCGROSSVAL,
							sdPerDiscnt AS HEDOCDISCPRC,
							sdDiscnt AS HEDOCDISCVAL,
							sdNetValue AS HEDOCNETVAL,
							sdExpKind1 AS HEDOCEXPKIND1,
							sdExpenses1 AS HEDOCEXPVAL1,
							sdExpKind2 AS HEDOCEXPKIND2,
							sdExpenses2 AS HEDOCEXPVAL2,
							sdVATVal AS HEDOCVATVAL,
							sdTotVal AS HEDOCTOTALVAL,
							sdCostVal AS HEDOCCOSTVAL,
							sdCommision AS HEDOCSLSMANCOMMISION,
							sdCovered AS HEDOCCOVERED,
							sdPayIds1 AS HEDOCPAYCODE1,
							sdPayIds2 AS HEDOCPAYCODE2,
							sdPayIds3 AS HEDOCPAYCODE3,
							sdPayIds4 AS HEDOCPAYCODE4,
							sdPayIds5 AS HEDOCPAYCODE5,
							sdNonVAT AS HEDOCVATSTAT,
							sdTrading AS HEDOCTRANSPORTPURPOSE,
							sdLocation AS HEDOCWAREHOUSEID,
							sdEECCrncy AS HEDOCEXRATE,
							sdCountry AS HECOUNTRYCODE,
							sdEECKind AS HEINTRASTATTRANSNATURE,
							sdEECDeliv AS HEDOCSHIPMETHOD,
							sdText AS HEDOCTEXTCOMMENT,
							sdInsDate AS HEINSERTDATE,
							sdUserId AS HEUSERID,
							sdSentToId AS HESENDTOCUSID,
							sdTime AS HEDOCDATETIME,
							sdFromFile AS HEDOCFROMFILEFLAG,
							sdFromId AS HEFROMDOCID,
							sdToFile AS HEDOCTOFILEFLAG,
							sdToId AS HEDOCTOFILEID,
							sdEECExp AS HEINTRASTATEXP,
							sdConvFrom AS HEFROMDOCTRANFORMDATE,
							sdConvTo AS HETODOCTRANSFORMDATE,
							sdEECDate AS HEINTRASTATDATE,
							sdGLUpdated AS HEGLUPDATED,
							sdEDISent AS HEDOCEDISENT,
							sdEDICode AS HEDOCEDICODE,
							sdTotEta AS HETOTEISFORAVAL,
							sdVehicle AS HEVEHICLECODE,
							sdGrossWeight AS HEDOCTOTWEIGHT,
							sdDeadWeight AS HEDOCWEIGHTTARE,
							sdReceivable AS HEDOCRECEIVABLE,
							" + (Db.ExistsInDB("VMAST1", "CreditFlag") ? "VMAST1.CreditFlag" : "''") + @" AS HEDOCCREDITFLAG,
							" + (Db.ExistsInDB("VMAST1", "DebitFlag") ? "VMAST1.DebitFlag" : "''") + @" AS HEDOCDEBITFLAG,
							" + (Db.ExistsInDB("VMAST1", "SalesFlag") ? "VMAST1.SalesFlag" : "''") + @" AS HEDOCSALESFLAG,
							" + (Db.ExistsInDB("VMAST1", "FlagsSet") ? "VMAST1.FlagsSet" : "''") + @" AS HEDOCFLAGSET,
							" + (Db.ExistsInDB("VMAST1", "sdTextHandle") ? "VMAST1.sdTextHandle" : "''") + @" AS HETEXTID,
							" + (Db.ExistsInDB("VMAST1", "vPointsMode") ? "VMAST1.vPointsMode" : "''") + @" AS HEPOINTSPODE,
							" + (Db.ExistsInDB("VMAST1", "sdChainFirst") ? "VMAST1.sdChainFirst" : "''") + @" AS HEDOCHAINFIRST,
							" + (Db.ExistsInDB("VMAST1", "sdChainCount") ? "VMAST1.sdChainCount" : "''") + @" AS HEDOCCHAINCOUNT,
							" + (Db.ExistsInDB("VMAST1", "sdTaxCard") ? "VMAST1.sdTaxCard" : "''") + @" AS HEDOCTAXCARD,
							" + (Db.ExistsInDB("VMAST1", "sdNoFpaLaws") ? "VMAST1.sdNoFpaLaws" : "''") + @" AS HENOFPALAWID,
							" + (Db.ExistsInDB("VMAST1", "sdIntraTransType") ? "VMAST1.sdIntraTransType" : "''") + @" AS HEDOCINTRASTATTRTYPE,
							" + (Db.ExistsInDB("VMAST1", "sdSentToShop") ? "VMAST1.sdSentToShop" : "''") + @" AS HEDOCSENTTOBRANCH,
							" + (Db.ExistsInDB("VMAST1", "sdFytaStatus") ? "VMAST1.sdFytaStatus" : "''") + @" AS HEFYTASTATUS,
							" + (Db.ExistsInDB("VMAST1", "sdAFM") ? "VMAST1.sdAFM" : "''") + @" AS HEDOCTRAFM,
							sdLinesPos AS HEDOCLINEPOINTER,
							sdVATVl1 AS HEDOCVATVl1,
							sdVATVl2 AS HEDOCVATVl2,
							sdVATVl3 AS HEDOCVATVl3,
							sdVATVl4 AS HEDOCVATVl4,
							sdVATVl5 AS HEDOCVATVl5,
							sdVATVl6 AS HEDOCVATVl6,
							sdVATVl7 AS HEDOCVATVl7,
							sdVATVl8 AS HEDOCVATVl8,
							sdVATVl9 AS HEDOCVATVl9,
							sdVATVl10 AS HEDOCVATVl10,
							sdVATVl11 AS HEDOCVATVl11,
							sdVATVl12 AS HEDOCVATVl12,
							sdVATVl13 AS HEDOCVATVl13,
							sdVATVl14 AS HEDOCVATVl14,
							sdVATVl15 AS HEDOCVATVl15,
							sdVATVl16 AS HEDOCVATVl16,
							sdVATVl17 AS HEDOCVATVl17,
							sdVATVl18 AS HEDOCVATVl18,
							sdVATVl19 AS HEDOCVATVl19,
							sdVATVl20 AS HEDOCVATVl20,
							sdVATVl21 AS HEDOCVATVl21,
							sdVATVl22 AS HEDOCVATVl22,
							sdVATVl23 AS HEDOCVATVl23,
							sdVATVl24 AS HEDOCVATVl24,
							sdVATVl25 AS HEDOCVATVl25,
							sdVATVl26 AS HEDOCVATVl26,
							sdVATVl27 AS HEDOCVATVl27,
							sdVATVl28 AS HEDOCVATVl28,
							sdVATVl29 AS HEDOCVATVl29,
							sdVATVl30 AS HEDOCVATVl30,
							sdVATVl31 AS HEDOCVATVl31,
							sdVATVl32 AS HEDOCVATVl32,
							sdVATVl33 AS HEDOCVATVl33,
							sdVATVl34 AS HEDOCVATVl34,
							sdVATVl35 AS HEDOCVATVl35,
							sdVATVl36 AS HEDOCVATVl36,
							sdVATVl37 AS HEDOCVATVl37,
							sdVATVl38 AS HEDOCVATVl38,
							sdVATVl39 AS HEDOCVATVl39,
							sdVATVl40 AS HEDOCVATVl40,
							sdVlPrVAT1 AS HEDOCVlPrVAT1,
							sdVlPrVAT2 AS HEDOCVlPrVAT2,
							sdVlPrVAT3 AS HEDOCVlPrVAT3,
							sdVlPrVAT4 AS HEDOCVlPrVAT4,
							sdVlPrVAT5 AS HEDOCVlPrVAT5,
							sdVlPrVAT6 AS HEDOCVlPrVAT6,
							sdVlPrVAT7 AS HEDOCVlPrVAT7,
							sdVlPrVAT8 AS HEDOCVlPrVAT8,
							sdVlPrVAT9 AS HEDOCVlPrVAT9,
							sdVlPrVAT10 AS HEDOCVlPrVAT10,
							sdVlPrVAT11 AS HEDOCVlPrVAT11,
							sdVlPrVAT12 AS HEDOCVlPrVAT12,
							sdVlPrVAT13 AS HEDOCVlPrVAT13,
							sdVlPrVAT14 AS HEDOCVlPrVAT14,
							sdVlPrVAT15 AS HEDOCVlPrVAT15,
							sdVlPrVAT16 AS HEDOCVlPrVAT16,
							sdVlPrVAT17 AS HEDOCVlPrVAT17,
							sdVlPrVAT18 AS HEDOCVlPrVAT18,
							sdVlPrVAT19 AS HEDOCVlPrVAT19,
							sdVlPrVAT20 AS HEDOCVlPrVAT20,
							sdVlPrVAT21 AS HEDOCVlPrVAT21,
							sdVlPrVAT22 AS HEDOCVlPrVAT22,
							sdVlPrVAT23 AS HEDOCVlPrVAT23,
							sdVlPrVAT24 AS HEDOCVlPrVAT24,
							sdVlPrVAT25 AS HEDOCVlPrVAT25,
							sdVlPrVAT26 AS HEDOCVlPrVAT26,
							sdVlPrVAT27 AS HEDOCVlPrVAT27,
							sdVlPrVAT28 AS HEDOCVlPrVAT28,
							sdVlPrVAT29 AS HEDOCVlPrVAT29,
							sdVlPrVAT30 AS HEDOCVlPrVAT30,
							sdVlPrVAT31 AS HEDOCVlPrVAT31,
							sdVlPrVAT32 AS HEDOCVlPrVAT32,
							sdVlPrVAT33 AS HEDOCVlPrVAT33,
							sdVlPrVAT34 AS HEDOCVlPrVAT34,
							sdVlPrVAT35 AS HEDOCVlPrVAT35,
							sdVlPrVAT36 AS HEDOCVlPrVAT36,
							sdVlPrVAT37 AS HEDOCVlPrVAT37,
							sdVlPrVAT38 AS HEDOCVlPrVAT38,
							sdVlPrVAT39 AS HEDOCVlPrVAT39,
							sdVlPrVAT40 AS HEDOCVlPrVAT40
						FROM VMAST1
						WHERE VMAST1.sdStatus <> '3' AND VMAST1.sddate <= :dateTo";
        }

        /// <summary>
        /// Extends the inherited list of normalize columns with nine aliases from this query, all
        /// of them code, address or comment fields. The entries are plain strings, so each must
        /// spell an alias from GetStatement exactly to refer to that output column.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            // The base entries are added first and the nine below are appended to them. Dropping
            // this call would replace the inherited set instead of extending it.
            base.SetNormalizedColumns();
            // This is the document code alias, which comes from sdDocum.
            Properties.NormalizeColumns.Add("HEDOCCODE");
            // This is the delivery address alias, which comes from sdAddress.
            Properties.NormalizeColumns.Add("HEDELIVADRESS");
            Properties.NormalizeColumns.Add("HEPAYMENTCODE");
            Properties.NormalizeColumns.Add("HEDELIVERYCODE");
            // This is the related-document alias, which comes from sdRelDoc.
            Properties.NormalizeColumns.Add("HERELDOC");
            Properties.NormalizeColumns.Add("HECUSTBRANCH");
            Properties.NormalizeColumns.Add("HEFOREIGNCURCODE");
            // This is the short comment from sdComment. The longer sdText comment is added
            // separately on the last line.
            Properties.NormalizeColumns.Add("HEDOCCOMMENT");
            // This is the last entry. Any new alias to normalize must also appear in the select
            // above under the same name.
            Properties.NormalizeColumns.Add("HEDOCTEXTCOMMENT");
        }
    }
}
