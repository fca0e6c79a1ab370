/*
 * Reads purchase document headers from BMAST1 for migration, one row per document dated on or
 * before :dateTo whose pdStatus is not '3'. Each source column is renamed to an HE-prefixed alias.
 * Columns that a given BMAST1 schema may lack are probed while the statement is built and replaced
 * by constants when absent, so the result always has the same column names and count.
 * SetNormalizedColumns then adds the document code, address, payment, related document, branch,
 * currency and comment columns to the base normalization list.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	/// <summary>
	/// Registered through sedfMigrationItem for sedfSystemType.Capital; Init is inherited unchanged
	/// from sedfPurchasesEntriesBase.
	/// </summary>
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfPurchasesEntries")]
	public class sedfPurchasesEntries : Entities.sedfPurchasesEntriesBase
	{
		/// <summary>
		/// Builds the SQL text anew on every call, because fifteen optional BMAST1 columns are
		/// checked through Db.ExistsInDB while the string is concatenated, so the statement follows
		/// whichever schema Db points at.
		/// </summary>
		protected override string GetStatement()
		{
			// For each optional column, when Db.ExistsInDB reports it on BMAST1, the qualified
			// column is selected; otherwise a literal takes its place under the same alias. That
			// literal is 0 for HETRNUMSID and an empty string for the rest, so HEDOCCREDITFLAG
			// becomes '' when CreditFlag is missing. All other columns, including the forty
			// pdVATVl and forty pdVlPrVAT values, are selected unconditionally and must exist. The
			// :dateTo parameter has to be bound when the statement runs.
			return @"SELECT
							pdFileId AS HEDOCUMENTID,
							pdDate AS HEOFFICIALDATE,
							pFileId AS HESUPPLIERID,
							pdDocum AS HEDOCCODE,
							pdTransKind AS HETRANSKIND,
							" + (Db.ExistsInDB("BMAST1", "pdTrNumsId") ? "BMAST1.pdTrNumsId" : "0") + @" AS HETRNUMSID,
							pdAddress AS HEDELIVADRESS,
							pdDueDate AS HEDUEDATE,
							pdSalesman AS HESALESMANID,
							pdPayMode AS HEPAYMENTCODE,
							pdDelivMode AS HEDELIVERYCODE,
							pdPrinted AS HEPRINTED,
							pdStatus AS HESTATUS,
							pdRelDoc AS HERELDOC,
							pdSubsCode AS HESUPBRANCH,
							pdForCrncy AS HEFOREIGNCURCODE,
							pdCurrncy AS HEFOREIGNCURVAL,
							pdComment AS HEDOCCOMMENT,
							pdGrossVal AS HEDOCGROSSVAL,
							pdPerDiscnt AS HEDOCDISCPRC,
							pdDiscnt HEDOCDISCVAL,
							pdNetValue AS HEDOCNETVAL,
							pdExpKind1 AS HEDOCEXPKIND1,
							pdExpenses1 AS HEDOCEXPVAL1,
							pdExpKind2 AS HEDOCEXPKIND2,
							pdExpenses2 AS HEDOCEXPVAL2,
							pdVATVal AS HEDOCVATVAL,
							pdTotVal AS HEDOCTOTALVAL,
							pdCostVal AS HEDOCCOSTVAL,
							pdCommision AS HEDOCSLSMANCOMMISION,
							pdCovered AS HEDOCCOVERED,
							pdPayIds1 AS HEDOCPAYCODE1,
							pdPayIds2 AS HEDOCPAYCODE2,
							pdPayIds3 AS HEDOCPAYCODE3,
							pdPayIds4 AS HEDOCPAYCODE4,
							pdPayIds5 AS HEDOCPAYCODE5,
							pdNonVAT AS HEDOCVATSTAT,
							pdTrading AS HEDOCTRANSPORTPURPOSE,
							pdLocation AS HEDOCWAREHOUSEID,
							pdEECCrncy AS HEDOCEXRATE,
							pdCountry AS HECOUNTRYCODE,
							pdEECKind AS HEINTRASTATTRANSNATURE,
							pdEECDeliv AS HEDOCSHIPMETHOD,
							pdText AS HEDOCTEXTCOMMENT,
							pdInsDate AS HEINSERTDATE,
							pdUserId AS HEUSERID,
							pdSentToId AS HESENDTOCUSID,
							pdTime AS HEDOCDATETIME,
							pdFromFile AS HEDOCFROMFILEFLAG,
							pdFromId AS HEFROMDOCID,
							pdToFile AS HEDOCTOFILEFLAG,
							pdToId AS HEDOCTOFILEID,
							pdEECExp AS HEINTRASTATEXP,
							pdConvFrom AS HEFROMDOCTRANFORMDATE,
							pdConvTo AS HETODOCTRANSFORMDATE,
							pdEECDate AS HEINTRASTATDATE,
							pdGLUpdated AS HEGLUPDATED,
							pdEDISent AS HEDOCEDISENT,
							pdEDICode AS HEDOCEDICODE,
							pdTotEta AS HETOTEISFORAVAL,
							pdVehicle AS HEVEHICLECODE,
							pdGrossWeight AS HEDOCTOTWEIGHT,
							pdDeadWeight AS HEDOCWEIGHTTARE,
							pdReceivable AS HEDOCRECEIVABLE,
							" + (Db.ExistsInDB("BMAST1", "CreditFlag") ? "BMAST1.CreditFlag" : "''") + @" AS HEDOCCREDITFLAG,
							" + (Db.ExistsInDB("BMAST1", "DebitFlag") ? "BMAST1.DebitFlag" : "''") + @" AS HEDOCDEBITFLAG,
							" + (Db.ExistsInDB("BMAST1", "SalesFlag") ? "BMAST1.SalesFlag" : "''") + @" AS HEDOCBUYFLAG,
							" + (Db.ExistsInDB("BMAST1", "FlagsSet") ? "BMAST1.FlagsSet" : "''") + @" AS HEDOCFLAGSET,
							" + (Db.ExistsInDB("BMAST1", "pdTextHandle") ? "BMAST1.pdTextHandle" : "''") + @" AS HETEXTID,
							" + (Db.ExistsInDB("BMAST1", "pdPointsMode") ? "BMAST1.pdPointsMode" : "''") + @" AS HEPOINTSPODE,
							" + (Db.ExistsInDB("BMAST1", "pdChainFirst") ? "BMAST1.pdChainFirst" : "''") + @" AS HEDOCHAINFIRST,
							" + (Db.ExistsInDB("BMAST1", "pdChainCount") ? "BMAST1.pdChainCount" : "''") + @" AS HEDOCCHAINCOUNT,
							" + (Db.ExistsInDB("BMAST1", "pdTaxCard") ? "BMAST1.pdTaxCard" : "''") + @" AS HEDOCTAXCARD,
							" + (Db.ExistsInDB("BMAST1", "pdNoFpaLaws") ? "BMAST1.pdNoFpaLaws" : "''") + @" AS HENOFPALAWID,
							" + (Db.ExistsInDB("BMAST1", "pdIntraTransType") ? "BMAST1.pdIntraTransType" : "''") + @" AS HEDOCINTRASTATTRTYPE,
							" + (Db.ExistsInDB("BMAST1", "pdSentToShop") ? "BMAST1.pdSentToShop" : "''") + @" AS HEDOCSENTTOBRANCH,
							" + (Db.ExistsInDB("BMAST1", "pdFytaStatus") ? "BMAST1.pdFytaStatus" : "''") + @" AS HEFYTASTATUS,
							" + (Db.ExistsInDB("BMAST1", "pdAFM") ? "BMAST1.pdAFM" : "''") + @" AS HEDOCTRAFM,
							pdDetailFile AS HEDETAILFILE,
							pdVATVl1 AS HEDOCVATVl1,
							pdVATVl2 AS HEDOCVATVl2,
							pdVATVl3 AS HEDOCVATVl3,
							pdVATVl4 AS HEDOCVATVl4,
							pdVATVl5 AS HEDOCVATVl5,
							pdVATVl6 AS HEDOCVATVl6,
							pdVATVl7 AS HEDOCVATVl7,
							pdVATVl8 AS HEDOCVATVl8,
							pdVATVl9 AS HEDOCVATVl9,
							pdVATVl10 AS HEDOCVATVl10,
							pdVATVl11 AS HEDOCVATVl11,
							pdVATVl12 AS HEDOCVATVl12,
							pdVATVl13 AS HEDOCVATVl13,
							pdVATVl14 AS HEDOCVATVl14,
							pdVATVl15 AS HEDOCVATVl15,
							pdVATVl16 AS HEDOCVATVl16,
							pdVATVl17 AS HEDOCVATVl17,
							pdVATVl18 AS HEDOCVATVl18,
							pdVATVl19 AS HEDOCVATVl19,
							pdVATVl20 AS HEDOCVATVl20,
							pdVATVl21 AS HEDOCVATVl21,
							pdVATVl22 AS HEDOCVATVl22,
							pdVATVl23 AS HEDOCVATVl23,
							pdVATVl24 AS HEDOCVATVl24,
							pdVATVl25 AS HEDOCVATVl25,
							pdVATVl26 AS HEDOCVATVl26,
							pdVATVl27 AS HEDOCVATVl27,
							pdVATVl28 AS HEDOCVATVl28,
							pdVATVl29 AS HEDOCVATVl29,
							pdVATVl30 AS HEDOCVATVl30,
							pdVATVl31 AS HEDOCVATVl31,
							pdVATVl32 AS HEDOCVATVl32,
							pdVATVl33 AS HEDOCVATVl33,
							pdVATVl34 AS HEDOCVATVl34,
							pdVATVl35 AS HEDOCVATVl35,
							pdVATVl36 AS HEDOCVATVl36,
							pdVATVl37 AS HEDOCVATVl37,
							pdVATVl38 AS HEDOCVATVl38,
							pdVATVl39 AS HEDOCVATVl39,
							pdVATVl40 AS HEDOCVATVl40,
							pdVlPrVAT1 AS HEDOCVlPrVAT1,
							pdVlPrVAT2 AS HEDOCVlPrVAT2,
							pdVlPrVAT3 AS HEDOCVlPrVAT3,
							pdVlPrVAT4 AS HEDOCVlPrVAT4,
							pdVlPrVAT5 AS HEDOCVlPrVAT5,
							pdVlPrVAT6 AS HEDOCVlPrVAT6,
							pdVlPrVAT7 AS HEDOCVlPrVAT7,
							pdVlPrVAT8 AS HEDOCVlPrVAT8,
							pdVlPrVAT9 AS HEDOCVlPrVAT9,
							pdVlPrVAT10 AS HEDOCVlPrVAT10,
							pdVlPrVAT11 AS HEDOCVlPrVAT11,
							pdVlPrVAT12 AS HEDOCVlPrVAT12,
							pdVlPrVAT13 AS HEDOCVlPrVAT13,
							pdVlPrVAT14 AS HEDOCVlPrVAT14,
							pdVlPrVAT15 AS HEDOCVlPrVAT15,
							pdVlPrVAT16 AS HEDOCVlPrVAT16,
							pdVlPrVAT17 AS HEDOCVlPrVAT17,
							pdVlPrVAT18 AS HEDOCVlPrVAT18,
							pdVlPrVAT19 AS HEDOCVlPrVAT19,
							pdVlPrVAT20 AS HEDOCVlPrVAT20,
							pdVlPrVAT21 AS HEDOCVlPrVAT21,
							pdVlPrVAT22 AS HEDOCVlPrVAT22,
							pdVlPrVAT23 AS HEDOCVlPrVAT23,
							pdVlPrVAT24 AS HEDOCVlPrVAT24,
							pdVlPrVAT25 AS HEDOCVlPrVAT25,
							pdVlPrVAT26 AS HEDOCVlPrVAT26,
							pdVlPrVAT27 AS HEDOCVlPrVAT27,
							pdVlPrVAT28 AS HEDOCVlPrVAT28,
							pdVlPrVAT29 AS HEDOCVlPrVAT29,
							pdVlPrVAT30 AS HEDOCVlPrVAT30,
							pdVlPrVAT31 AS HEDOCVlPrVAT31,
							pdVlPrVAT32 AS HEDOCVlPrVAT32,
							pdVlPrVAT33 AS HEDOCVlPrVAT33,
							pdVlPrVAT34 AS HEDOCVlPrVAT34,
							pdVlPrVAT35 AS HEDOCVlPrVAT35,
							pdVlPrVAT36 AS HEDOCVlPrVAT36,
							pdVlPrVAT37 AS HEDOCVlPrVAT37,
							pdVlPrVAT38 AS HEDOCVlPrVAT38,
							pdVlPrVAT39 AS HEDOCVlPrVAT39,
							pdVlPrVAT40 AS HEDOCVlPrVAT40
						FROM BMAST1
						WHERE BMAST1.pdStatus <> '3' AND BMAST1.pddate <= :dateTo";
		}

		/// <summary>
		/// Appends to the list after base.SetNormalizedColumns(), so both sets apply. Each name
		/// must match an alias in GetStatement, for example HEDOCCODE from pdDocum and
		/// HEDOCTEXTCOMMENT from pdText.
		/// </summary>
		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEDOCCODE");
			Properties.NormalizeColumns.Add("HEDELIVADRESS");
			Properties.NormalizeColumns.Add("HEPAYMENTCODE");
			Properties.NormalizeColumns.Add("HERELDOC");
			Properties.NormalizeColumns.Add("HESUPBRANCH");
			Properties.NormalizeColumns.Add("HEFOREIGNCURCODE");
			Properties.NormalizeColumns.Add("HEDOCCOMMENT");
			Properties.NormalizeColumns.Add("HEDOCTEXTCOMMENT");
		}
	}
}
