/*
 * Builds the Capital-side source query for warehouse transaction lines and names the text columns
 * to normalize during transfer. GetStatement reads each STRN line up to a date cutoff and probes
 * the schema for optional columns. It splits the FlagsSet string into one small-integer column per
 * character position. It also left-joins the non-zero size rows of STCS, so one transaction can
 * produce several result rows. SetNormalizedColumns then adds names that refer to aliases from
 * that query. An alias renamed in GetStatement must be renamed there too, or the entry names a
 * column the query no longer returns.
 */
using Hercules.Obj.STH.DataObjects;
using Poseidon.Common;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Reeb.SqlOM;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// This class is registered as the Capital source for the Hercules warehouse transactions
    /// migration item. The nameof keeps the registered key in step with the class name if the class
    /// is renamed.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, nameof(sedfWarehouseTransactions))]
    public class sedfWarehouseTransactions : sedfWarehouseTransactionsBase
    {
		/// <summary>
		/// Returns the full source query for warehouse transaction lines. These are combined with
		/// their per-size colour quantities and decoded flags, up to the date cutoff.
		/// </summary>
		protected override string GetStatement()
		{
			// The column list depends on the schema, because each Db.ExistsInDB check runs
			// whenever this string is built. When an optional STRN column is missing, the literal
			// '' goes under the same alias instead. That way older and newer databases return the
			// same set of column names, and downstream mapping never has to test whether a column
			// exists.
			bool hasFlagsSet = Db.ExistsInDB("STRN", "FlagsSet");
			// flagsSet is spliced into each of the 44 SUBSTRING calls below, which read positions
			// 2 to 45; position 1 is not read into any column. When FlagsSet is missing, SUBSTRING
			// of NULL yields NULL, so every decoded flag comes back NULL and the query does not
			// fail on an unknown column. HEFLAGSSET itself gets '' instead. When the column is
			// present, each position is read as one character and cast to SMALLINT: for a value
			// starting "x10", HEMOVEFLAG is 1 and HEREVFLAG is 0. Because this is an interpolated
			// verbatim string, any literal brace or double quote added to the SQL must be written
			// twice.
			string flagsSet = hasFlagsSet ? "STRN.FlagsSet" : "NULL";
			// For each STRN line, the LEFT JOIN to XM returns one row per size position (1 to 20)
			// whose 24 STCS colour quantities do not sum to zero, with the STRN columns repeated
			// on each row. For example, quantities on sizes 1 and 3 only give two rows, with
			// HESIZEPOS 1 and 3. A line with no such size row still appears once, with HESIZEPOS
			// and every HECOLOR column NULL. A size whose quantities cancel, such as 2 and -2,
			// sums to 0 and is dropped. A NULL quantity makes the sum NULL, which also fails the
			// filter. HEFROMFILEDESCR is NULL for any stFromFile other than 1 or 2. The cutoff is
			// inclusive, with no lower bound.
			return @$"SELECT
							stFileId AS HETRANSID,
							stDate AS HETRANSDATE,
							sFileId AS HEITEMID,
							stTransKind AS HETRANSKIND,
							stDoc AS HEDOCCODE,
							stLocation AS HEWAREHOUSEID,
							stCustSuppl AS HECUSTSUPLID,
							stQuant AS HEAQTY,
							stQuant2 AS HEBQTY,
							stPrice AS HEPRICE,
							stDiscount AS HEDISCPERC,
							stValue AS HEVALUE,
							stComment AS HELINECOMMENT,
							stComment2 AS HELINECOMMENT2,
							stSalesman AS HESALESMANID,
							stForCncy AS HEFOREIGNCUR,
							stFCPrice AS HEFORIGNCURPRICE,
							stFCValue AS HEFOREIGNCURVALUE,
							stFromFile AS HEFROMFILE,
							CASE STFROMFILE
								WHEN 1 THEN 'SALES'
								WHEN 2 THEN 'PURCHASES'
							END AS HEFROMFILEDESCR,
							stPrinted AS HEISPRINTED,
							stVATid AS HEVATCLASSID,
							stFromGroup AS HEFROMGROUPSET,
							stDocOrigin AS HEDOCUMENTID,
							stInsDate AS HEENTRYDATE,
							stUserId AS HEUSERID,
							stGLUpdated AS HEGLUPDATED,
							stLotDelete AS HELOTDELETE,
							stThirdPart AS HETHIRDPART,
							stFiller1 AS HEFILLER1,
							stLotCode AS HELOTCODE,
							stLotDate AS HELOTDATE,
							strcost AS HECOSTVAL,
							stTime AS HEDATETIME,
							stOtherExp AS HECOSTEXPENCES,
							stWeight AS HEWEIGHT,
							stVolume AS HEVOLUME,
							stImpClass AS HEDASMCLASS,
							stEFK AS HEEFK,
							stDocLine AS HEDOCLINE,
							stDocOthEx AS HEEXPENCES,
							stFCDocOEx AS HEFCURDOCEXP,
							stMarkupg AS HEWHOLESALEMARKUP,
							stMarkupr AS HERETAILMARKUP,
							stProdId AS HEPRODID,
							stFpaVal AS HEVATVAL,
							strSearchCode AS HESEARCHCODE,
							stTextHandle AS HETEXTFILEID,
							stVM1Origin AS HESALESDOCID,
							stBM1Origin AS HEBUYDOCID,
							stNmCostOrigin AS HECOSTFILEID,
							stNmSpInvOrigin AS HEPRODUCTIONFILEID,
							stNtSpInvOrigin AS HEPRODUCTIONLINEID,
							stInputQuantFlag AS HEINPUTQUANTFLAG,
							stInputValFlag AS HEINPUTVALFLAG,
							stOutputQuantFlag AS HEOUTPUTQUANTFLAG,
							stOutputValFlag AS HEOUTVALFLAG,
							stCancelledFlag AS HECANCELEDFLAG,
							stCancelFlag AS HEISCANCELINGFLAG,
                            {(hasFlagsSet ? "STRN.FlagsSet" : "''")} AS HEFLAGSSET,
							stXYCoeff AS HEFMATERPERCENT,
							stYgrCoeff AS HEHUMIDPERCENT,
							stPckg AS HEPACKAGE1,
							stPckgWeight AS HEPACKAGEAWEIGHT,
                            {(Db.ExistsInDB("STRN", "stPckg2") ? "STRN.stPckg2" : "''")} AS HEPACKAGE2,
                            {(Db.ExistsInDB("STRN", "stPckgWeight2") ? "STRN.stPckgWeight2" : "''")} AS HEPACKAGEBWEIGHT,
                            {(Db.ExistsInDB("STRN", "stSetGroupPos") ? "STRN.stSetGroupPos" : "''")} AS HESETGROUPPOS,
                            {(Db.ExistsInDB("STRN", "stSetGroupVM1") ? "STRN.stSetGroupVM1" : "''")} AS HESETGRPDOCID,
                            {(Db.ExistsInDB("STRN", "stPerifereia") ? "STRN.stPerifereia" : "''")} AS HEDISTRICT,
                            {(Db.ExistsInDB("STRN", "stDimos") ? "STRN.stDimos" : "''")} AS HEMUNICIPALITY,
                            {(Db.ExistsInDB("STRN", "stKalliergeia") ? "STRN.stKalliergeia" : "''")} AS HEKALLIERG,
                            {(Db.ExistsInDB("STRN", "stAitia") ? "STRN.stAitia" : "''")} AS HECAUSE,
                            {(Db.ExistsInDB("STRN", "stCmpShop") ? "STRN.stCmpShop" : "''")} AS HECUSTOMERBRANCH,
							CAST(SUBSTRING({flagsSet}, 2, 1) AS SMALLINT) AS HEMOVEFLAG,
							CAST(SUBSTRING({flagsSet}, 3, 1) AS SMALLINT) AS HEREVFLAG,
							CAST(SUBSTRING({flagsSet}, 4, 1) AS SMALLINT) AS HEINFLAG,
							CAST(SUBSTRING({flagsSet}, 5, 1) AS SMALLINT) AS HEOUTFLAG,
							CAST(SUBSTRING({flagsSet}, 6, 1) AS SMALLINT) AS HEDATEFLAG,
							CAST(SUBSTRING({flagsSet}, 7, 1) AS SMALLINT) AS HECOSTFLAG,
							CAST(SUBSTRING({flagsSet}, 8, 1) AS SMALLINT) AS HESALESPRICEFLAG,
							CAST(SUBSTRING({flagsSet}, 9, 1) AS SMALLINT) AS HEISQTYFLAG,
							CAST(SUBSTRING({flagsSet}, 10, 1) AS SMALLINT) AS HEISVALUEFLAG,
							CAST(SUBSTRING({flagsSet}, 11, 1) AS SMALLINT) AS HEPENDSALORDFLAG,
							CAST(SUBSTRING({flagsSet}, 12, 1) AS SMALLINT) AS HEPENDBUYORDFLAG,
							CAST(SUBSTRING({flagsSet}, 13, 1) AS SMALLINT) AS HEUSECOSTVLFLAG,
							CAST(SUBSTRING({flagsSet}, 14, 1) AS SMALLINT) AS HEWHOLESALESPRFLAG,
							CAST(SUBSTRING({flagsSet}, 15, 1) AS SMALLINT) AS HERETAILPRFLAG,
							CAST(SUBSTRING({flagsSet}, 16, 1) AS SMALLINT) AS HEBUYPRFLAG,
							CAST(SUBSTRING({flagsSet}, 17, 1) AS SMALLINT) AS HEFCURBUYPRFLAG,
							CAST(SUBSTRING({flagsSet}, 18, 1) AS SMALLINT) AS HEFCURSALEFLAG,
							CAST(SUBSTRING({flagsSet}, 19, 1) AS SMALLINT) AS HEREPLPRFLAG,
							CAST(SUBSTRING({flagsSet}, 20, 1) AS SMALLINT) AS HEMTINQUANT,
							CAST(SUBSTRING({flagsSet}, 21, 1) AS SMALLINT) AS HEEKRDEPARAL,
							CAST(SUBSTRING({flagsSet}, 22, 1) AS SMALLINT) AS HEEKRDEAPOST,
							CAST(SUBSTRING({flagsSet}, 23, 1) AS SMALLINT) AS HEISCANCELING,
							CAST(SUBSTRING({flagsSet}, 24, 1) AS SMALLINT) AS HEISACCUM1,
							CAST(SUBSTRING({flagsSet}, 25, 1) AS SMALLINT) AS HEISACCUM2,
							CAST(SUBSTRING({flagsSet}, 26, 1) AS SMALLINT) AS HEISACCUM3,
							CAST(SUBSTRING({flagsSet}, 27, 1) AS SMALLINT) AS HEISACCUM4,
							CAST(SUBSTRING({flagsSet}, 28, 1) AS SMALLINT) AS HEISACCUM5,
							CAST(SUBSTRING({flagsSet}, 29, 1) AS SMALLINT) AS HEISACCUM6,
							CAST(SUBSTRING({flagsSet}, 30, 1) AS SMALLINT) AS HEISACCUM7,
							CAST(SUBSTRING({flagsSet}, 31, 1) AS SMALLINT) AS HEISACCUM8,
							CAST(SUBSTRING({flagsSet}, 32, 1) AS SMALLINT) AS HEUSESLASTSALEPR,
							CAST(SUBSTRING({flagsSet}, 33, 1) AS SMALLINT) AS HEISNOWINVTRY,
							CAST(SUBSTRING({flagsSet}, 34, 1) AS SMALLINT) AS HECALCQTY,
							CAST(SUBSTRING({flagsSet}, 35, 1) AS SMALLINT) AS HECALCMARKUP,
							CAST(SUBSTRING({flagsSet}, 36, 1) AS SMALLINT) AS HECALCSALESCOST,
							CAST(SUBSTRING({flagsSet}, 37, 1) AS SMALLINT) AS HECALCSALESEXP,
							CAST(SUBSTRING({flagsSet}, 38, 1) AS SMALLINT) AS HEPRICENUM1,
							CAST(SUBSTRING({flagsSet}, 39, 1) AS SMALLINT) AS HEPRICENUM2,
							CAST(SUBSTRING({flagsSet}, 40, 1) AS SMALLINT) AS HEPRICENUM3,
							CAST(SUBSTRING({flagsSet}, 41, 1) AS SMALLINT) AS HEPRICENUM4,
							CAST(SUBSTRING({flagsSet}, 42, 1) AS SMALLINT) AS HEPRICENUM5,
							CAST(SUBSTRING({flagsSet}, 43, 1) AS SMALLINT) AS HEPRICENUM6,
							CAST(SUBSTRING({flagsSet}, 44, 1) AS SMALLINT) AS HEUSESHISTPR,
							CAST(SUBSTRING({flagsSet}, 45, 1) AS SMALLINT) AS HEUSESWEBPR,
							XM.SIZEPOS AS HESIZEPOS,
							XM.COLOR1 AS HECOLOR1,
							XM.COLOR2 AS HECOLOR2,
							XM.COLOR3 AS HECOLOR3,
							XM.COLOR4 AS HECOLOR4,
							XM.COLOR5 AS HECOLOR5,
							XM.COLOR6 AS HECOLOR6,
							XM.COLOR7 AS HECOLOR7,
							XM.COLOR8 AS HECOLOR8,
							XM.COLOR9 AS HECOLOR9,
							XM.COLOR10 AS HECOLOR10,
							XM.COLOR11 AS HECOLOR11,
							XM.COLOR12 AS HECOLOR12,
							XM.COLOR13 AS HECOLOR13,
							XM.COLOR14 AS HECOLOR14,
							XM.COLOR15 AS HECOLOR15,
							XM.COLOR16 AS HECOLOR16,
							XM.COLOR17 AS HECOLOR17,
							XM.COLOR18 AS HECOLOR18,
							XM.COLOR19 AS HECOLOR19,
							XM.COLOR20 AS HECOLOR20,
							XM.COLOR21 AS HECOLOR21,
							XM.COLOR22 AS HECOLOR22,
							XM.COLOR23 AS HECOLOR23,
							XM.COLOR24 AS HECOLOR24
						FROM STRN
						LEFT JOIN (SELECT
							stcsFileId,
							stFileId,
							1 AS SIZEPOS,
							stcsSize1Colour1 AS COLOR1,
							stcsSize1Colour2 AS COLOR2,
							stcsSize1Colour3 AS COLOR3,
							stcsSize1Colour4 AS COLOR4,
							stcsSize1Colour5 AS COLOR5,
							stcsSize1Colour6 AS COLOR6,
							stcsSize1Colour7 AS COLOR7,
							stcsSize1Colour8 AS COLOR8,
							stcsSize1Colour9 AS COLOR9,
							stcsSize1Colour10 AS COLOR10,
							stcsSize1Colour11 AS COLOR11,
							stcsSize1Colour12 AS COLOR12,
							stcsSize1Colour13 AS COLOR13,
							stcsSize1Colour14 AS COLOR14,
							stcsSize1Colour15 AS COLOR15,
							stcsSize1Colour16 AS COLOR16,
							stcsSize1Colour17 AS COLOR17,
							stcsSize1Colour18 AS COLOR18,
							stcsSize1Colour19 AS COLOR19,
							stcsSize1Colour20 AS COLOR20,
							stcsSize1Colour21 AS COLOR21,
							stcsSize1Colour22 AS COLOR22,
							stcsSize1Colour23 AS COLOR23,
							stcsSize1Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize1Colour1 + stcsSize1Colour2 + stcsSize1Colour3 + stcsSize1Colour4 + stcsSize1Colour5 + stcsSize1Colour6 + stcsSize1Colour7 +
						stcsSize1Colour8 + stcsSize1Colour9 + stcsSize1Colour10 + stcsSize1Colour11 + stcsSize1Colour12 + stcsSize1Colour13 + stcsSize1Colour14 +
						stcsSize1Colour15 + stcsSize1Colour16 + stcsSize1Colour17 + stcsSize1Colour18 + stcsSize1Colour19 + stcsSize1Colour20 + stcsSize1Colour21 +
						stcsSize1Colour22 + stcsSize1Colour23 + stcsSize1Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							2 AS SIZEPOS,
							stcsSize2Colour1 AS COLOR1,
							stcsSize2Colour2 AS COLOR2,
							stcsSize2Colour3 AS COLOR3,
							stcsSize2Colour4 AS COLOR4,
							stcsSize2Colour5 AS COLOR5,
							stcsSize2Colour6 AS COLOR6,
							stcsSize2Colour7 AS COLOR7,
							stcsSize2Colour8 AS COLOR8,
							stcsSize2Colour9 AS COLOR9,
							stcsSize2Colour10 AS COLOR10,
							stcsSize2Colour11 AS COLOR11,
							stcsSize2Colour12 AS COLOR12,
							stcsSize2Colour13 AS COLOR13,
							stcsSize2Colour14 AS COLOR14,
							stcsSize2Colour15 AS COLOR15,
							stcsSize2Colour16 AS COLOR16,
							stcsSize2Colour17 AS COLOR17,
							stcsSize2Colour18 AS COLOR18,
							stcsSize2Colour19 AS COLOR19,
							stcsSize2Colour20 AS COLOR20,
							stcsSize2Colour21 AS COLOR21,
							stcsSize2Colour22 AS COLOR22,
							stcsSize2Colour23 AS COLOR23,
							stcsSize2Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize2Colour1 + stcsSize2Colour2 + stcsSize2Colour3 + stcsSize2Colour4 + stcsSize2Colour5 + stcsSize2Colour6 + stcsSize2Colour7 +
						stcsSize2Colour8 + stcsSize2Colour9 + stcsSize2Colour10 + stcsSize2Colour11 + stcsSize2Colour12 + stcsSize2Colour13 + stcsSize2Colour14 +
						stcsSize2Colour15 + stcsSize2Colour16 + stcsSize2Colour17 + stcsSize2Colour18 + stcsSize2Colour19 + stcsSize2Colour20 + stcsSize2Colour21 +
						stcsSize2Colour22 + stcsSize2Colour23 + stcsSize2Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							3 AS SIZEPOS,
							stcsSize3Colour1 AS COLOR1,
							stcsSize3Colour2 AS COLOR2,
							stcsSize3Colour3 AS COLOR3,
							stcsSize3Colour4 AS COLOR4,
							stcsSize3Colour5 AS COLOR5,
							stcsSize3Colour6 AS COLOR6,
							stcsSize3Colour7 AS COLOR7,
							stcsSize3Colour8 AS COLOR8,
							stcsSize3Colour9 AS COLOR9,
							stcsSize3Colour10 AS COLOR10,
							stcsSize3Colour11 AS COLOR11,
							stcsSize3Colour12 AS COLOR12,
							stcsSize3Colour13 AS COLOR13,
							stcsSize3Colour14 AS COLOR14,
							stcsSize3Colour15 AS COLOR15,
							stcsSize3Colour16 AS COLOR16,
							stcsSize3Colour17 AS COLOR17,
							stcsSize3Colour18 AS COLOR18,
							stcsSize3Colour19 AS COLOR19,
							stcsSize3Colour20 AS COLOR20,
							stcsSize3Colour21 AS COLOR21,
							stcsSize3Colour22 AS COLOR22,
							stcsSize3Colour23 AS COLOR23,
							stcsSize3Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize3Colour1 + stcsSize3Colour2 + stcsSize3Colour3 + stcsSize3Colour4 + stcsSize3Colour5 + stcsSize3Colour6 + stcsSize3Colour7 +
						stcsSize3Colour8 + stcsSize3Colour9 + stcsSize3Colour10 + stcsSize3Colour11 + stcsSize3Colour12 + stcsSize3Colour13 + stcsSize3Colour14 +
						stcsSize3Colour15 + stcsSize3Colour16 + stcsSize3Colour17 + stcsSize3Colour18 + stcsSize3Colour19 + stcsSize3Colour20 + stcsSize3Colour21 +
						stcsSize3Colour22 + stcsSize3Colour23 + stcsSize3Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							4 AS SIZEPOS,
							stcsSize4Colour1 AS COLOR1,
							stcsSize4Colour2 AS COLOR2,
							stcsSize4Colour3 AS COLOR3,
							stcsSize4Colour4 AS COLOR4,
							stcsSize4Colour5 AS COLOR5,
							stcsSize4Colour6 AS COLOR6,
							stcsSize4Colour7 AS COLOR7,
							stcsSize4Colour8 AS COLOR8,
							stcsSize4Colour9 AS COLOR9,
							stcsSize4Colour10 AS COLOR10,
							stcsSize4Colour11 AS COLOR11,
							stcsSize4Colour12 AS COLOR12,
							stcsSize4Colour13 AS COLOR13,
							stcsSize4Colour14 AS COLOR14,
							stcsSize4Colour15 AS COLOR15,
							stcsSize4Colour16 AS COLOR16,
							stcsSize4Colour17 AS COLOR17,
							stcsSize4Colour18 AS COLOR18,
							stcsSize4Colour19 AS COLOR19,
							stcsSize4Colour20 AS COLOR20,
							stcsSize4Colour21 AS COLOR21,
							stcsSize4Colour22 AS COLOR22,
							stcsSize4Colour23 AS COLOR23,
							stcsSize4Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize4Colour1 + stcsSize4Colour2 + stcsSize4Colour3 + stcsSize4Colour4 + stcsSize4Colour5 + stcsSize4Colour6 + stcsSize4Colour7 +
						stcsSize4Colour8 + stcsSize4Colour9 + stcsSize4Colour10 + stcsSize4Colour11 + stcsSize4Colour12 + stcsSize4Colour13 + stcsSize4Colour14 +
						stcsSize4Colour15 + stcsSize4Colour16 + stcsSize4Colour17 + stcsSize4Colour18 + stcsSize4Colour19 + stcsSize4Colour20 + stcsSize4Colour21 +
						stcsSize4Colour22 + stcsSize4Colour23 + stcsSize4Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							5 AS SIZEPOS,
							stcsSize5Colour1 AS COLOR1,
							stcsSize5Colour2 AS COLOR2,
							stcsSize5Colour3 AS COLOR3,
							stcsSize5Colour4 AS COLOR4,
							stcsSize5Colour5 AS COLOR5,
							stcsSize5Colour6 AS COLOR6,
							stcsSize5Colour7 AS COLOR7,
							stcsSize5Colour8 AS COLOR8,
							stcsSize5Colour9 AS COLOR9,
							stcsSize5Colour10 AS COLOR10,
							stcsSize5Colour11 AS COLOR11,
							stcsSize5Colour12 AS COLOR12,
							stcsSize5Colour13 AS COLOR13,
							stcsSize5Colour14 AS COLOR14,
							stcsSize5Colour15 AS COLOR15,
							stcsSize5Colour16 AS COLOR16,
							stcsSize5Colour17 AS COLOR17,
							stcsSize5Colour18 AS COLOR18,
							stcsSize5Colour19 AS COLOR19,
							stcsSize5Colour20 AS COLOR20,
							stcsSize5Colour21 AS COLOR21,
							stcsSize5Colour22 AS COLOR22,
							stcsSize5Colour23 AS COLOR23,
							stcsSize5Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize5Colour1 + stcsSize5Colour2 + stcsSize5Colour3 + stcsSize5Colour4 + stcsSize5Colour5 + stcsSize5Colour6 + stcsSize5Colour7 +
						stcsSize5Colour8 + stcsSize5Colour9 + stcsSize5Colour10 + stcsSize5Colour11 + stcsSize5Colour12 + stcsSize5Colour13 + stcsSize5Colour14 +
						stcsSize5Colour15 + stcsSize5Colour16 + stcsSize5Colour17 + stcsSize5Colour18 + stcsSize5Colour19 + stcsSize5Colour20 + stcsSize5Colour21 +
						stcsSize5Colour22 + stcsSize5Colour23 + stcsSize5Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							6 AS SIZEPOS,
							stcsSize6Colour1 AS COLOR1,
							stcsSize6Colour2 AS COLOR2,
							stcsSize6Colour3 AS COLOR3,
							stcsSize6Colour4 AS COLOR4,
							stcsSize6Colour5 AS COLOR5,
							stcsSize6Colour6 AS COLOR6,
							stcsSize6Colour7 AS COLOR7,
							stcsSize6Colour8 AS COLOR8,
							stcsSize6Colour9 AS COLOR9,
							stcsSize6Colour10 AS COLOR10,
							stcsSize6Colour11 AS COLOR11,
							stcsSize6Colour12 AS COLOR12,
							stcsSize6Colour13 AS COLOR13,
							stcsSize6Colour14 AS COLOR14,
							stcsSize6Colour15 AS COLOR15,
							stcsSize6Colour16 AS COLOR16,
							stcsSize6Colour17 AS COLOR17,
							stcsSize6Colour18 AS COLOR18,
							stcsSize6Colour19 AS COLOR19,
							stcsSize6Colour20 AS COLOR20,
							stcsSize6Colour21 AS COLOR21,
							stcsSize6Colour22 AS COLOR22,
							stcsSize6Colour23 AS COLOR23,
							stcsSize6Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize6Colour1 + stcsSize6Colour2 + stcsSize6Colour3 + stcsSize6Colour4 + stcsSize6Colour5 + stcsSize6Colour6 + stcsSize6Colour7 +
						stcsSize6Colour8 + stcsSize6Colour9 + stcsSize6Colour10 + stcsSize6Colour11 + stcsSize6Colour12 + stcsSize6Colour13 + stcsSize6Colour14 +
						stcsSize6Colour15 + stcsSize6Colour16 + stcsSize6Colour17 + stcsSize6Colour18 + stcsSize6Colour19 + stcsSize6Colour20 + stcsSize6Colour21 +
						stcsSize6Colour22 + stcsSize6Colour23 + stcsSize6Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							7 AS SIZEPOS,
							stcsSize7Colour1 AS COLOR1,
							stcsSize7Colour2 AS COLOR2,
							stcsSize7Colour3 AS COLOR3,
							stcsSize7Colour4 AS COLOR4,
							stcsSize7Colour5 AS COLOR5,
							stcsSize7Colour6 AS COLOR6,
							stcsSize7Colour7 AS COLOR7,
							stcsSize7Colour8 AS COLOR8,
							stcsSize7Colour9 AS COLOR9,
							stcsSize7Colour10 AS COLOR10,
							stcsSize7Colour11 AS COLOR11,
							stcsSize7Colour12 AS COLOR12,
							stcsSize7Colour13 AS COLOR13,
							stcsSize7Colour14 AS COLOR14,
							stcsSize7Colour15 AS COLOR15,
							stcsSize7Colour16 AS COLOR16,
							stcsSize7Colour17 AS COLOR17,
							stcsSize7Colour18 AS COLOR18,
							stcsSize7Colour19 AS COLOR19,
							stcsSize7Colour20 AS COLOR20,
							stcsSize7Colour21 AS COLOR21,
							stcsSize7Colour22 AS COLOR22,
							stcsSize7Colour23 AS COLOR23,
							stcsSize7Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize7Colour1 + stcsSize7Colour2 + stcsSize7Colour3 + stcsSize7Colour4 + stcsSize7Colour5 + stcsSize7Colour6 + stcsSize7Colour7 +
						stcsSize7Colour8 + stcsSize7Colour9 + stcsSize7Colour10 + stcsSize7Colour11 + stcsSize7Colour12 + stcsSize7Colour13 + stcsSize7Colour14 +
						stcsSize7Colour15 + stcsSize7Colour16 + stcsSize7Colour17 + stcsSize7Colour18 + stcsSize7Colour19 + stcsSize7Colour20 + stcsSize7Colour21 +
						stcsSize7Colour22 + stcsSize7Colour23 + stcsSize7Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							8 AS SIZEPOS,
							stcsSize8Colour1 AS COLOR1,
							stcsSize8Colour2 AS COLOR2,
							stcsSize8Colour3 AS COLOR3,
							stcsSize8Colour4 AS COLOR4,
							stcsSize8Colour5 AS COLOR5,
							stcsSize8Colour6 AS COLOR6,
							stcsSize8Colour7 AS COLOR7,
							stcsSize8Colour8 AS COLOR8,
							stcsSize8Colour9 AS COLOR9,
							stcsSize8Colour10 AS COLOR10,
							stcsSize8Colour11 AS COLOR11,
							stcsSize8Colour12 AS COLOR12,
							stcsSize8Colour13 AS COLOR13,
							stcsSize8Colour14 AS COLOR14,
							stcsSize8Colour15 AS COLOR15,
							stcsSize8Colour16 AS COLOR16,
							stcsSize8Colour17 AS COLOR17,
							stcsSize8Colour18 AS COLOR18,
							stcsSize8Colour19 AS COLOR19,
							stcsSize8Colour20 AS COLOR20,
							stcsSize8Colour21 AS COLOR21,
							stcsSize8Colour22 AS COLOR22,
							stcsSize8Colour23 AS COLOR23,
							stcsSize8Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize8Colour1 + stcsSize8Colour2 + stcsSize8Colour3 + stcsSize8Colour4 + stcsSize8Colour5 + stcsSize8Colour6 + stcsSize8Colour7 +
						stcsSize8Colour8 + stcsSize8Colour9 + stcsSize8Colour10 + stcsSize8Colour11 + stcsSize8Colour12 + stcsSize8Colour13 + stcsSize8Colour14 +
						stcsSize8Colour15 + stcsSize8Colour16 + stcsSize8Colour17 + stcsSize8Colour18 + stcsSize8Colour19 + stcsSize8Colour20 + stcsSize8Colour21 +
						stcsSize8Colour22 + stcsSize8Colour23 + stcsSize8Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							9 AS SIZEPOS,
							stcsSize9Colour1 AS COLOR1,
							stcsSize9Colour2 AS COLOR2,
							stcsSize9Colour3 AS COLOR3,
							stcsSize9Colour4 AS COLOR4,
							stcsSize9Colour5 AS COLOR5,
							stcsSize9Colour6 AS COLOR6,
							stcsSize9Colour7 AS COLOR7,
							stcsSize9Colour8 AS COLOR8,
							stcsSize9Colour9 AS COLOR9,
							stcsSize9Colour10 AS COLOR10,
							stcsSize9Colour11 AS COLOR11,
							stcsSize9Colour12 AS COLOR12,
							stcsSize9Colour13 AS COLOR13,
							stcsSize9Colour14 AS COLOR14,
							stcsSize9Colour15 AS COLOR15,
							stcsSize9Colour16 AS COLOR16,
							stcsSize9Colour17 AS COLOR17,
							stcsSize9Colour18 AS COLOR18,
							stcsSize9Colour19 AS COLOR19,
							stcsSize9Colour20 AS COLOR20,
							stcsSize9Colour21 AS COLOR21,
							stcsSize9Colour22 AS COLOR22,
							stcsSize9Colour23 AS COLOR23,
							stcsSize9Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize9Colour1 + stcsSize9Colour2 + stcsSize9Colour3 + stcsSize9Colour4 + stcsSize9Colour5 + stcsSize9Colour6 + stcsSize9Colour7 +
						stcsSize9Colour8 + stcsSize9Colour9 + stcsSize9Colour10 + stcsSize9Colour11 + stcsSize9Colour12 + stcsSize9Colour13 + stcsSize9Colour14 +
						stcsSize9Colour15 + stcsSize9Colour16 + stcsSize9Colour17 + stcsSize9Colour18 + stcsSize9Colour19 + stcsSize9Colour20 + stcsSize9Colour21 +
						stcsSize9Colour22 + stcsSize9Colour23 + stcsSize9Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							10 AS SIZEPOS,
							stcsSize10Colour1 AS COLOR1,
							stcsSize10Colour2 AS COLOR2,
							stcsSize10Colour3 AS COLOR3,
							stcsSize10Colour4 AS COLOR4,
							stcsSize10Colour5 AS COLOR5,
							stcsSize10Colour6 AS COLOR6,
							stcsSize10Colour7 AS COLOR7,
							stcsSize10Colour8 AS COLOR8,
							stcsSize10Colour9 AS COLOR9,
							stcsSize10Colour10 AS COLOR10,
							stcsSize10Colour11 AS COLOR11,
							stcsSize10Colour12 AS COLOR12,
							stcsSize10Colour13 AS COLOR13,
							stcsSize10Colour14 AS COLOR14,
							stcsSize10Colour15 AS COLOR15,
							stcsSize10Colour16 AS COLOR16,
							stcsSize10Colour17 AS COLOR17,
							stcsSize10Colour18 AS COLOR18,
							stcsSize10Colour19 AS COLOR19,
							stcsSize10Colour20 AS COLOR20,
							stcsSize10Colour21 AS COLOR21,
							stcsSize10Colour22 AS COLOR22,
							stcsSize10Colour23 AS COLOR23,
							stcsSize10Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize10Colour1 + stcsSize10Colour2 + stcsSize10Colour3 + stcsSize10Colour4 + stcsSize10Colour5 + stcsSize10Colour6 + stcsSize10Colour7 +
						stcsSize10Colour8 + stcsSize10Colour9 + stcsSize10Colour10 + stcsSize10Colour11 + stcsSize10Colour12 + stcsSize10Colour13 + stcsSize10Colour14 +
						stcsSize10Colour15 + stcsSize10Colour16 + stcsSize10Colour17 + stcsSize10Colour18 + stcsSize10Colour19 + stcsSize10Colour20 + stcsSize10Colour21 +
						stcsSize10Colour22 + stcsSize10Colour23 + stcsSize10Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							11 AS SIZEPOS,
							stcsSize11Colour1 AS COLOR1,
							stcsSize11Colour2 AS COLOR2,
							stcsSize11Colour3 AS COLOR3,
							stcsSize11Colour4 AS COLOR4,
							stcsSize11Colour5 AS COLOR5,
							stcsSize11Colour6 AS COLOR6,
							stcsSize11Colour7 AS COLOR7,
							stcsSize11Colour8 AS COLOR8,
							stcsSize11Colour9 AS COLOR9,
							stcsSize11Colour10 AS COLOR10,
							stcsSize11Colour11 AS COLOR11,
							stcsSize11Colour12 AS COLOR12,
							stcsSize11Colour13 AS COLOR13,
							stcsSize11Colour14 AS COLOR14,
							stcsSize11Colour15 AS COLOR15,
							stcsSize11Colour16 AS COLOR16,
							stcsSize11Colour17 AS COLOR17,
							stcsSize11Colour18 AS COLOR18,
							stcsSize11Colour19 AS COLOR19,
							stcsSize11Colour20 AS COLOR20,
							stcsSize11Colour21 AS COLOR21,
							stcsSize11Colour22 AS COLOR22,
							stcsSize11Colour23 AS COLOR23,
							stcsSize11Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize11Colour1 + stcsSize11Colour2 + stcsSize11Colour3 + stcsSize11Colour4 + stcsSize11Colour5 + stcsSize11Colour6 + stcsSize11Colour7 +
						stcsSize11Colour8 + stcsSize11Colour9 + stcsSize11Colour10 + stcsSize11Colour11 + stcsSize11Colour12 + stcsSize11Colour13 + stcsSize11Colour14 +
						stcsSize11Colour15 + stcsSize11Colour16 + stcsSize11Colour17 + stcsSize11Colour18 + stcsSize11Colour19 + stcsSize11Colour20 + stcsSize11Colour21 +
						stcsSize11Colour22 + stcsSize11Colour23 + stcsSize11Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							12 AS SIZEPOS,
							stcsSize12Colour1 AS COLOR1,
							stcsSize12Colour2 AS COLOR2,
							stcsSize12Colour3 AS COLOR3,
							stcsSize12Colour4 AS COLOR4,
							stcsSize12Colour5 AS COLOR5,
							stcsSize12Colour6 AS COLOR6,
							stcsSize12Colour7 AS COLOR7,
							stcsSize12Colour8 AS COLOR8,
							stcsSize12Colour9 AS COLOR9,
							stcsSize12Colour10 AS COLOR10,
							stcsSize12Colour11 AS COLOR11,
							stcsSize12Colour12 AS COLOR12,
							stcsSize12Colour13 AS COLOR13,
							stcsSize12Colour14 AS COLOR14,
							stcsSize12Colour15 AS COLOR15,
							stcsSize12Colour16 AS COLOR16,
							stcsSize12Colour17 AS COLOR17,
							stcsSize12Colour18 AS COLOR18,
							stcsSize12Colour19 AS COLOR19,
							stcsSize12Colour20 AS COLOR20,
							stcsSize12Colour21 AS COLOR21,
							stcsSize12Colour22 AS COLOR22,
							stcsSize12Colour23 AS COLOR23,
							stcsSize12Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize12Colour1 + stcsSize12Colour2 + stcsSize12Colour3 + stcsSize12Colour4 + stcsSize12Colour5 + stcsSize12Colour6 + stcsSize12Colour7 +
						stcsSize12Colour8 + stcsSize12Colour9 + stcsSize12Colour10 + stcsSize12Colour11 + stcsSize12Colour12 + stcsSize12Colour13 + stcsSize12Colour14 +
						stcsSize12Colour15 + stcsSize12Colour16 + stcsSize12Colour17 + stcsSize12Colour18 + stcsSize12Colour19 + stcsSize12Colour20 + stcsSize12Colour21 +
						stcsSize12Colour22 + stcsSize12Colour23 + stcsSize12Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							13 AS SIZEPOS,
							stcsSize13Colour1 AS COLOR1,
							stcsSize13Colour2 AS COLOR2,
							stcsSize13Colour3 AS COLOR3,
							stcsSize13Colour4 AS COLOR4,
							stcsSize13Colour5 AS COLOR5,
							stcsSize13Colour6 AS COLOR6,
							stcsSize13Colour7 AS COLOR7,
							stcsSize13Colour8 AS COLOR8,
							stcsSize13Colour9 AS COLOR9,
							stcsSize13Colour10 AS COLOR10,
							stcsSize13Colour11 AS COLOR11,
							stcsSize13Colour12 AS COLOR12,
							stcsSize13Colour13 AS COLOR13,
							stcsSize13Colour14 AS COLOR14,
							stcsSize13Colour15 AS COLOR15,
							stcsSize13Colour16 AS COLOR16,
							stcsSize13Colour17 AS COLOR17,
							stcsSize13Colour18 AS COLOR18,
							stcsSize13Colour19 AS COLOR19,
							stcsSize13Colour20 AS COLOR20,
							stcsSize13Colour21 AS COLOR21,
							stcsSize13Colour22 AS COLOR22,
							stcsSize13Colour23 AS COLOR23,
							stcsSize13Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize13Colour1 + stcsSize13Colour2 + stcsSize13Colour3 + stcsSize13Colour4 + stcsSize13Colour5 + stcsSize13Colour6 + stcsSize13Colour7 +
						stcsSize13Colour8 + stcsSize13Colour9 + stcsSize13Colour10 + stcsSize13Colour11 + stcsSize13Colour12 + stcsSize13Colour13 + stcsSize13Colour14 +
						stcsSize13Colour15 + stcsSize13Colour16 + stcsSize13Colour17 + stcsSize13Colour18 + stcsSize13Colour19 + stcsSize13Colour20 + stcsSize13Colour21 +
						stcsSize13Colour22 + stcsSize13Colour23 + stcsSize13Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							14 AS SIZEPOS,
							stcsSize14Colour1 AS COLOR1,
							stcsSize14Colour2 AS COLOR2,
							stcsSize14Colour3 AS COLOR3,
							stcsSize14Colour4 AS COLOR4,
							stcsSize14Colour5 AS COLOR5,
							stcsSize14Colour6 AS COLOR6,
							stcsSize14Colour7 AS COLOR7,
							stcsSize14Colour8 AS COLOR8,
							stcsSize14Colour9 AS COLOR9,
							stcsSize14Colour10 AS COLOR10,
							stcsSize14Colour11 AS COLOR11,
							stcsSize14Colour12 AS COLOR12,
							stcsSize14Colour13 AS COLOR13,
							stcsSize14Colour14 AS COLOR14,
							stcsSize14Colour15 AS COLOR15,
							stcsSize14Colour16 AS COLOR16,
							stcsSize14Colour17 AS COLOR17,
							stcsSize14Colour18 AS COLOR18,
							stcsSize14Colour19 AS COLOR19,
							stcsSize14Colour20 AS COLOR20,
							stcsSize14Colour21 AS COLOR21,
							stcsSize14Colour22 AS COLOR22,
							stcsSize14Colour23 AS COLOR23,
							stcsSize14Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize14Colour1 + stcsSize14Colour2 + stcsSize14Colour3 + stcsSize14Colour4 + stcsSize14Colour5 + stcsSize14Colour6 + stcsSize14Colour7 +
						stcsSize14Colour8 + stcsSize14Colour9 + stcsSize14Colour10 + stcsSize14Colour11 + stcsSize14Colour12 + stcsSize14Colour13 + stcsSize14Colour14 +
						stcsSize14Colour15 + stcsSize14Colour16 + stcsSize14Colour17 + stcsSize14Colour18 + stcsSize14Colour19 + stcsSize14Colour20 + stcsSize14Colour21 +
						stcsSize14Colour22 + stcsSize14Colour23 + stcsSize14Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							15 AS SIZEPOS,
							stcsSize15Colour1 AS COLOR1,
							stcsSize15Colour2 AS COLOR2,
							stcsSize15Colour3 AS COLOR3,
							stcsSize15Colour4 AS COLOR4,
							stcsSize15Colour5 AS COLOR5,
							stcsSize15Colour6 AS COLOR6,
							stcsSize15Colour7 AS COLOR7,
							stcsSize15Colour8 AS COLOR8,
							stcsSize15Colour9 AS COLOR9,
							stcsSize15Colour10 AS COLOR10,
							stcsSize15Colour11 AS COLOR11,
							stcsSize15Colour12 AS COLOR12,
							stcsSize15Colour13 AS COLOR13,
							stcsSize15Colour14 AS COLOR14,
							stcsSize15Colour15 AS COLOR15,
							stcsSize15Colour16 AS COLOR16,
							stcsSize15Colour17 AS COLOR17,
							stcsSize15Colour18 AS COLOR18,
							stcsSize15Colour19 AS COLOR19,
							stcsSize15Colour20 AS COLOR20,
							stcsSize15Colour21 AS COLOR21,
							stcsSize15Colour22 AS COLOR22,
							stcsSize15Colour23 AS COLOR23,
							stcsSize15Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize15Colour1 + stcsSize15Colour2 + stcsSize15Colour3 + stcsSize15Colour4 + stcsSize15Colour5 + stcsSize15Colour6 + stcsSize15Colour7 +
						stcsSize15Colour8 + stcsSize15Colour9 + stcsSize15Colour10 + stcsSize15Colour11 + stcsSize15Colour12 + stcsSize15Colour13 + stcsSize15Colour14 +
						stcsSize15Colour15 + stcsSize15Colour16 + stcsSize15Colour17 + stcsSize15Colour18 + stcsSize15Colour19 + stcsSize15Colour20 + stcsSize15Colour21 +
						stcsSize15Colour22 + stcsSize15Colour23 + stcsSize15Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							16 AS SIZEPOS,
							stcsSize16Colour1 AS COLOR1,
							stcsSize16Colour2 AS COLOR2,
							stcsSize16Colour3 AS COLOR3,
							stcsSize16Colour4 AS COLOR4,
							stcsSize16Colour5 AS COLOR5,
							stcsSize16Colour6 AS COLOR6,
							stcsSize16Colour7 AS COLOR7,
							stcsSize16Colour8 AS COLOR8,
							stcsSize16Colour9 AS COLOR9,
							stcsSize16Colour10 AS COLOR10,
							stcsSize16Colour11 AS COLOR11,
							stcsSize16Colour12 AS COLOR12,
							stcsSize16Colour13 AS COLOR13,
							stcsSize16Colour14 AS COLOR14,
							stcsSize16Colour15 AS COLOR15,
							stcsSize16Colour16 AS COLOR16,
							stcsSize16Colour17 AS COLOR17,
							stcsSize16Colour18 AS COLOR18,
							stcsSize16Colour19 AS COLOR19,
							stcsSize16Colour20 AS COLOR20,
							stcsSize16Colour21 AS COLOR21,
							stcsSize16Colour22 AS COLOR22,
							stcsSize16Colour23 AS COLOR23,
							stcsSize16Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize16Colour1 + stcsSize16Colour2 + stcsSize16Colour3 + stcsSize16Colour4 + stcsSize16Colour5 + stcsSize16Colour6 + stcsSize16Colour7 +
						stcsSize16Colour8 + stcsSize16Colour9 + stcsSize16Colour10 + stcsSize16Colour11 + stcsSize16Colour12 + stcsSize16Colour13 + stcsSize16Colour14 +
						stcsSize16Colour15 + stcsSize16Colour16 + stcsSize16Colour17 + stcsSize16Colour18 + stcsSize16Colour19 + stcsSize16Colour20 + stcsSize16Colour21 +
						stcsSize16Colour22 + stcsSize16Colour23 + stcsSize16Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							17 AS SIZEPOS,
							stcsSize17Colour1 AS COLOR1,
							stcsSize17Colour2 AS COLOR2,
							stcsSize17Colour3 AS COLOR3,
							stcsSize17Colour4 AS COLOR4,
							stcsSize17Colour5 AS COLOR5,
							stcsSize17Colour6 AS COLOR6,
							stcsSize17Colour7 AS COLOR7,
							stcsSize17Colour8 AS COLOR8,
							stcsSize17Colour9 AS COLOR9,
							stcsSize17Colour10 AS COLOR10,
							stcsSize17Colour11 AS COLOR11,
							stcsSize17Colour12 AS COLOR12,
							stcsSize17Colour13 AS COLOR13,
							stcsSize17Colour14 AS COLOR14,
							stcsSize17Colour15 AS COLOR15,
							stcsSize17Colour16 AS COLOR16,
							stcsSize17Colour17 AS COLOR17,
							stcsSize17Colour18 AS COLOR18,
							stcsSize17Colour19 AS COLOR19,
							stcsSize17Colour20 AS COLOR20,
							stcsSize17Colour21 AS COLOR21,
							stcsSize17Colour22 AS COLOR22,
							stcsSize17Colour23 AS COLOR23,
							stcsSize17Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize17Colour1 + stcsSize17Colour2 + stcsSize17Colour3 + stcsSize17Colour4 + stcsSize17Colour5 + stcsSize17Colour6 + stcsSize17Colour7 +
						stcsSize17Colour8 + stcsSize17Colour9 + stcsSize17Colour10 + stcsSize17Colour11 + stcsSize17Colour12 + stcsSize17Colour13 + stcsSize17Colour14 +
						stcsSize17Colour15 + stcsSize17Colour16 + stcsSize17Colour17 + stcsSize17Colour18 + stcsSize17Colour19 + stcsSize17Colour20 + stcsSize17Colour21 +
						stcsSize17Colour22 + stcsSize17Colour23 + stcsSize17Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							18 AS SIZEPOS,
							stcsSize18Colour1 AS COLOR1,
							stcsSize18Colour2 AS COLOR2,
							stcsSize18Colour3 AS COLOR3,
							stcsSize18Colour4 AS COLOR4,
							stcsSize18Colour5 AS COLOR5,
							stcsSize18Colour6 AS COLOR6,
							stcsSize18Colour7 AS COLOR7,
							stcsSize18Colour8 AS COLOR8,
							stcsSize18Colour9 AS COLOR9,
							stcsSize18Colour10 AS COLOR10,
							stcsSize18Colour11 AS COLOR11,
							stcsSize18Colour12 AS COLOR12,
							stcsSize18Colour13 AS COLOR13,
							stcsSize18Colour14 AS COLOR14,
							stcsSize18Colour15 AS COLOR15,
							stcsSize18Colour16 AS COLOR16,
							stcsSize18Colour17 AS COLOR17,
							stcsSize18Colour18 AS COLOR18,
							stcsSize18Colour19 AS COLOR19,
							stcsSize18Colour20 AS COLOR20,
							stcsSize18Colour21 AS COLOR21,
							stcsSize18Colour22 AS COLOR22,
							stcsSize18Colour23 AS COLOR23,
							stcsSize18Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize18Colour1 + stcsSize18Colour2 + stcsSize18Colour3 + stcsSize18Colour4 + stcsSize18Colour5 + stcsSize18Colour6 + stcsSize18Colour7 +
						stcsSize18Colour8 + stcsSize18Colour9 + stcsSize18Colour10 + stcsSize18Colour11 + stcsSize18Colour12 + stcsSize18Colour13 + stcsSize18Colour14 +
						stcsSize18Colour15 + stcsSize18Colour16 + stcsSize18Colour17 + stcsSize18Colour18 + stcsSize18Colour19 + stcsSize18Colour20 + stcsSize18Colour21 +
						stcsSize18Colour22 + stcsSize18Colour23 + stcsSize18Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							19 AS SIZEPOS,
							stcsSize19Colour1 AS COLOR1,
							stcsSize19Colour2 AS COLOR2,
							stcsSize19Colour3 AS COLOR3,
							stcsSize19Colour4 AS COLOR4,
							stcsSize19Colour5 AS COLOR5,
							stcsSize19Colour6 AS COLOR6,
							stcsSize19Colour7 AS COLOR7,
							stcsSize19Colour8 AS COLOR8,
							stcsSize19Colour9 AS COLOR9,
							stcsSize19Colour10 AS COLOR10,
							stcsSize19Colour11 AS COLOR11,
							stcsSize19Colour12 AS COLOR12,
							stcsSize19Colour13 AS COLOR13,
							stcsSize19Colour14 AS COLOR14,
							stcsSize19Colour15 AS COLOR15,
							stcsSize19Colour16 AS COLOR16,
							stcsSize19Colour17 AS COLOR17,
							stcsSize19Colour18 AS COLOR18,
							stcsSize19Colour19 AS COLOR19,
							stcsSize19Colour20 AS COLOR20,
							stcsSize19Colour21 AS COLOR21,
							stcsSize19Colour22 AS COLOR22,
							stcsSize19Colour23 AS COLOR23,
							stcsSize19Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize19Colour1 + stcsSize19Colour2 + stcsSize19Colour3 + stcsSize19Colour4 + stcsSize19Colour5 + stcsSize19Colour6 + stcsSize19Colour7 +
						stcsSize19Colour8 + stcsSize19Colour9 + stcsSize19Colour10 + stcsSize19Colour11 + stcsSize19Colour12 + stcsSize19Colour13 + stcsSize19Colour14 +
						stcsSize19Colour15 + stcsSize19Colour16 + stcsSize19Colour17 + stcsSize19Colour18 + stcsSize19Colour19 + stcsSize19Colour20 + stcsSize19Colour21 +
						stcsSize19Colour22 + stcsSize19Colour23 + stcsSize19Colour24) <> 0
						UNION
						SELECT
							stcsFileId,
							stFileId,
							20 AS SIZEPOS,
							stcsSize20Colour1 AS COLOR1,
							stcsSize20Colour2 AS COLOR2,
							stcsSize20Colour3 AS COLOR3,
							stcsSize20Colour4 AS COLOR4,
							stcsSize20Colour5 AS COLOR5,
							stcsSize20Colour6 AS COLOR6,
							stcsSize20Colour7 AS COLOR7,
							stcsSize20Colour8 AS COLOR8,
							stcsSize20Colour9 AS COLOR9,
							stcsSize20Colour10 AS COLOR10,
							stcsSize20Colour11 AS COLOR11,
							stcsSize20Colour12 AS COLOR12,
							stcsSize20Colour13 AS COLOR13,
							stcsSize20Colour14 AS COLOR14,
							stcsSize20Colour15 AS COLOR15,
							stcsSize20Colour16 AS COLOR16,
							stcsSize20Colour17 AS COLOR17,
							stcsSize20Colour18 AS COLOR18,
							stcsSize20Colour19 AS COLOR19,
							stcsSize20Colour20 AS COLOR20,
							stcsSize20Colour21 AS COLOR21,
							stcsSize20Colour22 AS COLOR22,
							stcsSize20Colour23 AS COLOR23,
							stcsSize20Colour24 AS COLOR24
						FROM STCS
						WHERE (stcsSize20Colour1 + stcsSize20Colour2 + stcsSize20Colour3 + stcsSize20Colour4 + stcsSize20Colour5 + stcsSize20Colour6 + stcsSize20Colour7 +
						stcsSize20Colour8 + stcsSize20Colour9 + stcsSize20Colour10 + stcsSize20Colour11 + stcsSize20Colour12 + stcsSize20Colour13 + stcsSize20Colour14 +
						stcsSize20Colour15 + stcsSize20Colour16 + stcsSize20Colour17 + stcsSize20Colour18 + stcsSize20Colour19 + stcsSize20Colour20 + stcsSize20Colour21 +
						stcsSize20Colour22 + stcsSize20Colour23 + stcsSize20Colour24) <> 0) AS XM
							ON (STRN.STFILEID = XM.STFILEID)
						WHERE STRN.STDATE <= :dateTo";
		}

        /// <summary>
        /// Marks the text columns whose values are normalized before transfer. The base set is
        /// registered first and these names are added to it. Each name must match an alias from
        /// GetStatement exactly.
        /// </summary>
        protected override void SetNormalizedColumns()
		{
			// Calling the base first keeps its columns in the list. If this call were removed,
			// only the names below would be normalized.
			base.SetNormalizedColumns();
			// HEDOCCODE is the alias given to stDoc. What goes in this list is the alias the query
			// returns, not the STRN column name behind it.
			Properties.NormalizeColumns.Add("HEDOCCODE");
			// HELINECOMMENT and HELINECOMMENT2 come from stComment and stComment2. Each alias
			// needs its own entry, so adding only one of them leaves the other unnormalized.
			Properties.NormalizeColumns.Add("HELINECOMMENT");
			Properties.NormalizeColumns.Add("HELINECOMMENT2");
			// HEFOREIGNCUR comes from stForCncy. The related aliases HEFORIGNCURPRICE and
			// HEFOREIGNCURVALUE are not added here, so among them only this currency column is
			// normalized.
			Properties.NormalizeColumns.Add("HEFOREIGNCUR");
			// HELOTCODE comes from stLotCode. Its companion HELOTDATE is not added, so only the
			// code is normalized.
			Properties.NormalizeColumns.Add("HELOTCODE");
			// HESEARCHCODE comes from strSearchCode, whose name starts with "str" rather than the
			// "st" prefix of the other STRN columns.
			Properties.NormalizeColumns.Add("HESEARCHCODE");
			// HEDISTRICT, HEMUNICIPALITY and HECAUSE come from optional STRN columns. On databases
			// without those columns they hold the literal '' supplied by GetStatement, so
			// normalization receives an empty string for them.
			Properties.NormalizeColumns.Add("HEDISTRICT");
			// HEMUNICIPALITY is read from stDimos when that column exists in STRN.
			Properties.NormalizeColumns.Add("HEMUNICIPALITY");
            // HECAUSE is read from stAitia when that column exists in STRN.
            Properties.NormalizeColumns.Add("HECAUSE");
		}
    }
}
