/*
 * Reads purchase-order data from a Capital-system database as one flat SQL row set, and names
 * which of its columns go into the normalized-column list. It does this by overriding two members
 * of sedfPurchasesOrdersBase. GetStatement builds a single SELECT that combines document headers
 * (BMAST2), their lines (BLINE2) and per-size colour quantity grids (BM2CS). Every output column
 * gets an HE-prefixed alias, and the rows are filtered by a :dateTo parameter that has to be
 * supplied when the statement runs. Three header columns are read only when Db.ExistsInDB reports
 * them in BMAST2; otherwise an empty string literal fills their alias, so the row shape is the
 * same on every database. SetNormalizedColumns refers to the query's columns only through those
 * alias strings, so the aliases in both methods must stay identical.
 */
using Poseidon.Libs.Base;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// Tags the class with the string "Hercules", the Capital system type and its own class name.
    /// Because the third argument uses nameof, renaming the class changes that argument too, and
    /// whatever reads this attribute sees the new name without a separate edit.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, nameof(sedfPurchasesOrders))]
    public class sedfPurchasesOrders : sedfPurchasesOrdersBase
    {
        /// <summary>
        /// Returns the SQL text. Its derived table XM unpivots each BM2CS record, which holds 20
        /// size positions of 24 colour quantities each, into one row per size position. Each UNION
        /// branch takes one SizeN set, labels it SIZEPOS N, and keeps it only when its 24
        /// quantities sum to something other than zero. For example, a record with Size1 quantities
        /// 3,2,0,...,0 and all other sizes zero gives one XM row: SIZEPOS 1, COLOR1 3, COLOR2 2. A
        /// set containing a NULL sums to NULL and is dropped, and so is a set whose quantities
        /// cancel out to zero.
        /// </summary>
        protected override string GetStatement()
        {
            // BMAST2 is inner-joined to BLINE2 on pofileid, so a header without lines yields
            // nothing. XM is left-joined on BLINE2.pOFILEID = bm2csPos and pLONUM = bm2csLine. A
            // line with k kept size positions therefore yields k rows, each repeating every header
            // and line column. A line with none yields one row, with HESIZEPOS and every
            // HECOLORQTY column NULL. The final WHERE drops headers whose poStatus is '1' or NULL,
            // and keeps those dated on or before :dateTo, with no lower date bound.
            return @"SELECT
							BMAST2.poDate AS HEORDERDATE,
							BMAST2.pFileId AS HESUPPLIERID,
							BMAST2.PoDocum AS HEDOCCODE,
							BMAST2.poFileId AS HEDOCUMENTID,
                            BLINE2.pLONUM AS HEDOCLINEID,
							BMAST2.PoTransKind AS HETRANSKIND,
							BMAST2.poDelivMode AS HEDELIVMODE,
							BMAST2.poTextHandle AS HEDOCTEXTID,
							BLINE2.ploTextHandle AS HELINETEXTID,
							BLINE2.ploQuant AS HELINEQTY1,
							BLINE2.ploQuant2 AS HELINEQTY2,
							BLINE2.ploPrice AS HEPRICE,
							BLINE2.ploDisc AS HELINEDISCVAL,
							BLINE2.ploFpa AS HELINEFPACLASS,
							BLINE2.ploSpace AS HELINESTSPACEID,
							BLINE2.ploComm AS HELINECOMMENT,
							BLINE2.ploWeight AS HELINEWEIGHT,
							BLINE2.ploVolume AS HELINEVOL,
							BLINE2.ploDasm AS HELINEDASM,
							BLINE2.ploTax AS HELINETAX,
							BLINE2.ploLot AS HELOTCODE,
							BLINE2.ploLotEnd HELOTEND,
							BLINE2.ploDisc1 HELINEDISCPERC1,
							BLINE2.ploDisc2 HELINEDISCPERC2,
							ploSearchCode AS HESEARCHCODE,
							SfILEID AS HEITEMID,
							XM.SIZEPOS HESIZEPOS,
							XM.COLOR1 AS HECOLORQTY1,
							XM.COLOR2 AS HECOLORQTY2,
							XM.COLOR3 AS HECOLORQTY3,
							XM.COLOR4 AS HECOLORQTY4,
							XM.COLOR5 AS HECOLORQTY5,
							XM.COLOR6 AS HECOLORQTY6,
							XM.COLOR7 AS HECOLORQTY7,
							XM.COLOR8 AS HECOLORQTY8,
							XM.COLOR9 AS HECOLORQTY9,
							XM.COLOR10 AS HECOLORQTY10,
							XM.COLOR11 AS HECOLORQTY11,
							XM.COLOR12 AS HECOLORQTY12,
							XM.COLOR13 AS HECOLORQTY13,
							XM.COLOR14 AS HECOLORQTY14,
							XM.COLOR15 AS HECOLORQTY15,
							XM.COLOR16 AS HECOLORQTY16,
							XM.COLOR17 AS HECOLORQTY17,
							XM.COLOR18 AS HECOLORQTY18,
							XM.COLOR19 AS HECOLORQTY19,
							XM.COLOR20 AS HECOLORQTY20,
							XM.COLOR21 AS HECOLORQTY21,
							XM.COLOR22 AS HECOLORQTY22,
							XM.COLOR23 AS HECOLORQTY23,
							XM.COLOR24 AS HECOLORQTY24,
							" + (Db.ExistsInDB("BMAST2", "poNoFpaLaws") ? "BMAST2.poNoFpaLaws" : "''") + @" AS HENOFPALAWID,
							BMAST2.poSubsCode AS HEBILLSPLRBRANCH,
							" + (Db.ExistsInDB("BMAST2", "poSentToShop") ? "BMAST2.poSentToShop" : "''") + @" AS HEDELIVBRANCHID,
							BMAST2.poNonVAT AS HEVATEXCLUDED,
							BMAST2.poInsDate AS HEINSDATE,
							" + (Db.ExistsInDB("BMAST2", "poTrNumsId") ? "BMAST2.poTrNumsId" : "''") + @" AS HEDOCID,
							BMAST2.poExpKind1 AS HEEXPKIND1,
							BMAST2.poExpKind2 AS HEEXPKIND2,
							BMAST2.poExpenses1 AS HEEXPVALUE1,
							BMAST2.poExpenses2 AS HEEXPVALUE2,
							BMAST2.poPayIds1 AS HEPAYID1,
							BMAST2.poPayIds2 AS HEPAYID2,
							BMAST2.poPayIds3 AS HEPAYID3,
							BMAST2.poPayIds4 AS HEPAYID4,
							BMAST2.poLocation AS HEDOCUMENTSTORE,
							BMAST2.poSalesman AS HESALESMANID,
							BMAST2.poPayMode AS HEDOCPAYMENTCODE,
							BMAST2.poForCrncy AS HEFOREIGNCURCODE,
							BMAST2.poCurrncy AS HEFOREIGNCURVAL,
							BMAST2.poGrossVal HEDOCGRROSSVAL,
							BMAST2.poPerDiscnt AS HEDOCDISCPERC,
							BMAST2.poAddress AS HEDELIVADDR,
							BMAST2.poEECExp AS HESOEECEXP,
							BMAST2.poConvFrom AS HESOCONVFROM,
							BMAST2.poConvTo AS HESOCONVTO,
							BMAST2.poEECDate AS HESOEECDATE
						FROM BMAST2
						INNER JOIN BLINE2
							ON BMAST2.pofileid = BLINE2.pofileid
						LEFT JOIN (SELECT
							1 AS SIZEPOS,
							BM2CSSize1Colour1 AS COLOR1,
							BM2CSSize1Colour2 AS COLOR2,
							BM2CSSize1Colour3 AS COLOR3,
							BM2CSSize1Colour4 AS COLOR4,
							BM2CSSize1Colour5 AS COLOR5,
							BM2CSSize1Colour6 AS COLOR6,
							BM2CSSize1Colour7 AS COLOR7,
							BM2CSSize1Colour8 AS COLOR8,
							BM2CSSize1Colour9 AS COLOR9,
							BM2CSSize1Colour10 AS COLOR10,
							BM2CSSize1Colour11 AS COLOR11,
							BM2CSSize1Colour12 AS COLOR12,
							BM2CSSize1Colour13 AS COLOR13,
							BM2CSSize1Colour14 AS COLOR14,
							BM2CSSize1Colour15 AS COLOR15,
							BM2CSSize1Colour16 AS COLOR16,
							BM2CSSize1Colour17 AS COLOR17,
							BM2CSSize1Colour18 AS COLOR18,
							BM2CSSize1Colour19 AS COLOR19,
							BM2CSSize1Colour20 AS COLOR20,
							BM2CSSize1Colour21 AS COLOR21,
							BM2CSSize1Colour22 AS COLOR22,
							BM2CSSize1Colour23 AS COLOR23,
							BM2CSSize1Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize1Colour1 + BM2CSSize1Colour2 + BM2CSSize1Colour3 + BM2CSSize1Colour4 +
						BM2CSSize1Colour5 + BM2CSSize1Colour6 + BM2CSSize1Colour7 + BM2CSSize1Colour8 +
						BM2CSSize1Colour9 + BM2CSSize1Colour10 + BM2CSSize1Colour11 + BM2CSSize1Colour12 +
						BM2CSSize1Colour13 + BM2CSSize1Colour14 + BM2CSSize1Colour15 + BM2CSSize1Colour16 +
						BM2CSSize1Colour17 + BM2CSSize1Colour18 + BM2CSSize1Colour19 + BM2CSSize1Colour20 +
						BM2CSSize1Colour21 + BM2CSSize1Colour22 + BM2CSSize1Colour23 + BM2CSSize1Colour24) <> 0
						UNION
						SELECT
							2 AS SIZEPOS,
							BM2CSSize2Colour1 AS COLOR1,
							BM2CSSize2Colour2 AS COLOR2,
							BM2CSSize2Colour3 AS COLOR3,
							BM2CSSize2Colour4 AS COLOR4,
							BM2CSSize2Colour5 AS COLOR5,
							BM2CSSize2Colour6 AS COLOR6,
							BM2CSSize2Colour7 AS COLOR7,
							BM2CSSize2Colour8 AS COLOR8,
							BM2CSSize2Colour9 AS COLOR9,
							BM2CSSize2Colour10 AS COLOR10,
							BM2CSSize2Colour11 AS COLOR11,
							BM2CSSize2Colour12 AS COLOR12,
							BM2CSSize2Colour13 AS COLOR13,
							BM2CSSize2Colour14 AS COLOR14,
							BM2CSSize2Colour15 AS COLOR15,
							BM2CSSize2Colour16 AS COLOR16,
							BM2CSSize2Colour17 AS COLOR17,
							BM2CSSize2Colour18 AS COLOR18,
							BM2CSSize2Colour19 AS COLOR19,
							BM2CSSize2Colour20 AS COLOR20,
							BM2CSSize2Colour21 AS COLOR21,
							BM2CSSize2Colour22 AS COLOR22,
							BM2CSSize2Colour23 AS COLOR23,
							BM2CSSize2Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize2Colour1 + BM2CSSize2Colour2 + BM2CSSize2Colour3 + BM2CSSize2Colour4 +
						BM2CSSize2Colour5 + BM2CSSize2Colour6 + BM2CSSize2Colour7 + BM2CSSize2Colour8 +
						BM2CSSize2Colour9 + BM2CSSize2Colour10 + BM2CSSize2Colour11 + BM2CSSize2Colour12 +
						BM2CSSize2Colour13 + BM2CSSize2Colour14 + BM2CSSize2Colour15 + BM2CSSize2Colour16 +
						BM2CSSize2Colour17 + BM2CSSize2Colour18 + BM2CSSize2Colour19 + BM2CSSize2Colour20 +
						BM2CSSize2Colour21 + BM2CSSize2Colour22 + BM2CSSize2Colour23 + BM2CSSize2Colour24) <> 0
						UNION
						SELECT
							3 AS SIZEPOS,
							BM2CSSize3Colour1 AS COLOR1,
							BM2CSSize3Colour2 AS COLOR2,
							BM2CSSize3Colour3 AS COLOR3,
							BM2CSSize3Colour4 AS COLOR4,
							BM2CSSize3Colour5 AS COLOR5,
							BM2CSSize3Colour6 AS COLOR6,
							BM2CSSize3Colour7 AS COLOR7,
							BM2CSSize3Colour8 AS COLOR8,
							BM2CSSize3Colour9 AS COLOR9,
							BM2CSSize3Colour10 AS COLOR10,
							BM2CSSize3Colour11 AS COLOR11,
							BM2CSSize3Colour12 AS COLOR12,
							BM2CSSize3Colour13 AS COLOR13,
							BM2CSSize3Colour14 AS COLOR14,
							BM2CSSize3Colour15 AS COLOR15,
							BM2CSSize3Colour16 AS COLOR16,
							BM2CSSize3Colour17 AS COLOR17,
							BM2CSSize3Colour18 AS COLOR18,
							BM2CSSize3Colour19 AS COLOR19,
							BM2CSSize3Colour20 AS COLOR20,
							BM2CSSize3Colour21 AS COLOR21,
							BM2CSSize3Colour22 AS COLOR22,
							BM2CSSize3Colour23 AS COLOR23,
							BM2CSSize3Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize3Colour1 + BM2CSSize3Colour2 + BM2CSSize3Colour3 + BM2CSSize3Colour4 +
						BM2CSSize3Colour5 + BM2CSSize3Colour6 + BM2CSSize3Colour7 + BM2CSSize3Colour8 +
						BM2CSSize3Colour9 + BM2CSSize3Colour10 + BM2CSSize3Colour11 + BM2CSSize3Colour12 +
						BM2CSSize3Colour13 + BM2CSSize3Colour14 + BM2CSSize3Colour15 + BM2CSSize3Colour16 +
						BM2CSSize3Colour17 + BM2CSSize3Colour18 + BM2CSSize3Colour19 + BM2CSSize3Colour20 +
						BM2CSSize3Colour21 + BM2CSSize3Colour22 + BM2CSSize3Colour23 + BM2CSSize3Colour24) <> 0
						UNION
						SELECT
							4 AS SIZEPOS,
							BM2CSSize4Colour1 AS COLOR1,
							BM2CSSize4Colour2 AS COLOR2,
							BM2CSSize4Colour3 AS COLOR3,
							BM2CSSize4Colour4 AS COLOR4,
							BM2CSSize4Colour5 AS COLOR5,
							BM2CSSize4Colour6 AS COLOR6,
							BM2CSSize4Colour7 AS COLOR7,
							BM2CSSize4Colour8 AS COLOR8,
							BM2CSSize4Colour9 AS COLOR9,
							BM2CSSize4Colour10 AS COLOR10,
							BM2CSSize4Colour11 AS COLOR11,
							BM2CSSize4Colour12 AS COLOR12,
							BM2CSSize4Colour13 AS COLOR13,
							BM2CSSize4Colour14 AS COLOR14,
							BM2CSSize4Colour15 AS COLOR15,
							BM2CSSize4Colour16 AS COLOR16,
							BM2CSSize4Colour17 AS COLOR17,
							BM2CSSize4Colour18 AS COLOR18,
							BM2CSSize4Colour19 AS COLOR19,
							BM2CSSize4Colour20 AS COLOR20,
							BM2CSSize4Colour21 AS COLOR21,
							BM2CSSize4Colour22 AS COLOR22,
							BM2CSSize4Colour23 AS COLOR23,
							BM2CSSize4Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize4Colour1 + BM2CSSize4Colour2 + BM2CSSize4Colour3 + BM2CSSize4Colour4 +
						BM2CSSize4Colour5 + BM2CSSize4Colour6 + BM2CSSize4Colour7 + BM2CSSize4Colour8 +
						BM2CSSize4Colour9 + BM2CSSize4Colour10 + BM2CSSize4Colour11 + BM2CSSize4Colour12 +
						BM2CSSize4Colour13 + BM2CSSize4Colour14 + BM2CSSize4Colour15 + BM2CSSize4Colour16 +
						BM2CSSize4Colour17 + BM2CSSize4Colour18 + BM2CSSize4Colour19 + BM2CSSize4Colour20 +
						BM2CSSize4Colour21 + BM2CSSize4Colour22 + BM2CSSize4Colour23 + BM2CSSize4Colour24) <> 0
						UNION
						SELECT
							5 AS SIZEPOS,
							BM2CSSize5Colour1 AS COLOR1,
							BM2CSSize5Colour2 AS COLOR2,
							BM2CSSize5Colour3 AS COLOR3,
							BM2CSSize5Colour4 AS COLOR4,
							BM2CSSize5Colour5 AS COLOR5,
							BM2CSSize5Colour6 AS COLOR7,
							BM2CSSize5Colour7 AS COLOR7,
							BM2CSSize5Colour8 AS COLOR8,
							BM2CSSize5Colour9 AS COLOR9,
							BM2CSSize5Colour10 AS COLOR10,
							BM2CSSize5Colour11 AS COLOR11,
							BM2CSSize5Colour12 AS COLOR12,
							BM2CSSize5Colour13 AS COLOR13,
							BM2CSSize5Colour14 AS COLOR14,
							BM2CSSize5Colour15 AS COLOR15,
							BM2CSSize5Colour16 AS COLOR16,
							BM2CSSize5Colour17 AS COLOR17,
							BM2CSSize5Colour18 AS COLOR18,
							BM2CSSize5Colour19 AS COLOR19,
							BM2CSSize5Colour20 AS COLOR20,
							BM2CSSize5Colour21 AS COLOR21,
							BM2CSSize5Colour22 AS COLOR22,
							BM2CSSize5Colour23 AS COLOR23,
							BM2CSSize5Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize5Colour1 + BM2CSSize5Colour2 + BM2CSSize5Colour3 + BM2CSSize5Colour4 +
						BM2CSSize5Colour5 + BM2CSSize5Colour6 + BM2CSSize5Colour7 + BM2CSSize5Colour8 +
						BM2CSSize5Colour9 + BM2CSSize5Colour10 + BM2CSSize5Colour11 + BM2CSSize5Colour12 +
						BM2CSSize5Colour13 + BM2CSSize5Colour14 + BM2CSSize5Colour15 + BM2CSSize5Colour16 +
						BM2CSSize5Colour17 + BM2CSSize5Colour18 + BM2CSSize5Colour19 + BM2CSSize5Colour20 +
						BM2CSSize5Colour21 + BM2CSSize5Colour22 + BM2CSSize5Colour23 + BM2CSSize5Colour24) <> 0
						UNION
						SELECT
							6 AS SIZEPOS,
							BM2CSSize6Colour1 AS COLOR1,
							BM2CSSize6Colour2 AS COLOR2,
							BM2CSSize6Colour3 AS COLOR3,
							BM2CSSize6Colour4 AS COLOR4,
							BM2CSSize6Colour5 AS COLOR5,
							BM2CSSize6Colour6 AS COLOR6,
							BM2CSSize6Colour7 AS COLOR7,
							BM2CSSize6Colour8 AS COLOR8,
							BM2CSSize6Colour9 AS COLOR9,
							BM2CSSize6Colour10 AS COLOR10,
							BM2CSSize6Colour11 AS COLOR11,
							BM2CSSize6Colour12 AS COLOR12,
							BM2CSSize6Colour13 AS COLOR13,
							BM2CSSize6Colour14 AS COLOR14,
							BM2CSSize6Colour15 AS COLOR15,
							BM2CSSize6Colour16 AS COLOR16,
							BM2CSSize6Colour17 AS COLOR17,
							BM2CSSize6Colour18 AS COLOR18,
							BM2CSSize6Colour19 AS COLOR19,
							BM2CSSize6Colour20 AS COLOR20,
							BM2CSSize6Colour21 AS COLOR21,
							BM2CSSize6Colour22 AS COLOR22,
							BM2CSSize6Colour23 AS COLOR23,
							BM2CSSize6Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize6Colour1 + BM2CSSize6Colour2 + BM2CSSize6Colour3 + BM2CSSize6Colour4 +
						BM2CSSize6Colour5 + BM2CSSize6Colour6 + BM2CSSize6Colour7 + BM2CSSize6Colour8 +
						BM2CSSize6Colour9 + BM2CSSize6Colour10 + BM2CSSize6Colour11 + BM2CSSize6Colour12 +
						BM2CSSize6Colour13 + BM2CSSize6Colour14 + BM2CSSize6Colour15 + BM2CSSize6Colour16 +
						BM2CSSize6Colour17 + BM2CSSize6Colour18 + BM2CSSize6Colour19 + BM2CSSize6Colour20 +
						BM2CSSize6Colour21 + BM2CSSize6Colour22 + BM2CSSize6Colour23 + BM2CSSize6Colour24) <> 0
						UNION
						SELECT
							7 AS SIZEPOS,
							BM2CSSize7Colour1 AS COLOR1,
							BM2CSSize7Colour2 AS COLOR2,
							BM2CSSize7Colour3 AS COLOR3,
							BM2CSSize7Colour4 AS COLOR4,
							BM2CSSize7Colour5 AS COLOR5,
							BM2CSSize7Colour6 AS COLOR6,
							BM2CSSize7Colour7 AS COLOR7,
							BM2CSSize7Colour8 AS COLOR8,
							BM2CSSize7Colour9 AS COLOR9,
							BM2CSSize7Colour10 AS COLOR10,
							BM2CSSize7Colour11 AS COLOR11,
							BM2CSSize7Colour12 AS COLOR12,
							BM2CSSize7Colour13 AS COLOR13,
							BM2CSSize7Colour14 AS COLOR14,
							BM2CSSize7Colour15 AS COLOR15,
							BM2CSSize7Colour16 AS COLOR16,
							BM2CSSize7Colour17 AS COLOR17,
							BM2CSSize7Colour18 AS COLOR18,
							BM2CSSize7Colour19 AS COLOR19,
							BM2CSSize7Colour20 AS COLOR20,
							BM2CSSize7Colour21 AS COLOR21,
							BM2CSSize7Colour22 AS COLOR22,
							BM2CSSize7Colour23 AS COLOR23,
							BM2CSSize7Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize7Colour1 + BM2CSSize7Colour2 + BM2CSSize7Colour3 + BM2CSSize7Colour4 +
						BM2CSSize7Colour5 + BM2CSSize7Colour6 + BM2CSSize7Colour7 + BM2CSSize7Colour8 +
						BM2CSSize7Colour9 + BM2CSSize7Colour10 + BM2CSSize7Colour11 + BM2CSSize7Colour12 +
						BM2CSSize7Colour13 + BM2CSSize7Colour14 + BM2CSSize7Colour15 + BM2CSSize7Colour16 +
						BM2CSSize7Colour17 + BM2CSSize7Colour18 + BM2CSSize7Colour19 + BM2CSSize7Colour20 +
						BM2CSSize7Colour21 + BM2CSSize7Colour22 + BM2CSSize7Colour23 + BM2CSSize7Colour24) <> 0
						UNION
						SELECT
							8 AS SIZEPOS,
							BM2CSSize8Colour1 AS COLOR1,
							BM2CSSize8Colour2 AS COLOR2,
							BM2CSSize8Colour3 AS COLOR3,
							BM2CSSize8Colour4 AS COLOR4,
							BM2CSSize8Colour5 AS COLOR5,
							BM2CSSize8Colour6 AS COLOR6,
							BM2CSSize8Colour7 AS COLOR7,
							BM2CSSize8Colour8 AS COLOR8,
							BM2CSSize8Colour9 AS COLOR9,
							BM2CSSize8Colour10 AS COLOR10,
							BM2CSSize8Colour11 AS COLOR11,
							BM2CSSize8Colour12 AS COLOR12,
							BM2CSSize8Colour13 AS COLOR13,
							BM2CSSize8Colour14 AS COLOR14,
							BM2CSSize8Colour15 AS COLOR15,
							BM2CSSize8Colour16 AS COLOR16,
							BM2CSSize8Colour17 AS COLOR17,
							BM2CSSize8Colour18 AS COLOR18,
							BM2CSSize8Colour19 AS COLOR19,
							BM2CSSize8Colour20 AS COLOR20,
							BM2CSSize8Colour21 AS COLOR21,
							BM2CSSize8Colour22 AS COLOR22,
							BM2CSSize8Colour23 AS COLOR23,
							BM2CSSize8Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize8Colour1 + BM2CSSize8Colour2 + BM2CSSize8Colour3 + BM2CSSize8Colour4 +
						BM2CSSize8Colour5 + BM2CSSize8Colour6 + BM2CSSize8Colour7 + BM2CSSize8Colour8 +
						BM2CSSize8Colour9 + BM2CSSize8Colour10 + BM2CSSize8Colour11 + BM2CSSize8Colour12 +
						BM2CSSize8Colour13 + BM2CSSize8Colour14 + BM2CSSize8Colour15 + BM2CSSize8Colour16 +
						BM2CSSize8Colour17 + BM2CSSize8Colour18 + BM2CSSize8Colour19 + BM2CSSize8Colour20 +
						BM2CSSize8Colour21 + BM2CSSize8Colour22 + BM2CSSize8Colour23 + BM2CSSize8Colour24) <> 0
						UNION
						SELECT
							9 AS SIZEPOS,
							BM2CSSize9Colour1 AS COLOR1,
							BM2CSSize9Colour2 AS COLOR2,
							BM2CSSize9Colour3 AS COLOR3,
							BM2CSSize9Colour4 AS COLOR4,
							BM2CSSize9Colour5 AS COLOR5,
							BM2CSSize9Colour6 AS COLOR6,
							BM2CSSize9Colour7 AS COLOR7,
							BM2CSSize9Colour8 AS COLOR8,
							BM2CSSize9Colour9 AS COLOR9,
							BM2CSSize9Colour10 AS COLOR10,
							BM2CSSize9Colour11 AS COLOR11,
							BM2CSSize9Colour12 AS COLOR12,
							BM2CSSize9Colour13 AS COLOR13,
							BM2CSSize9Colour14 AS COLOR14,
							BM2CSSize9Colour15 AS COLOR15,
							BM2CSSize9Colour16 AS COLOR16,
							BM2CSSize9Colour17 AS COLOR17,
							BM2CSSize9Colour18 AS COLOR18,
							BM2CSSize9Colour19 AS COLOR19,
							BM2CSSize9Colour20 AS COLOR20,
							BM2CSSize9Colour21 AS COLOR21,
							BM2CSSize9Colour22 AS COLOR22,
							BM2CSSize9Colour23 AS COLOR23,
							BM2CSSize9Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize9Colour1 + BM2CSSize9Colour2 + BM2CSSize9Colour3 + BM2CSSize9Colour4 +
						BM2CSSize9Colour5 + BM2CSSize9Colour6 + BM2CSSize9Colour7 + BM2CSSize9Colour8 +
						BM2CSSize9Colour9 + BM2CSSize9Colour10 + BM2CSSize9Colour11 + BM2CSSize9Colour12 +
						BM2CSSize9Colour13 + BM2CSSize9Colour14 + BM2CSSize9Colour15 + BM2CSSize9Colour16 +
						BM2CSSize9Colour17 + BM2CSSize9Colour18 + BM2CSSize9Colour19 + BM2CSSize9Colour20 +
						BM2CSSize9Colour21 + BM2CSSize9Colour22 + BM2CSSize9Colour23 + BM2CSSize9Colour24) <> 0
						UNION
						SELECT
							10 AS SIZEPOS,
							BM2CSSize10Colour1 AS COLOR1,
							BM2CSSize10Colour2 AS COLOR2,
							BM2CSSize10Colour3 AS COLOR3,
							BM2CSSize10Colour4 AS COLOR4,
							BM2CSSize10Colour5 AS COLOR5,
							BM2CSSize10Colour6 AS COLOR6,
							BM2CSSize10Colour7 AS COLOR7,
							BM2CSSize10Colour8 AS COLOR8,
							BM2CSSize10Colour9 AS COLOR9,
							BM2CSSize10Colour10 AS COLOR10,
							BM2CSSize10Colour11 AS COLOR11,
							BM2CSSize10Colour12 AS COLOR12,
							BM2CSSize10Colour13 AS COLOR13,
							BM2CSSize10Colour14 AS COLOR14,
							BM2CSSize10Colour15 AS COLOR15,
							BM2CSSize10Colour16 AS COLOR16,
							BM2CSSize10Colour17 AS COLOR17,
							BM2CSSize10Colour18 AS COLOR18,
							BM2CSSize10Colour19 AS COLOR19,
							BM2CSSize10Colour20 AS COLOR20,
							BM2CSSize10Colour21 AS COLOR21,
							BM2CSSize10Colour22 AS COLOR22,
							BM2CSSize10Colour23 AS COLOR23,
							BM2CSSize10Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize10Colour1 + BM2CSSize10Colour2 + BM2CSSize10Colour3 + BM2CSSize10Colour4 +
						BM2CSSize10Colour5 + BM2CSSize10Colour6 + BM2CSSize10Colour7 + BM2CSSize10Colour8 +
						BM2CSSize10Colour9 + BM2CSSize10Colour10 + BM2CSSize10Colour11 + BM2CSSize10Colour12 +
						BM2CSSize10Colour13 + BM2CSSize10Colour14 + BM2CSSize10Colour15 + BM2CSSize10Colour16 +
						BM2CSSize10Colour17 + BM2CSSize10Colour18 + BM2CSSize10Colour19 + BM2CSSize10Colour20 +
						BM2CSSize10Colour21 + BM2CSSize10Colour22 + BM2CSSize10Colour23 + BM2CSSize10Colour24) <> 0
						UNION
						SELECT
							11 AS SIZEPOS,
							BM2CSSize11Colour1 AS COLOR1,
							BM2CSSize11Colour2 AS COLOR2,
							BM2CSSize11Colour3 AS COLOR3,
							BM2CSSize11Colour4 AS COLOR4,
							BM2CSSize11Colour5 AS COLOR5,
							BM2CSSize11Colour6 AS COLOR6,
							BM2CSSize11Colour7 AS COLOR7,
							BM2CSSize11Colour8 AS COLOR8,
							BM2CSSize11Colour9 AS COLOR9,
							BM2CSSize11Colour10 AS COLOR10,
							BM2CSSize11Colour11 AS COLOR11,
							BM2CSSize11Colour12 AS COLOR12,
							BM2CSSize11Colour13 AS COLOR13,
							BM2CSSize11Colour14 AS COLOR14,
							BM2CSSize11Colour15 AS COLOR15,
							BM2CSSize11Colour16 AS COLOR16,
							BM2CSSize11Colour17 AS COLOR17,
							BM2CSSize11Colour18 AS COLOR18,
							BM2CSSize11Colour19 AS COLOR19,
							BM2CSSize11Colour20 AS COLOR20,
							BM2CSSize11Colour21 AS COLOR21,
							BM2CSSize11Colour22 AS COLOR22,
							BM2CSSize11Colour23 AS COLOR23,
							BM2CSSize11Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize11Colour1 + BM2CSSize11Colour2 + BM2CSSize11Colour3 + BM2CSSize11Colour4 +
						BM2CSSize11Colour5 + BM2CSSize11Colour6 + BM2CSSize11Colour7 + BM2CSSize11Colour8 +
						BM2CSSize11Colour9 + BM2CSSize11Colour10 + BM2CSSize11Colour11 + BM2CSSize11Colour12 +
						BM2CSSize11Colour13 + BM2CSSize11Colour14 + BM2CSSize11Colour15 + BM2CSSize11Colour16 +
						BM2CSSize11Colour17 + BM2CSSize11Colour18 + BM2CSSize11Colour19 + BM2CSSize11Colour20 +
						BM2CSSize11Colour21 + BM2CSSize11Colour22 + BM2CSSize11Colour23 + BM2CSSize11Colour24) <> 0
						UNION
						SELECT
							12 AS SIZEPOS,
							BM2CSSize12Colour1 AS COLOR1,
							BM2CSSize12Colour2 AS COLOR2,
							BM2CSSize12Colour3 AS COLOR3,
							BM2CSSize12Colour4 AS COLOR4,
							BM2CSSize12Colour5 AS COLOR5,
							BM2CSSize12Colour6 AS COLOR6,
							BM2CSSize12Colour7 AS COLOR7,
							BM2CSSize12Colour8 AS COLOR8,
							BM2CSSize12Colour9 AS COLOR9,
							BM2CSSize12Colour10 AS COLOR10,
							BM2CSSize12Colour11 AS COLOR11,
							BM2CSSize12Colour12 AS COLOR12,
							BM2CSSize12Colour13 AS COLOR13,
							BM2CSSize12Colour14 AS COLOR14,
							BM2CSSize12Colour15 AS COLOR15,
							BM2CSSize12Colour16 AS COLOR16,
							BM2CSSize12Colour17 AS COLOR17,
							BM2CSSize12Colour18 AS COLOR18,
							BM2CSSize12Colour19 AS COLOR19,
							BM2CSSize12Colour20 AS COLOR20,
							BM2CSSize12Colour21 AS COLOR21,
							BM2CSSize12Colour22 AS COLOR22,
							BM2CSSize12Colour23 AS COLOR23,
							BM2CSSize12Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize12Colour1 + BM2CSSize12Colour2 + BM2CSSize12Colour3 + BM2CSSize12Colour4 +
						BM2CSSize12Colour5 + BM2CSSize12Colour6 + BM2CSSize12Colour7 + BM2CSSize12Colour8 +
						BM2CSSize12Colour9 + BM2CSSize12Colour10 + BM2CSSize12Colour11 + BM2CSSize12Colour12 +
						BM2CSSize12Colour13 + BM2CSSize12Colour14 + BM2CSSize12Colour15 + BM2CSSize12Colour16 +
						BM2CSSize12Colour17 + BM2CSSize12Colour18 + BM2CSSize12Colour19 + BM2CSSize12Colour20 +
						BM2CSSize12Colour21 + BM2CSSize12Colour22 + BM2CSSize12Colour23 + BM2CSSize12Colour24) <> 0
						UNION
						SELECT
							13 AS SIZEPOS,
							BM2CSSize13Colour1 AS COLOR1,
							BM2CSSize13Colour2 AS COLOR2,
							BM2CSSize13Colour3 AS COLOR3,
							BM2CSSize13Colour4 AS COLOR4,
							BM2CSSize13Colour5 AS COLOR5,
							BM2CSSize13Colour6 AS COLOR6,
							BM2CSSize13Colour7 AS COLOR7,
							BM2CSSize13Colour8 AS COLOR8,
							BM2CSSize13Colour9 AS COLOR9,
							BM2CSSize13Colour10 AS COLOR10,
							BM2CSSize13Colour11 AS COLOR11,
							BM2CSSize13Colour12 AS COLOR12,
							BM2CSSize13Colour13 AS COLOR13,
							BM2CSSize13Colour14 AS COLOR14,
							BM2CSSize13Colour15 AS COLOR15,
							BM2CSSize13Colour16 AS COLOR16,
							BM2CSSize13Colour17 AS COLOR17,
							BM2CSSize13Colour18 AS COLOR18,
							BM2CSSize13Colour19 AS COLOR19,
							BM2CSSize13Colour20 AS COLOR20,
							BM2CSSize13Colour21 AS COLOR21,
							BM2CSSize13Colour22 AS COLOR22,
							BM2CSSize13Colour23 AS COLOR23,
							BM2CSSize13Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize13Colour1 + BM2CSSize13Colour2 + BM2CSSize13Colour3 + BM2CSSize13Colour4 +
						BM2CSSize13Colour5 + BM2CSSize13Colour6 + BM2CSSize13Colour7 + BM2CSSize13Colour8 +
						BM2CSSize13Colour9 + BM2CSSize13Colour10 + BM2CSSize13Colour11 + BM2CSSize13Colour12 +
						BM2CSSize13Colour13 + BM2CSSize13Colour14 + BM2CSSize13Colour15 + BM2CSSize13Colour16 +
						BM2CSSize13Colour17 + BM2CSSize13Colour18 + BM2CSSize13Colour19 + BM2CSSize13Colour20 +
						BM2CSSize13Colour21 + BM2CSSize13Colour22 + BM2CSSize13Colour23 + BM2CSSize13Colour24) <> 0
						UNION
						SELECT
							14 AS SIZEPOS,
							BM2CSSize14Colour1 AS COLOR1,
							BM2CSSize14Colour2 AS COLOR2,
							BM2CSSize14Colour3 AS COLOR3,
							BM2CSSize14Colour4 AS COLOR4,
							BM2CSSize14Colour5 AS COLOR5,
							BM2CSSize14Colour6 AS COLOR6,
							BM2CSSize14Colour7 AS COLOR7,
							BM2CSSize14Colour8 AS COLOR8,
							BM2CSSize14Colour9 AS COLOR9,
							BM2CSSize14Colour10 AS COLOR10,
							BM2CSSize14Colour11 AS COLOR11,
							BM2CSSize14Colour12 AS COLOR12,
							BM2CSSize14Colour13 AS COLOR13,
							BM2CSSize14Colour14 AS COLOR14,
							BM2CSSize14Colour15 AS COLOR15,
							BM2CSSize14Colour16 AS COLOR16,
							BM2CSSize14Colour17 AS COLOR17,
							BM2CSSize14Colour18 AS COLOR18,
							BM2CSSize14Colour19 AS COLOR19,
							BM2CSSize14Colour20 AS COLOR20,
							BM2CSSize14Colour21 AS COLOR21,
							BM2CSSize14Colour22 AS COLOR22,
							BM2CSSize14Colour23 AS COLOR23,
							BM2CSSize14Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize14Colour1 + BM2CSSize14Colour2 + BM2CSSize14Colour3 + BM2CSSize14Colour4 +
						BM2CSSize14Colour5 + BM2CSSize14Colour6 + BM2CSSize14Colour7 + BM2CSSize14Colour8 +
						BM2CSSize14Colour9 + BM2CSSize14Colour10 + BM2CSSize14Colour11 + BM2CSSize14Colour12 +
						BM2CSSize14Colour13 + BM2CSSize14Colour14 + BM2CSSize14Colour15 + BM2CSSize14Colour16 +
						BM2CSSize14Colour17 + BM2CSSize14Colour18 + BM2CSSize14Colour19 + BM2CSSize14Colour20 +
						BM2CSSize14Colour21 + BM2CSSize14Colour22 + BM2CSSize14Colour23 + BM2CSSize14Colour24) <> 0
						UNION
						SELECT
							15 AS SIZEPOS,
							BM2CSSize15Colour1 AS COLOR1,
							BM2CSSize15Colour2 AS COLOR2,
							BM2CSSize15Colour3 AS COLOR3,
							BM2CSSize15Colour4 AS COLOR4,
							BM2CSSize15Colour5 AS COLOR5,
							BM2CSSize15Colour6 AS COLOR6,
							BM2CSSize15Colour7 AS COLOR7,
							BM2CSSize15Colour8 AS COLOR8,
							BM2CSSize15Colour9 AS COLOR9,
							BM2CSSize15Colour10 AS COLOR10,
							BM2CSSize15Colour11 AS COLOR11,
							BM2CSSize15Colour12 AS COLOR12,
							BM2CSSize15Colour13 AS COLOR13,
							BM2CSSize15Colour14 AS COLOR14,
							BM2CSSize15Colour15 AS COLOR15,
							BM2CSSize15Colour16 AS COLOR16,
							BM2CSSize15Colour17 AS COLOR17,
							BM2CSSize15Colour18 AS COLOR18,
							BM2CSSize15Colour19 AS COLOR19,
							BM2CSSize15Colour20 AS COLOR20,
							BM2CSSize15Colour21 AS COLOR21,
							BM2CSSize15Colour22 AS COLOR22,
							BM2CSSize15Colour23 AS COLOR23,
							BM2CSSize15Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize15Colour1 + BM2CSSize15Colour2 + BM2CSSize15Colour3 + BM2CSSize15Colour4 +
						BM2CSSize15Colour5 + BM2CSSize15Colour6 + BM2CSSize15Colour7 + BM2CSSize15Colour8 +
						BM2CSSize15Colour9 + BM2CSSize15Colour10 + BM2CSSize15Colour11 + BM2CSSize15Colour12 +
						BM2CSSize15Colour13 + BM2CSSize15Colour14 + BM2CSSize15Colour15 + BM2CSSize15Colour16 +
						BM2CSSize15Colour17 + BM2CSSize15Colour18 + BM2CSSize15Colour19 + BM2CSSize15Colour20 +
						BM2CSSize15Colour21 + BM2CSSize15Colour22 + BM2CSSize15Colour23 + BM2CSSize15Colour24) <> 0
						UNION
						SELECT
							16 AS SIZEPOS,
							BM2CSSize16Colour1 AS COLOR1,
							BM2CSSize16Colour2 AS COLOR2,
							BM2CSSize16Colour3 AS COLOR3,
							BM2CSSize16Colour4 AS COLOR4,
							BM2CSSize16Colour5 AS COLOR5,
							BM2CSSize16Colour6 AS COLOR6,
							BM2CSSize16Colour7 AS COLOR7,
							BM2CSSize16Colour8 AS COLOR8,
							BM2CSSize16Colour9 AS COLOR9,
							BM2CSSize16Colour10 AS COLOR10,
							BM2CSSize16Colour11 AS COLOR11,
							BM2CSSize16Colour12 AS COLOR12,
							BM2CSSize16Colour13 AS COLOR13,
							BM2CSSize16Colour14 AS COLOR14,
							BM2CSSize16Colour15 AS COLOR15,
							BM2CSSize16Colour16 AS COLOR16,
							BM2CSSize16Colour17 AS COLOR17,
							BM2CSSize16Colour18 AS COLOR18,
							BM2CSSize16Colour19 AS COLOR19,
							BM2CSSize16Colour20 AS COLOR20,
							BM2CSSize16Colour21 AS COLOR21,
							BM2CSSize16Colour22 AS COLOR22,
							BM2CSSize16Colour23 AS COLOR23,
							BM2CSSize16Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize16Colour1 + BM2CSSize16Colour2 + BM2CSSize16Colour3 + BM2CSSize16Colour4 +
						BM2CSSize16Colour5 + BM2CSSize16Colour6 + BM2CSSize16Colour7 + BM2CSSize16Colour8 +
						BM2CSSize16Colour9 + BM2CSSize16Colour10 + BM2CSSize16Colour11 + BM2CSSize16Colour12 +
						BM2CSSize16Colour13 + BM2CSSize16Colour14 + BM2CSSize16Colour15 + BM2CSSize16Colour16 +
						BM2CSSize16Colour17 + BM2CSSize16Colour18 + BM2CSSize16Colour19 + BM2CSSize16Colour20 +
						BM2CSSize16Colour21 + BM2CSSize16Colour22 + BM2CSSize16Colour23 + BM2CSSize16Colour24) <> 0
						UNION
						SELECT
							17 AS SIZEPOS,
							BM2CSSize17Colour1 AS COLOR1,
							BM2CSSize17Colour2 AS COLOR2,
							BM2CSSize17Colour3 AS COLOR3,
							BM2CSSize17Colour4 AS COLOR4,
							BM2CSSize17Colour5 AS COLOR5,
							BM2CSSize17Colour6 AS COLOR6,
							BM2CSSize17Colour7 AS COLOR7,
							BM2CSSize17Colour8 AS COLOR8,
							BM2CSSize17Colour9 AS COLOR9,
							BM2CSSize17Colour10 AS COLOR10,
							BM2CSSize17Colour11 AS COLOR11,
							BM2CSSize17Colour12 AS COLOR12,
							BM2CSSize17Colour13 AS COLOR13,
							BM2CSSize17Colour14 AS COLOR14,
							BM2CSSize17Colour15 AS COLOR15,
							BM2CSSize17Colour16 AS COLOR16,
							BM2CSSize17Colour17 AS COLOR17,
							BM2CSSize17Colour18 AS COLOR18,
							BM2CSSize17Colour19 AS COLOR19,
							BM2CSSize17Colour20 AS COLOR20,
							BM2CSSize17Colour21 AS COLOR21,
							BM2CSSize17Colour22 AS COLOR22,
							BM2CSSize17Colour23 AS COLOR23,
							BM2CSSize17Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize17Colour1 + BM2CSSize17Colour2 + BM2CSSize17Colour3 + BM2CSSize17Colour4 +
						BM2CSSize17Colour5 + BM2CSSize17Colour6 + BM2CSSize17Colour7 + BM2CSSize17Colour8 +
						BM2CSSize17Colour9 + BM2CSSize17Colour10 + BM2CSSize17Colour11 + BM2CSSize17Colour12 +
						BM2CSSize17Colour13 + BM2CSSize17Colour14 + BM2CSSize17Colour15 + BM2CSSize17Colour16 +
						BM2CSSize17Colour17 + BM2CSSize17Colour18 + BM2CSSize17Colour19 + BM2CSSize17Colour20 +
						BM2CSSize17Colour21 + BM2CSSize17Colour22 + BM2CSSize17Colour23 + BM2CSSize17Colour24) <> 0
						UNION
						SELECT
							18 AS SIZEPOS,
							BM2CSSize18Colour1 AS COLOR1,
							BM2CSSize18Colour2 AS COLOR2,
							BM2CSSize18Colour3 AS COLOR3,
							BM2CSSize18Colour4 AS COLOR4,
							BM2CSSize18Colour5 AS COLOR5,
							BM2CSSize18Colour6 AS COLOR6,
							BM2CSSize18Colour7 AS COLOR7,
							BM2CSSize18Colour8 AS COLOR8,
							BM2CSSize18Colour9 AS COLOR9,
							BM2CSSize18Colour10 AS COLOR10,
							BM2CSSize18Colour11 AS COLOR11,
							BM2CSSize18Colour12 AS COLOR12,
							BM2CSSize18Colour13 AS COLOR13,
							BM2CSSize18Colour14 AS COLOR14,
							BM2CSSize18Colour15 AS COLOR15,
							BM2CSSize18Colour16 AS COLOR16,
							BM2CSSize18Colour17 AS COLOR17,
							BM2CSSize18Colour18 AS COLOR18,
							BM2CSSize18Colour19 AS COLOR19,
							BM2CSSize18Colour20 AS COLOR20,
							BM2CSSize18Colour21 AS COLOR21,
							BM2CSSize18Colour22 AS COLOR22,
							BM2CSSize18Colour23 AS COLOR23,
							BM2CSSize18Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize18Colour1 + BM2CSSize18Colour2 + BM2CSSize18Colour3 + BM2CSSize18Colour4 +
						BM2CSSize18Colour5 + BM2CSSize18Colour6 + BM2CSSize18Colour7 + BM2CSSize18Colour8 +
						BM2CSSize18Colour9 + BM2CSSize18Colour10 + BM2CSSize18Colour11 + BM2CSSize18Colour12 +
						BM2CSSize18Colour13 + BM2CSSize18Colour14 + BM2CSSize18Colour15 + BM2CSSize18Colour16 +
						BM2CSSize18Colour17 + BM2CSSize18Colour18 + BM2CSSize18Colour19 + BM2CSSize18Colour20 +
						BM2CSSize18Colour21 + BM2CSSize18Colour22 + BM2CSSize18Colour23 + BM2CSSize18Colour24) <> 0
						UNION
						SELECT
							19 AS SIZEPOS,
							BM2CSSize19Colour1 AS COLOR1,
							BM2CSSize19Colour2 AS COLOR2,
							BM2CSSize19Colour3 AS COLOR3,
							BM2CSSize19Colour4 AS COLOR4,
							BM2CSSize19Colour5 AS COLOR5,
							BM2CSSize19Colour6 AS COLOR6,
							BM2CSSize19Colour7 AS COLOR7,
							BM2CSSize19Colour8 AS COLOR8,
							BM2CSSize19Colour9 AS COLOR9,
							BM2CSSize19Colour10 AS COLOR10,
							BM2CSSize19Colour11 AS COLOR11,
							BM2CSSize19Colour12 AS COLOR12,
							BM2CSSize19Colour13 AS COLOR13,
							BM2CSSize19Colour14 AS COLOR14,
							BM2CSSize19Colour15 AS COLOR15,
							BM2CSSize19Colour16 AS COLOR16,
							BM2CSSize19Colour17 AS COLOR17,
							BM2CSSize19Colour18 AS COLOR18,
							BM2CSSize19Colour19 AS COLOR19,
							BM2CSSize19Colour20 AS COLOR20,
							BM2CSSize19Colour21 AS COLOR21,
							BM2CSSize19Colour22 AS COLOR22,
							BM2CSSize19Colour23 AS COLOR23,
							BM2CSSize19Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize19Colour1 + BM2CSSize19Colour2 + BM2CSSize19Colour3 + BM2CSSize19Colour4 +
						BM2CSSize19Colour5 + BM2CSSize19Colour6 + BM2CSSize19Colour7 + BM2CSSize19Colour8 +
						BM2CSSize19Colour9 + BM2CSSize19Colour10 + BM2CSSize19Colour11 + BM2CSSize19Colour12 +
						BM2CSSize19Colour13 + BM2CSSize19Colour14 + BM2CSSize19Colour15 + BM2CSSize19Colour16 +
						BM2CSSize19Colour17 + BM2CSSize19Colour18 + BM2CSSize19Colour19 + BM2CSSize19Colour20 +
						BM2CSSize19Colour21 + BM2CSSize19Colour22 + BM2CSSize19Colour23 + BM2CSSize19Colour24) <> 0
						UNION
						SELECT
							20 AS SIZEPOS,
							BM2CSSize20Colour1 AS COLOR1,
							BM2CSSize20Colour2 AS COLOR2,
							BM2CSSize20Colour3 AS COLOR3,
							BM2CSSize20Colour4 AS COLOR4,
							BM2CSSize20Colour5 AS COLOR5,
							BM2CSSize20Colour6 AS COLOR6,
							BM2CSSize20Colour7 AS COLOR7,
							BM2CSSize20Colour8 AS COLOR8,
							BM2CSSize20Colour9 AS COLOR9,
							BM2CSSize20Colour10 AS COLOR10,
							BM2CSSize20Colour11 AS COLOR11,
							BM2CSSize20Colour12 AS COLOR12,
							BM2CSSize20Colour13 AS COLOR13,
							BM2CSSize20Colour14 AS COLOR14,
							BM2CSSize20Colour15 AS COLOR15,
							BM2CSSize20Colour16 AS COLOR16,
							BM2CSSize20Colour17 AS COLOR17,
							BM2CSSize20Colour18 AS COLOR18,
							BM2CSSize20Colour19 AS COLOR19,
							BM2CSSize20Colour20 AS COLOR20,
							BM2CSSize20Colour21 AS COLOR21,
							BM2CSSize20Colour22 AS COLOR22,
							BM2CSSize20Colour23 AS COLOR23,
							BM2CSSize20Colour24 AS COLOR24,
							BM2CSPos,
							BM2CSLine
						FROM BM2CS
						WHERE (BM2CSSize20Colour1 + BM2CSSize20Colour2 + BM2CSSize20Colour3 + BM2CSSize20Colour4 +
						BM2CSSize20Colour5 + BM2CSSize20Colour6 + BM2CSSize20Colour7 + BM2CSSize20Colour8 +
						BM2CSSize20Colour9 + BM2CSSize20Colour10 + BM2CSSize20Colour11 + BM2CSSize20Colour12 +
						BM2CSSize20Colour13 + BM2CSSize20Colour14 + BM2CSSize20Colour15 + BM2CSSize20Colour16 +
						BM2CSSize20Colour17 + BM2CSSize20Colour18 + BM2CSSize20Colour19 + BM2CSSize20Colour20 +
						BM2CSSize20Colour21 + BM2CSSize20Colour22 + BM2CSSize20Colour23 + BM2CSSize20Colour24) <> 0) XM
							ON (BLINE2.pOFILEID = XM.bm2csPos
							AND BLINE2.pLONUM = XM.bm2csLine)
						WHERE BMAST2.poStatus <> '1' AND BMAST2.poDate <= :dateTo";
        }

        /// <summary>
        /// Adds eight of the aliases produced by GetStatement to Properties.NormalizeColumns, after
        /// the base class has had its turn. The entries are plain strings matched by column name,
        /// so each must equal an AS alias in the query exactly. If an alias is renamed in the
        /// SELECT but not here, the renamed column is left out of this list. Columns not named here
        /// or by the base class, such as the quantities, prices and HEPAYID values, are not added
        /// to the list.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            // Runs first, so whatever columns the base class places in Properties.NormalizeColumns
            // are already there before the eight names below are appended. Removing this call
            // would leave only the columns added in this method.
            base.SetNormalizedColumns();

            // HEDOCCODE comes from the header column BMAST2.PoDocum. It is therefore the same on
            // every row of one document, including each size-position row of each of its lines.
            Properties.NormalizeColumns.Add("HEDOCCODE");
            // HELINECOMMENT is the line-level BLINE2.ploComm value. When a line is expanded into
            // several size-position rows, each of those rows carries the same comment.
            Properties.NormalizeColumns.Add("HELINECOMMENT");
            // HESEARCHCODE comes from ploSearchCode, which the query does not qualify with a table
            // name, so the database resolves it against the joined tables. If another joined table
            // gained a column with that name, the reference would become ambiguous.
            Properties.NormalizeColumns.Add("HESEARCHCODE");
            // HEBILLSPLRBRANCH is taken from BMAST2.poSubsCode, which the query always reads.
            // Unlike HEDELIVBRANCHID below, it is never replaced by an empty literal.
            Properties.NormalizeColumns.Add("HEBILLSPLRBRANCH");
            // HEDELIVBRANCHID holds BMAST2.poSentToShop only when Db.ExistsInDB finds that column.
            // Otherwise the query puts the literal '' under this alias, so the entry then names a
            // column that is an empty string on every row.
            Properties.NormalizeColumns.Add("HEDELIVBRANCHID");
            // HEDOCPAYMENTCODE maps the header column BMAST2.poPayMode. It is the only
            // payment-related alias added here; HEPAYID1 to HEPAYID4 are not in this list.
            Properties.NormalizeColumns.Add("HEDOCPAYMENTCODE");
            // HEFOREIGNCURCODE maps BMAST2.poForCrncy. Its companion HEFOREIGNCURVAL, read from
            // poCurrncy, is not listed, so only the code column is named in the normalized set.
            Properties.NormalizeColumns.Add("HEFOREIGNCURCODE");
            // HEDELIVADDR maps BMAST2.poAddress and is the last entry added. Any further query
            // column that belongs in this list has to be added here under its exact alias.
            Properties.NormalizeColumns.Add("HEDELIVADDR");
        }
    }
}
