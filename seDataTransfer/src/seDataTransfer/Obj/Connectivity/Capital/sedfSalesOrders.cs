/*
 * Builds the SQL that reads sales order data and marks some of its result columns for
 * normalization. The data comes from the VMAST2 header table, its VLINE2 lines and a
 * size-and-colour breakdown taken from VM2CS. GetStatement returns the query text, in which almost
 * every selected column is renamed to an HE-prefixed alias. SetNormalizedColumns adds twelve of
 * those aliases to Properties.NormalizeColumns after the base version runs. The two overrides
 * share no field here and are linked only by the alias strings, so renaming an alias in the query
 * means changing the matching Add call as well. Nothing in this class calls either method.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Libs.Db;

namespace seDataTransfer.Obj.Connectivity.Capital {
    /// <summary>
    /// Tags the class with three values: the string Hercules, sedfSystemType.Capital and a name
    /// that repeats the class name. That name is a plain string, so renaming the class does not
    /// change the attribute's third argument.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSalesOrders")]
    public class sedfSalesOrders : sedfSalesOrdersBase {
        
        /// <summary>
        /// Builds the text on each call because four VMAST2 columns are chosen at call time:
        /// soNoFpaLaws, soSentToShop, soTrNumsId and soAFM. When Db.ExistsInDB returns true for the
        /// table and column pair, the real column is read. Otherwise the literal '' is selected
        /// under the same alias. The result always has the same column names, so HENOFPALAWID,
        /// HEDELIVBRANCHID, HEDOCID or HESOAFM can be an empty string on every row but is never
        /// missing. The final WHERE keeps headers whose soStatus differs from '1' and whose soDate
        /// is on or before :dateTo, which the executing code must bind.
        /// </summary>
        protected override string GetStatement() {
            // The inner join pairs each VMAST2 header with its VLINE2 lines on sofileid, so a
            // header without lines yields no rows. XM stacks twenty SELECTs, one per size slot:
            // branch N returns vm2csSizeNColour1 to 24 as COLOR1 to COLOR24 with SIZEPOS N. It
            // keeps a VM2CS row only if those 24 values add up to a nonzero total; a NULL among
            // them makes the total NULL, which also drops the row. The left join on vm2csPos and
            // vm2csLine then repeats the header and line fields once per kept size. For example,
            // quantities only in sizes 2 and 5 give two rows, HESIZEPOS 2 and 5. A line with no
            // match gives one row with null HESIZEPOS and HECOLORQTY columns.
            return @"SELECT
							VMAST2.soDate AS HEORDERDATE,
							VMAST2.cFileId AS HECUSTOMERID,
							VMAST2.soDocum AS HEDOCCODE,
							VMAST2.soFileId AS HEDOCUMENTID,
							VLINE2.SLONUM AS HEDOCLINEID,
							VMAST2.soTransKind AS HETRANSKIND,
							VMAST2.soDelivMode AS HEDELIVMODE,
							VLINE2.sloQuant AS HELINEQTY1,
							VLINE2.sloQuant2 AS HELINEQTY2,
							VLINE2.sloPrice AS HEPRICE,
							VLINE2.sloDisc AS HELINEDISCVAL,
							VLINE2.sloFpa AS HELINEFPACLASS,
							VLINE2.sloSpace AS HELINESTSPACEID,
							VLINE2.sloComm AS HELINECOMMENT,
							VLINE2.sloWeight AS HELINEWEIGHT,
							VLINE2.sloVolume AS HELINEVOL,
							VLINE2.sloDasm AS HELINEDASM,
							VLINE2.sloTax AS HELINETAX,
							VLINE2.sloLot AS HELOTCODE,
							VLINE2.sloLotEnd HELOTEND,
							VLINE2.sloDisc1 HELINEDISCPERC1,
							VLINE2.sloDisc2 HELINEDISCPERC2,
							sloSearchCode AS HESEARCHCODE,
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
							" + (Db.ExistsInDB("VMAST2", "soNoFpaLaws") ? "VMAST2.soNoFpaLaws" : "''") + @" AS HENOFPALAWID, 
							vmast2.soSubsCode AS HEBILLCSTMBRANCH,
							" + (Db.ExistsInDB("VMAST2", "soSentToShop") ? "VMAST2.soSentToShop" : "''") + @" AS HEDELIVBRANCHID, 
							VMAST2.soNonVAT AS HEVATEXCLUDED,
							VMAST2.soInsDate AS HEINSDATE,
							" + (Db.ExistsInDB("VMAST2", "soTrNumsId") ? "VMAST2.soTrNumsId" : "''") + @" AS HEDOCID, 
							VMAST2.soExpKind1 AS HEEXPKIND1,
							VMAST2.soExpKind2 AS HEEXPKIND2,
							VMAST2.soExpenses1 AS HEEXPVALUE1,
							VMAST2.soExpenses2 AS HEEXPVALUE2,
							VMAST2.soPayIds1 AS HEPAYID1,
							VMAST2.soPayIds2 AS HEPAYID2,
							VMAST2.soPayIds3 AS HEPAYID3,
							VMAST2.soPayIds4 AS HEPAYID4,
							VMAST2.soPayIds5 AS HEPAYID5,
							VMAST2.soLocation AS HEDOCUMENTSTORE,
							VMAST2.soSalesman AS HESALESMANID,
							VMAST2.soPayMode AS HEDOCPAYMENTCODE,
							VMAST2.soForCrncy AS HEFOREIGNCURCODE,
							VMAST2.soCurrncy AS HEFOREIGNCURVAL,
							VMAST2.soGrossVal HEDOCGRROSSVAL,
							VMAST2.soPerDiscnt AS HEDOCDISCPERC,
							VMAST2.soAddress AS HEDELIVADDR,
							VMAST2.soEECExp AS HESOEECEXP,
							VMAST2.soConvFrom AS HESOCONVFROM,
							VMAST2.soConvTo AS HESOCONVTO,
							VMAST2.soEECDate AS HESOEECDATE,
							VMAST2.soDueDate AS HEDELIVDATE,
							" + (Db.ExistsInDB("VMAST2", "soAFM") ? "VMAST2.soAFM" : "''") + @" AS HESOAFM,
							VMAST2.soDiscnt AS HEDOCDISCOUNTPERC,
							VMAST2.soNetValue AS HEDOCDISCVALUE,
							VMAST2.soVATVal AS HEDOCVATVAL,
							VMAST2.soTotVal AS HEDOCTOTVAL,
							VMAST2.soCostVal AS HEDOCCOSTVAL,
							VMAST2.soCommision AS HEDOCSALCOMMISION,
							VMAST2.soTextHandle AS HEDOCTEXTID,
							VLINE2.sloTextHandle HELINETEXTID,
							VMAST2.soPrinted AS HEDOCISPRINTED,
							VMAST2.soStatus AS HEDOCSTATUS,
							VMAST2.soRelDoc AS HEDOCRELCODE,
							SOCOMMENT AS HEDOCJUSTIFICATION,
							VMAST2.soCovered AS HEDOCCOVEREDVAL,
							VMAST2.soEECCrncy AS HEDOCVATRATE,
							VMAST2.soVehicle AS HEDOCVEHICLE,
							VMAST2.soSentToId AS HESENTCUSTOMERID
						FROM VMAST2
						INNER JOIN VLINE2
							ON vmast2.sofileid = vline2.sofileid
						LEFT JOIN (SELECT
							1 AS SIZEPOS,
							vm2csSize1Colour1 AS COLOR1,
							vm2csSize1Colour2 AS COLOR2,
							vm2csSize1Colour3 AS COLOR3,
							vm2csSize1Colour4 AS COLOR4,
							vm2csSize1Colour5 AS COLOR5,
							vm2csSize1Colour6 AS COLOR6,
							vm2csSize1Colour7 AS COLOR7,
							vm2csSize1Colour8 AS COLOR8,
							vm2csSize1Colour9 AS COLOR9,
							vm2csSize1Colour10 AS COLOR10,
							vm2csSize1Colour11 AS COLOR11,
							vm2csSize1Colour12 AS COLOR12,
							vm2csSize1Colour13 AS COLOR13,
							vm2csSize1Colour14 AS COLOR14,
							vm2csSize1Colour15 AS COLOR15,
							vm2csSize1Colour16 AS COLOR16,
							vm2csSize1Colour17 AS COLOR17,
							vm2csSize1Colour18 AS COLOR18,
							vm2csSize1Colour19 AS COLOR19,
							vm2csSize1Colour20 AS COLOR20,
							vm2csSize1Colour21 AS COLOR21,
							vm2csSize1Colour22 AS COLOR22,
							vm2csSize1Colour23 AS COLOR23,
							vm2csSize1Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize1Colour1 + vm2csSize1Colour2 + vm2csSize1Colour3 + vm2csSize1Colour4 +
						vm2csSize1Colour5 + vm2csSize1Colour6 + vm2csSize1Colour7 + vm2csSize1Colour8 +
						vm2csSize1Colour9 + vm2csSize1Colour10 + vm2csSize1Colour11 + vm2csSize1Colour12 +
						vm2csSize1Colour13 + vm2csSize1Colour14 + vm2csSize1Colour15 + vm2csSize1Colour16 +
						vm2csSize1Colour17 + vm2csSize1Colour18 + vm2csSize1Colour19 + vm2csSize1Colour20 +
						vm2csSize1Colour21 + vm2csSize1Colour22 + vm2csSize1Colour23 + vm2csSize1Colour24) <> 0
						UNION
						SELECT
							2 AS SIZEPOS,
							vm2csSize2Colour1 AS COLOR1,
							vm2csSize2Colour2 AS COLOR2,
							vm2csSize2Colour3 AS COLOR3,
							vm2csSize2Colour4 AS COLOR4,
							vm2csSize2Colour5 AS COLOR5,
							vm2csSize2Colour6 AS COLOR6,
							vm2csSize2Colour7 AS COLOR7,
							vm2csSize2Colour8 AS COLOR8,
							vm2csSize2Colour9 AS COLOR9,
							vm2csSize2Colour10 AS COLOR10,
							vm2csSize2Colour11 AS COLOR11,
							vm2csSize2Colour12 AS COLOR12,
							vm2csSize2Colour13 AS COLOR13,
							vm2csSize2Colour14 AS COLOR14,
							vm2csSize2Colour15 AS COLOR15,
							vm2csSize2Colour16 AS COLOR16,
							vm2csSize2Colour17 AS COLOR17,
							vm2csSize2Colour18 AS COLOR18,
							vm2csSize2Colour19 AS COLOR19,
							vm2csSize2Colour20 AS COLOR20,
							vm2csSize2Colour21 AS COLOR21,
							vm2csSize2Colour22 AS COLOR22,
							vm2csSize2Colour23 AS COLOR23,
							vm2csSize2Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize2Colour1 + vm2csSize2Colour2 + vm2csSize2Colour3 + vm2csSize2Colour4 +
						vm2csSize2Colour5 + vm2csSize2Colour6 + vm2csSize2Colour7 + vm2csSize2Colour8 +
						vm2csSize2Colour9 + vm2csSize2Colour10 + vm2csSize2Colour11 + vm2csSize2Colour12 +
						vm2csSize2Colour13 + vm2csSize2Colour14 + vm2csSize2Colour15 + vm2csSize2Colour16 +
						vm2csSize2Colour17 + vm2csSize2Colour18 + vm2csSize2Colour19 + vm2csSize2Colour20 +
						vm2csSize2Colour21 + vm2csSize2Colour22 + vm2csSize2Colour23 + vm2csSize2Colour24) <> 0
						UNION
						SELECT
							3 AS SIZEPOS,
							vm2csSize3Colour1 AS COLOR1,
							vm2csSize3Colour2 AS COLOR2,
							vm2csSize3Colour3 AS COLOR3,
							vm2csSize3Colour4 AS COLOR4,
							vm2csSize3Colour5 AS COLOR5,
							vm2csSize3Colour6 AS COLOR6,
							vm2csSize3Colour7 AS COLOR7,
							vm2csSize3Colour8 AS COLOR8,
							vm2csSize3Colour9 AS COLOR9,
							vm2csSize3Colour10 AS COLOR10,
							vm2csSize3Colour11 AS COLOR11,
							vm2csSize3Colour12 AS COLOR12,
							vm2csSize3Colour13 AS COLOR13,
							vm2csSize3Colour14 AS COLOR14,
							vm2csSize3Colour15 AS COLOR15,
							vm2csSize3Colour16 AS COLOR16,
							vm2csSize3Colour17 AS COLOR17,
							vm2csSize3Colour18 AS COLOR18,
							vm2csSize3Colour19 AS COLOR19,
							vm2csSize3Colour20 AS COLOR20,
							vm2csSize3Colour21 AS COLOR21,
							vm2csSize3Colour22 AS COLOR22,
							vm2csSize3Colour23 AS COLOR23,
							vm2csSize3Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize3Colour1 + vm2csSize3Colour2 + vm2csSize3Colour3 + vm2csSize3Colour4 +
						vm2csSize3Colour5 + vm2csSize3Colour6 + vm2csSize3Colour7 + vm2csSize3Colour8 +
						vm2csSize3Colour9 + vm2csSize3Colour10 + vm2csSize3Colour11 + vm2csSize3Colour12 +
						vm2csSize3Colour13 + vm2csSize3Colour14 + vm2csSize3Colour15 + vm2csSize3Colour16 +
						vm2csSize3Colour17 + vm2csSize3Colour18 + vm2csSize3Colour19 + vm2csSize3Colour20 +
						vm2csSize3Colour21 + vm2csSize3Colour22 + vm2csSize3Colour23 + vm2csSize3Colour24) <> 0
						UNION
						SELECT
							4 AS SIZEPOS,
							vm2csSize4Colour1 AS COLOR1,
							vm2csSize4Colour2 AS COLOR2,
							vm2csSize4Colour3 AS COLOR3,
							vm2csSize4Colour4 AS COLOR4,
							vm2csSize4Colour5 AS COLOR5,
							vm2csSize4Colour6 AS COLOR6,
							vm2csSize4Colour7 AS COLOR7,
							vm2csSize4Colour8 AS COLOR8,
							vm2csSize4Colour9 AS COLOR9,
							vm2csSize4Colour10 AS COLOR10,
							vm2csSize4Colour11 AS COLOR11,
							vm2csSize4Colour12 AS COLOR12,
							vm2csSize4Colour13 AS COLOR13,
							vm2csSize4Colour14 AS COLOR14,
							vm2csSize4Colour15 AS COLOR15,
							vm2csSize4Colour16 AS COLOR16,
							vm2csSize4Colour17 AS COLOR17,
							vm2csSize4Colour18 AS COLOR18,
							vm2csSize4Colour19 AS COLOR19,
							vm2csSize4Colour20 AS COLOR20,
							vm2csSize4Colour21 AS COLOR21,
							vm2csSize4Colour22 AS COLOR22,
							vm2csSize4Colour23 AS COLOR23,
							vm2csSize4Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize4Colour1 + vm2csSize4Colour2 + vm2csSize4Colour3 + vm2csSize4Colour4 +
						vm2csSize4Colour5 + vm2csSize4Colour6 + vm2csSize4Colour7 + vm2csSize4Colour8 +
						vm2csSize4Colour9 + vm2csSize4Colour10 + vm2csSize4Colour11 + vm2csSize4Colour12 +
						vm2csSize4Colour13 + vm2csSize4Colour14 + vm2csSize4Colour15 + vm2csSize4Colour16 +
						vm2csSize4Colour17 + vm2csSize4Colour18 + vm2csSize4Colour19 + vm2csSize4Colour20 +
						vm2csSize4Colour21 + vm2csSize4Colour22 + vm2csSize4Colour23 + vm2csSize4Colour24) <> 0
						UNION
						SELECT
							5 AS SIZEPOS,
							vm2csSize5Colour1 AS COLOR1,
							vm2csSize5Colour2 AS COLOR2,
							vm2csSize5Colour3 AS COLOR3,
							vm2csSize5Colour4 AS COLOR4,
							vm2csSize5Colour5 AS COLOR5,
							vm2csSize5Colour6 AS COLOR7,
							vm2csSize5Colour7 AS COLOR7,
							vm2csSize5Colour8 AS COLOR8,
							vm2csSize5Colour9 AS COLOR9,
							vm2csSize5Colour10 AS COLOR10,
							vm2csSize5Colour11 AS COLOR11,
							vm2csSize5Colour12 AS COLOR12,
							vm2csSize5Colour13 AS COLOR13,
							vm2csSize5Colour14 AS COLOR14,
							vm2csSize5Colour15 AS COLOR15,
							vm2csSize5Colour16 AS COLOR16,
							vm2csSize5Colour17 AS COLOR17,
							vm2csSize5Colour18 AS COLOR18,
							vm2csSize5Colour19 AS COLOR19,
							vm2csSize5Colour20 AS COLOR20,
							vm2csSize5Colour21 AS COLOR21,
							vm2csSize5Colour22 AS COLOR22,
							vm2csSize5Colour23 AS COLOR23,
							vm2csSize5Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize5Colour1 + vm2csSize5Colour2 + vm2csSize5Colour3 + vm2csSize5Colour4 +
						vm2csSize5Colour5 + vm2csSize5Colour6 + vm2csSize5Colour7 + vm2csSize5Colour8 +
						vm2csSize5Colour9 + vm2csSize5Colour10 + vm2csSize5Colour11 + vm2csSize5Colour12 +
						vm2csSize5Colour13 + vm2csSize5Colour14 + vm2csSize5Colour15 + vm2csSize5Colour16 +
						vm2csSize5Colour17 + vm2csSize5Colour18 + vm2csSize5Colour19 + vm2csSize5Colour20 +
						vm2csSize5Colour21 + vm2csSize5Colour22 + vm2csSize5Colour23 + vm2csSize5Colour24) <> 0
						UNION
						SELECT
							6 AS SIZEPOS,
							vm2csSize6Colour1 AS COLOR1,
							vm2csSize6Colour2 AS COLOR2,
							vm2csSize6Colour3 AS COLOR3,
							vm2csSize6Colour4 AS COLOR4,
							vm2csSize6Colour5 AS COLOR5,
							vm2csSize6Colour6 AS COLOR6,
							vm2csSize6Colour7 AS COLOR7,
							vm2csSize6Colour8 AS COLOR8,
							vm2csSize6Colour9 AS COLOR9,
							vm2csSize6Colour10 AS COLOR10,
							vm2csSize6Colour11 AS COLOR11,
							vm2csSize6Colour12 AS COLOR12,
							vm2csSize6Colour13 AS COLOR13,
							vm2csSize6Colour14 AS COLOR14,
							vm2csSize6Colour15 AS COLOR15,
							vm2csSize6Colour16 AS COLOR16,
							vm2csSize6Colour17 AS COLOR17,
							vm2csSize6Colour18 AS COLOR18,
							vm2csSize6Colour19 AS COLOR19,
							vm2csSize6Colour20 AS COLOR20,
							vm2csSize6Colour21 AS COLOR21,
							vm2csSize6Colour22 AS COLOR22,
							vm2csSize6Colour23 AS COLOR23,
							vm2csSize6Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize6Colour1 + vm2csSize6Colour2 + vm2csSize6Colour3 + vm2csSize6Colour4 +
						vm2csSize6Colour5 + vm2csSize6Colour6 + vm2csSize6Colour7 + vm2csSize6Colour8 +
						vm2csSize6Colour9 + vm2csSize6Colour10 + vm2csSize6Colour11 + vm2csSize6Colour12 +
						vm2csSize6Colour13 + vm2csSize6Colour14 + vm2csSize6Colour15 + vm2csSize6Colour16 +
						vm2csSize6Colour17 + vm2csSize6Colour18 + vm2csSize6Colour19 + vm2csSize6Colour20 +
						vm2csSize6Colour21 + vm2csSize6Colour22 + vm2csSize6Colour23 + vm2csSize6Colour24) <> 0
						UNION
						SELECT
							7 AS SIZEPOS,
							vm2csSize7Colour1 AS COLOR1,
							vm2csSize7Colour2 AS COLOR2,
							vm2csSize7Colour3 AS COLOR3,
							vm2csSize7Colour4 AS COLOR4,
							vm2csSize7Colour5 AS COLOR5,
							vm2csSize7Colour6 AS COLOR6,
							vm2csSize7Colour7 AS COLOR7,
							vm2csSize7Colour8 AS COLOR8,
							vm2csSize7Colour9 AS COLOR9,
							vm2csSize7Colour10 AS COLOR10,
							vm2csSize7Colour11 AS COLOR11,
							vm2csSize7Colour12 AS COLOR12,
							vm2csSize7Colour13 AS COLOR13,
							vm2csSize7Colour14 AS COLOR14,
							vm2csSize7Colour15 AS COLOR15,
							vm2csSize7Colour16 AS COLOR16,
							vm2csSize7Colour17 AS COLOR17,
							vm2csSize7Colour18 AS COLOR18,
							vm2csSize7Colour19 AS COLOR19,
							vm2csSize7Colour20 AS COLOR20,
							vm2csSize7Colour21 AS COLOR21,
							vm2csSize7Colour22 AS COLOR22,
							vm2csSize7Colour23 AS COLOR23,
							vm2csSize7Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize7Colour1 + vm2csSize7Colour2 + vm2csSize7Colour3 + vm2csSize7Colour4 +
						vm2csSize7Colour5 + vm2csSize7Colour6 + vm2csSize7Colour7 + vm2csSize7Colour8 +
						vm2csSize7Colour9 + vm2csSize7Colour10 + vm2csSize7Colour11 + vm2csSize7Colour12 +
						vm2csSize7Colour13 + vm2csSize7Colour14 + vm2csSize7Colour15 + vm2csSize7Colour16 +
						vm2csSize7Colour17 + vm2csSize7Colour18 + vm2csSize7Colour19 + vm2csSize7Colour20 +
						vm2csSize7Colour21 + vm2csSize7Colour22 + vm2csSize7Colour23 + vm2csSize7Colour24) <> 0
						UNION
						SELECT
							8 AS SIZEPOS,
							vm2csSize8Colour1 AS COLOR1,
							vm2csSize8Colour2 AS COLOR2,
							vm2csSize8Colour3 AS COLOR3,
							vm2csSize8Colour4 AS COLOR4,
							vm2csSize8Colour5 AS COLOR5,
							vm2csSize8Colour6 AS COLOR6,
							vm2csSize8Colour7 AS COLOR7,
							vm2csSize8Colour8 AS COLOR8,
							vm2csSize8Colour9 AS COLOR9,
							vm2csSize8Colour10 AS COLOR10,
							vm2csSize8Colour11 AS COLOR11,
							vm2csSize8Colour12 AS COLOR12,
							vm2csSize8Colour13 AS COLOR13,
							vm2csSize8Colour14 AS COLOR14,
							vm2csSize8Colour15 AS COLOR15,
							vm2csSize8Colour16 AS COLOR16,
							vm2csSize8Colour17 AS COLOR17,
							vm2csSize8Colour18 AS COLOR18,
							vm2csSize8Colour19 AS COLOR19,
							vm2csSize8Colour20 AS COLOR20,
							vm2csSize8Colour21 AS COLOR21,
							vm2csSize8Colour22 AS COLOR22,
							vm2csSize8Colour23 AS COLOR23,
							vm2csSize8Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize8Colour1 + vm2csSize8Colour2 + vm2csSize8Colour3 + vm2csSize8Colour4 +
						vm2csSize8Colour5 + vm2csSize8Colour6 + vm2csSize8Colour7 + vm2csSize8Colour8 +
						vm2csSize8Colour9 + vm2csSize8Colour10 + vm2csSize8Colour11 + vm2csSize8Colour12 +
						vm2csSize8Colour13 + vm2csSize8Colour14 + vm2csSize8Colour15 + vm2csSize8Colour16 +
						vm2csSize8Colour17 + vm2csSize8Colour18 + vm2csSize8Colour19 + vm2csSize8Colour20 +
						vm2csSize8Colour21 + vm2csSize8Colour22 + vm2csSize8Colour23 + vm2csSize8Colour24) <> 0
						UNION
						SELECT
							9 AS SIZEPOS,
							vm2csSize9Colour1 AS COLOR1,
							vm2csSize9Colour2 AS COLOR2,
							vm2csSize9Colour3 AS COLOR3,
							vm2csSize9Colour4 AS COLOR4,
							vm2csSize9Colour5 AS COLOR5,
							vm2csSize9Colour6 AS COLOR6,
							vm2csSize9Colour7 AS COLOR7,
							vm2csSize9Colour8 AS COLOR8,
							vm2csSize9Colour9 AS COLOR9,
							vm2csSize9Colour10 AS COLOR10,
							vm2csSize9Colour11 AS COLOR11,
							vm2csSize9Colour12 AS COLOR12,
							vm2csSize9Colour13 AS COLOR13,
							vm2csSize9Colour14 AS COLOR14,
							vm2csSize9Colour15 AS COLOR15,
							vm2csSize9Colour16 AS COLOR16,
							vm2csSize9Colour17 AS COLOR17,
							vm2csSize9Colour18 AS COLOR18,
							vm2csSize9Colour19 AS COLOR19,
							vm2csSize9Colour20 AS COLOR20,
							vm2csSize9Colour21 AS COLOR21,
							vm2csSize9Colour22 AS COLOR22,
							vm2csSize9Colour23 AS COLOR23,
							vm2csSize9Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize9Colour1 + vm2csSize9Colour2 + vm2csSize9Colour3 + vm2csSize9Colour4 +
						vm2csSize9Colour5 + vm2csSize9Colour6 + vm2csSize9Colour7 + vm2csSize9Colour8 +
						vm2csSize9Colour9 + vm2csSize9Colour10 + vm2csSize9Colour11 + vm2csSize9Colour12 +
						vm2csSize9Colour13 + vm2csSize9Colour14 + vm2csSize9Colour15 + vm2csSize9Colour16 +
						vm2csSize9Colour17 + vm2csSize9Colour18 + vm2csSize9Colour19 + vm2csSize9Colour20 +
						vm2csSize9Colour21 + vm2csSize9Colour22 + vm2csSize9Colour23 + vm2csSize9Colour24) <> 0
						UNION
						SELECT
							10 AS SIZEPOS,
							vm2csSize10Colour1 AS COLOR1,
							vm2csSize10Colour2 AS COLOR2,
							vm2csSize10Colour3 AS COLOR3,
							vm2csSize10Colour4 AS COLOR4,
							vm2csSize10Colour5 AS COLOR5,
							vm2csSize10Colour6 AS COLOR6,
							vm2csSize10Colour7 AS COLOR7,
							vm2csSize10Colour8 AS COLOR8,
							vm2csSize10Colour9 AS COLOR9,
							vm2csSize10Colour10 AS COLOR10,
							vm2csSize10Colour11 AS COLOR11,
							vm2csSize10Colour12 AS COLOR12,
							vm2csSize10Colour13 AS COLOR13,
							vm2csSize10Colour14 AS COLOR14,
							vm2csSize10Colour15 AS COLOR15,
							vm2csSize10Colour16 AS COLOR16,
							vm2csSize10Colour17 AS COLOR17,
							vm2csSize10Colour18 AS COLOR18,
							vm2csSize10Colour19 AS COLOR19,
							vm2csSize10Colour20 AS COLOR20,
							vm2csSize10Colour21 AS COLOR21,
							vm2csSize10Colour22 AS COLOR22,
							vm2csSize10Colour23 AS COLOR23,
							vm2csSize10Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize10Colour1 + vm2csSize10Colour2 + vm2csSize10Colour3 + vm2csSize10Colour4 +
						vm2csSize10Colour5 + vm2csSize10Colour6 + vm2csSize10Colour7 + vm2csSize10Colour8 +
						vm2csSize10Colour9 + vm2csSize10Colour10 + vm2csSize10Colour11 + vm2csSize10Colour12 +
						vm2csSize10Colour13 + vm2csSize10Colour14 + vm2csSize10Colour15 + vm2csSize10Colour16 +
						vm2csSize10Colour17 + vm2csSize10Colour18 + vm2csSize10Colour19 + vm2csSize10Colour20 +
						vm2csSize10Colour21 + vm2csSize10Colour22 + vm2csSize10Colour23 + vm2csSize10Colour24) <> 0
						UNION
						SELECT
							11 AS SIZEPOS,
							vm2csSize11Colour1 AS COLOR1,
							vm2csSize11Colour2 AS COLOR2,
							vm2csSize11Colour3 AS COLOR3,
							vm2csSize11Colour4 AS COLOR4,
							vm2csSize11Colour5 AS COLOR5,
							vm2csSize11Colour6 AS COLOR6,
							vm2csSize11Colour7 AS COLOR7,
							vm2csSize11Colour8 AS COLOR8,
							vm2csSize11Colour9 AS COLOR9,
							vm2csSize11Colour10 AS COLOR10,
							vm2csSize11Colour11 AS COLOR11,
							vm2csSize11Colour12 AS COLOR12,
							vm2csSize11Colour13 AS COLOR13,
							vm2csSize11Colour14 AS COLOR14,
							vm2csSize11Colour15 AS COLOR15,
							vm2csSize11Colour16 AS COLOR16,
							vm2csSize11Colour17 AS COLOR17,
							vm2csSize11Colour18 AS COLOR18,
							vm2csSize11Colour19 AS COLOR19,
							vm2csSize11Colour20 AS COLOR20,
							vm2csSize11Colour21 AS COLOR21,
							vm2csSize11Colour22 AS COLOR22,
							vm2csSize11Colour23 AS COLOR23,
							vm2csSize11Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize11Colour1 + vm2csSize11Colour2 + vm2csSize11Colour3 + vm2csSize11Colour4 +
						vm2csSize11Colour5 + vm2csSize11Colour6 + vm2csSize11Colour7 + vm2csSize11Colour8 +
						vm2csSize11Colour9 + vm2csSize11Colour10 + vm2csSize11Colour11 + vm2csSize11Colour12 +
						vm2csSize11Colour13 + vm2csSize11Colour14 + vm2csSize11Colour15 + vm2csSize11Colour16 +
						vm2csSize11Colour17 + vm2csSize11Colour18 + vm2csSize11Colour19 + vm2csSize11Colour20 +
						vm2csSize11Colour21 + vm2csSize11Colour22 + vm2csSize11Colour23 + vm2csSize11Colour24) <> 0
						UNION
						SELECT
							12 AS SIZEPOS,
							vm2csSize12Colour1 AS COLOR1,
							vm2csSize12Colour2 AS COLOR2,
							vm2csSize12Colour3 AS COLOR3,
							vm2csSize12Colour4 AS COLOR4,
							vm2csSize12Colour5 AS COLOR5,
							vm2csSize12Colour6 AS COLOR6,
							vm2csSize12Colour7 AS COLOR7,
							vm2csSize12Colour8 AS COLOR8,
							vm2csSize12Colour9 AS COLOR9,
							vm2csSize12Colour10 AS COLOR10,
							vm2csSize12Colour11 AS COLOR11,
							vm2csSize12Colour12 AS COLOR12,
							vm2csSize12Colour13 AS COLOR13,
							vm2csSize12Colour14 AS COLOR14,
							vm2csSize12Colour15 AS COLOR15,
							vm2csSize12Colour16 AS COLOR16,
							vm2csSize12Colour17 AS COLOR17,
							vm2csSize12Colour18 AS COLOR18,
							vm2csSize12Colour19 AS COLOR19,
							vm2csSize12Colour20 AS COLOR20,
							vm2csSize12Colour21 AS COLOR21,
							vm2csSize12Colour22 AS COLOR22,
							vm2csSize12Colour23 AS COLOR23,
							vm2csSize12Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize12Colour1 + vm2csSize12Colour2 + vm2csSize12Colour3 + vm2csSize12Colour4 +
						vm2csSize12Colour5 + vm2csSize12Colour6 + vm2csSize12Colour7 + vm2csSize12Colour8 +
						vm2csSize12Colour9 + vm2csSize12Colour10 + vm2csSize12Colour11 + vm2csSize12Colour12 +
						vm2csSize12Colour13 + vm2csSize12Colour14 + vm2csSize12Colour15 + vm2csSize12Colour16 +
						vm2csSize12Colour17 + vm2csSize12Colour18 + vm2csSize12Colour19 + vm2csSize12Colour20 +
						vm2csSize12Colour21 + vm2csSize12Colour22 + vm2csSize12Colour23 + vm2csSize12Colour24) <> 0
						UNION
						SELECT
							13 AS SIZEPOS,
							vm2csSize13Colour1 AS COLOR1,
							vm2csSize13Colour2 AS COLOR2,
							vm2csSize13Colour3 AS COLOR3,
							vm2csSize13Colour4 AS COLOR4,
							vm2csSize13Colour5 AS COLOR5,
							vm2csSize13Colour6 AS COLOR6,
							vm2csSize13Colour7 AS COLOR7,
							vm2csSize13Colour8 AS COLOR8,
							vm2csSize13Colour9 AS COLOR9,
							vm2csSize13Colour10 AS COLOR10,
							vm2csSize13Colour11 AS COLOR11,
							vm2csSize13Colour12 AS COLOR12,
							vm2csSize13Colour13 AS COLOR13,
							vm2csSize13Colour14 AS COLOR14,
							vm2csSize13Colour15 AS COLOR15,
							vm2csSize13Colour16 AS COLOR16,
							vm2csSize13Colour17 AS COLOR17,
							vm2csSize13Colour18 AS COLOR18,
							vm2csSize13Colour19 AS COLOR19,
							vm2csSize13Colour20 AS COLOR20,
							vm2csSize13Colour21 AS COLOR21,
							vm2csSize13Colour22 AS COLOR22,
							vm2csSize13Colour23 AS COLOR23,
							vm2csSize13Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize13Colour1 + vm2csSize13Colour2 + vm2csSize13Colour3 + vm2csSize13Colour4 +
						vm2csSize13Colour5 + vm2csSize13Colour6 + vm2csSize13Colour7 + vm2csSize13Colour8 +
						vm2csSize13Colour9 + vm2csSize13Colour10 + vm2csSize13Colour11 + vm2csSize13Colour12 +
						vm2csSize13Colour13 + vm2csSize13Colour14 + vm2csSize13Colour15 + vm2csSize13Colour16 +
						vm2csSize13Colour17 + vm2csSize13Colour18 + vm2csSize13Colour19 + vm2csSize13Colour20 +
						vm2csSize13Colour21 + vm2csSize13Colour22 + vm2csSize13Colour23 + vm2csSize13Colour24) <> 0
						UNION
						SELECT
							14 AS SIZEPOS,
							vm2csSize14Colour1 AS COLOR1,
							vm2csSize14Colour2 AS COLOR2,
							vm2csSize14Colour3 AS COLOR3,
							vm2csSize14Colour4 AS COLOR4,
							vm2csSize14Colour5 AS COLOR5,
							vm2csSize14Colour6 AS COLOR6,
							vm2csSize14Colour7 AS COLOR7,
							vm2csSize14Colour8 AS COLOR8,
							vm2csSize14Colour9 AS COLOR9,
							vm2csSize14Colour10 AS COLOR10,
							vm2csSize14Colour11 AS COLOR11,
							vm2csSize14Colour12 AS COLOR12,
							vm2csSize14Colour13 AS COLOR13,
							vm2csSize14Colour14 AS COLOR14,
							vm2csSize14Colour15 AS COLOR15,
							vm2csSize14Colour16 AS COLOR16,
							vm2csSize14Colour17 AS COLOR17,
							vm2csSize14Colour18 AS COLOR18,
							vm2csSize14Colour19 AS COLOR19,
							vm2csSize14Colour20 AS COLOR20,
							vm2csSize14Colour21 AS COLOR21,
							vm2csSize14Colour22 AS COLOR22,
							vm2csSize14Colour23 AS COLOR23,
							vm2csSize14Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize14Colour1 + vm2csSize14Colour2 + vm2csSize14Colour3 + vm2csSize14Colour4 +
						vm2csSize14Colour5 + vm2csSize14Colour6 + vm2csSize14Colour7 + vm2csSize14Colour8 +
						vm2csSize14Colour9 + vm2csSize14Colour10 + vm2csSize14Colour11 + vm2csSize14Colour12 +
						vm2csSize14Colour13 + vm2csSize14Colour14 + vm2csSize14Colour15 + vm2csSize14Colour16 +
						vm2csSize14Colour17 + vm2csSize14Colour18 + vm2csSize14Colour19 + vm2csSize14Colour20 +
						vm2csSize14Colour21 + vm2csSize14Colour22 + vm2csSize14Colour23 + vm2csSize14Colour24) <> 0
						UNION
						SELECT
							15 AS SIZEPOS,
							vm2csSize15Colour1 AS COLOR1,
							vm2csSize15Colour2 AS COLOR2,
							vm2csSize15Colour3 AS COLOR3,
							vm2csSize15Colour4 AS COLOR4,
							vm2csSize15Colour5 AS COLOR5,
							vm2csSize15Colour6 AS COLOR6,
							vm2csSize15Colour7 AS COLOR7,
							vm2csSize15Colour8 AS COLOR8,
							vm2csSize15Colour9 AS COLOR9,
							vm2csSize15Colour10 AS COLOR10,
							vm2csSize15Colour11 AS COLOR11,
							vm2csSize15Colour12 AS COLOR12,
							vm2csSize15Colour13 AS COLOR13,
							vm2csSize15Colour14 AS COLOR14,
							vm2csSize15Colour15 AS COLOR15,
							vm2csSize15Colour16 AS COLOR16,
							vm2csSize15Colour17 AS COLOR17,
							vm2csSize15Colour18 AS COLOR18,
							vm2csSize15Colour19 AS COLOR19,
							vm2csSize15Colour20 AS COLOR20,
							vm2csSize15Colour21 AS COLOR21,
							vm2csSize15Colour22 AS COLOR22,
							vm2csSize15Colour23 AS COLOR23,
							vm2csSize15Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize15Colour1 + vm2csSize15Colour2 + vm2csSize15Colour3 + vm2csSize15Colour4 +
						vm2csSize15Colour5 + vm2csSize15Colour6 + vm2csSize15Colour7 + vm2csSize15Colour8 +
						vm2csSize15Colour9 + vm2csSize15Colour10 + vm2csSize15Colour11 + vm2csSize15Colour12 +
						vm2csSize15Colour13 + vm2csSize15Colour14 + vm2csSize15Colour15 + vm2csSize15Colour16 +
						vm2csSize15Colour17 + vm2csSize15Colour18 + vm2csSize15Colour19 + vm2csSize15Colour20 +
						vm2csSize15Colour21 + vm2csSize15Colour22 + vm2csSize15Colour23 + vm2csSize15Colour24) <> 0
						UNION
						SELECT
							16 AS SIZEPOS,
							vm2csSize16Colour1 AS COLOR1,
							vm2csSize16Colour2 AS COLOR2,
							vm2csSize16Colour3 AS COLOR3,
							vm2csSize16Colour4 AS COLOR4,
							vm2csSize16Colour5 AS COLOR5,
							vm2csSize16Colour6 AS COLOR6,
							vm2csSize16Colour7 AS COLOR7,
							vm2csSize16Colour8 AS COLOR8,
							vm2csSize16Colour9 AS COLOR9,
							vm2csSize16Colour10 AS COLOR10,
							vm2csSize16Colour11 AS COLOR11,
							vm2csSize16Colour12 AS COLOR12,
							vm2csSize16Colour13 AS COLOR13,
							vm2csSize16Colour14 AS COLOR14,
							vm2csSize16Colour15 AS COLOR15,
							vm2csSize16Colour16 AS COLOR16,
							vm2csSize16Colour17 AS COLOR17,
							vm2csSize16Colour18 AS COLOR18,
							vm2csSize16Colour19 AS COLOR19,
							vm2csSize16Colour20 AS COLOR20,
							vm2csSize16Colour21 AS COLOR21,
							vm2csSize16Colour22 AS COLOR22,
							vm2csSize16Colour23 AS COLOR23,
							vm2csSize16Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize16Colour1 + vm2csSize16Colour2 + vm2csSize16Colour3 + vm2csSize16Colour4 +
						vm2csSize16Colour5 + vm2csSize16Colour6 + vm2csSize16Colour7 + vm2csSize16Colour8 +
						vm2csSize16Colour9 + vm2csSize16Colour10 + vm2csSize16Colour11 + vm2csSize16Colour12 +
						vm2csSize16Colour13 + vm2csSize16Colour14 + vm2csSize16Colour15 + vm2csSize16Colour16 +
						vm2csSize16Colour17 + vm2csSize16Colour18 + vm2csSize16Colour19 + vm2csSize16Colour20 +
						vm2csSize16Colour21 + vm2csSize16Colour22 + vm2csSize16Colour23 + vm2csSize16Colour24) <> 0
						UNION
						SELECT
							17 AS SIZEPOS,
							vm2csSize17Colour1 AS COLOR1,
							vm2csSize17Colour2 AS COLOR2,
							vm2csSize17Colour3 AS COLOR3,
							vm2csSize17Colour4 AS COLOR4,
							vm2csSize17Colour5 AS COLOR5,
							vm2csSize17Colour6 AS COLOR6,
							vm2csSize17Colour7 AS COLOR7,
							vm2csSize17Colour8 AS COLOR8,
							vm2csSize17Colour9 AS COLOR9,
							vm2csSize17Colour10 AS COLOR10,
							vm2csSize17Colour11 AS COLOR11,
							vm2csSize17Colour12 AS COLOR12,
							vm2csSize17Colour13 AS COLOR13,
							vm2csSize17Colour14 AS COLOR14,
							vm2csSize17Colour15 AS COLOR15,
							vm2csSize17Colour16 AS COLOR16,
							vm2csSize17Colour17 AS COLOR17,
							vm2csSize17Colour18 AS COLOR18,
							vm2csSize17Colour19 AS COLOR19,
							vm2csSize17Colour20 AS COLOR20,
							vm2csSize17Colour21 AS COLOR21,
							vm2csSize17Colour22 AS COLOR22,
							vm2csSize17Colour23 AS COLOR23,
							vm2csSize17Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize17Colour1 + vm2csSize17Colour2 + vm2csSize17Colour3 + vm2csSize17Colour4 +
						vm2csSize17Colour5 + vm2csSize17Colour6 + vm2csSize17Colour7 + vm2csSize17Colour8 +
						vm2csSize17Colour9 + vm2csSize17Colour10 + vm2csSize17Colour11 + vm2csSize17Colour12 +
						vm2csSize17Colour13 + vm2csSize17Colour14 + vm2csSize17Colour15 + vm2csSize17Colour16 +
						vm2csSize17Colour17 + vm2csSize17Colour18 + vm2csSize17Colour19 + vm2csSize17Colour20 +
						vm2csSize17Colour21 + vm2csSize17Colour22 + vm2csSize17Colour23 + vm2csSize17Colour24) <> 0
						UNION
						SELECT
							18 AS SIZEPOS,
							vm2csSize18Colour1 AS COLOR1,
							vm2csSize18Colour2 AS COLOR2,
							vm2csSize18Colour3 AS COLOR3,
							vm2csSize18Colour4 AS COLOR4,
							vm2csSize18Colour5 AS COLOR5,
							vm2csSize18Colour6 AS COLOR6,
							vm2csSize18Colour7 AS COLOR7,
							vm2csSize18Colour8 AS COLOR8,
							vm2csSize18Colour9 AS COLOR9,
							vm2csSize18Colour10 AS COLOR10,
							vm2csSize18Colour11 AS COLOR11,
							vm2csSize18Colour12 AS COLOR12,
							vm2csSize18Colour13 AS COLOR13,
							vm2csSize18Colour14 AS COLOR14,
							vm2csSize18Colour15 AS COLOR15,
							vm2csSize18Colour16 AS COLOR16,
							vm2csSize18Colour17 AS COLOR17,
							vm2csSize18Colour18 AS COLOR18,
							vm2csSize18Colour19 AS COLOR19,
							vm2csSize18Colour20 AS COLOR20,
							vm2csSize18Colour21 AS COLOR21,
							vm2csSize18Colour22 AS COLOR22,
							vm2csSize18Colour23 AS COLOR23,
							vm2csSize18Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize18Colour1 + vm2csSize18Colour2 + vm2csSize18Colour3 + vm2csSize18Colour4 +
						vm2csSize18Colour5 + vm2csSize18Colour6 + vm2csSize18Colour7 + vm2csSize18Colour8 +
						vm2csSize18Colour9 + vm2csSize18Colour10 + vm2csSize18Colour11 + vm2csSize18Colour12 +
						vm2csSize18Colour13 + vm2csSize18Colour14 + vm2csSize18Colour15 + vm2csSize18Colour16 +
						vm2csSize18Colour17 + vm2csSize18Colour18 + vm2csSize18Colour19 + vm2csSize18Colour20 +
						vm2csSize18Colour21 + vm2csSize18Colour22 + vm2csSize18Colour23 + vm2csSize18Colour24) <> 0
						UNION
						SELECT
							19 AS SIZEPOS,
							vm2csSize19Colour1 AS COLOR1,
							vm2csSize19Colour2 AS COLOR2,
							vm2csSize19Colour3 AS COLOR3,
							vm2csSize19Colour4 AS COLOR4,
							vm2csSize19Colour5 AS COLOR5,
							vm2csSize19Colour6 AS COLOR6,
							vm2csSize19Colour7 AS COLOR7,
							vm2csSize19Colour8 AS COLOR8,
							vm2csSize19Colour9 AS COLOR9,
							vm2csSize19Colour10 AS COLOR10,
							vm2csSize19Colour11 AS COLOR11,
							vm2csSize19Colour12 AS COLOR12,
							vm2csSize19Colour13 AS COLOR13,
							vm2csSize19Colour14 AS COLOR14,
							vm2csSize19Colour15 AS COLOR15,
							vm2csSize19Colour16 AS COLOR16,
							vm2csSize19Colour17 AS COLOR17,
							vm2csSize19Colour18 AS COLOR18,
							vm2csSize19Colour19 AS COLOR19,
							vm2csSize19Colour20 AS COLOR20,
							vm2csSize19Colour21 AS COLOR21,
							vm2csSize19Colour22 AS COLOR22,
							vm2csSize19Colour23 AS COLOR23,
							vm2csSize19Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize19Colour1 + vm2csSize19Colour2 + vm2csSize19Colour3 + vm2csSize19Colour4 +
						vm2csSize19Colour5 + vm2csSize19Colour6 + vm2csSize19Colour7 + vm2csSize19Colour8 +
						vm2csSize19Colour9 + vm2csSize19Colour10 + vm2csSize19Colour11 + vm2csSize19Colour12 +
						vm2csSize19Colour13 + vm2csSize19Colour14 + vm2csSize19Colour15 + vm2csSize19Colour16 +
						vm2csSize19Colour17 + vm2csSize19Colour18 + vm2csSize19Colour19 + vm2csSize19Colour20 +
						vm2csSize19Colour21 + vm2csSize19Colour22 + vm2csSize19Colour23 + vm2csSize19Colour24) <> 0
						UNION
						SELECT
							20 AS SIZEPOS,
							vm2csSize20Colour1 AS COLOR1,
							vm2csSize20Colour2 AS COLOR2,
							vm2csSize20Colour3 AS COLOR3,
							vm2csSize20Colour4 AS COLOR4,
							vm2csSize20Colour5 AS COLOR5,
							vm2csSize20Colour6 AS COLOR6,
							vm2csSize20Colour7 AS COLOR7,
							vm2csSize20Colour8 AS COLOR8,
							vm2csSize20Colour9 AS COLOR9,
							vm2csSize20Colour10 AS COLOR10,
							vm2csSize20Colour11 AS COLOR11,
							vm2csSize20Colour12 AS COLOR12,
							vm2csSize20Colour13 AS COLOR13,
							vm2csSize20Colour14 AS COLOR14,
							vm2csSize20Colour15 AS COLOR15,
							vm2csSize20Colour16 AS COLOR16,
							vm2csSize20Colour17 AS COLOR17,
							vm2csSize20Colour18 AS COLOR18,
							vm2csSize20Colour19 AS COLOR19,
							vm2csSize20Colour20 AS COLOR20,
							vm2csSize20Colour21 AS COLOR21,
							vm2csSize20Colour22 AS COLOR22,
							vm2csSize20Colour23 AS COLOR23,
							vm2csSize20Colour24 AS COLOR24,
							vm2csPos,
							vm2csLine
						FROM VM2CS
						WHERE (vm2csSize20Colour1 + vm2csSize20Colour2 + vm2csSize20Colour3 + vm2csSize20Colour4 +
						vm2csSize20Colour5 + vm2csSize20Colour6 + vm2csSize20Colour7 + vm2csSize20Colour8 +
						vm2csSize20Colour9 + vm2csSize20Colour10 + vm2csSize20Colour11 + vm2csSize20Colour12 +
						vm2csSize20Colour13 + vm2csSize20Colour14 + vm2csSize20Colour15 + vm2csSize20Colour16 +
						vm2csSize20Colour17 + vm2csSize20Colour18 + vm2csSize20Colour19 + vm2csSize20Colour20 +
						vm2csSize20Colour21 + vm2csSize20Colour22 + vm2csSize20Colour23 + vm2csSize20Colour24) <> 0) XM
							ON (VLINE2.SOFILEID = XM.vm2csPos
							AND VLINE2.SLONUM = XM.vm2csLine)
						WHERE VMAST2.soStatus <> '1' AND VMAST2.soDate <= :dateTo";
        }
        /// <summary>
        /// Extends the inherited normalization list with twelve aliases taken from GetStatement.
        /// Each string must equal an alias in that query exactly; a misspelt or stale name would
        /// not correspond to any column the query returns. The list mixes header aliases, such as
        /// document, payment and currency codes and the delivery address, with the two line-level
        /// aliases HELINECOMMENT and HESEARCHCODE. Aliases such as HELINEQTY1, HEPRICE, HEORDERDATE
        /// and the HECOLORQTY columns are not listed. Of the four aliases that can fall back to '',
        /// only HEDELIVBRANCHID and HESOAFM appear here.
        /// </summary>
        protected override void SetNormalizedColumns() {
            // Runs the base version first, so anything it puts in Properties.NormalizeColumns
            // stays in place and the twelve names below are added after it. Leaving this call out
            // would skip that base setup for this source.
            base.SetNormalizedColumns();
            
            // HEDOCCODE is VMAST2.soDocum, a header column, so after the VM2CS join it has the
            // same value on every row of one order. Take a header with three lines, where one line
            // is split over two sizes and the other two match no size rows. That header produces
            // four rows, and the code appears on all four.
            Properties.NormalizeColumns.Add("HEDOCCODE");
            // HEDELIVMODE comes from VMAST2.soDelivMode. HETRANSKIND, read from the neighbouring
            // soTransKind column, is not added here.
            Properties.NormalizeColumns.Add("HEDELIVMODE");
            // HELINECOMMENT is VLINE2.sloComm, a line column. It repeats only across the size rows
            // of its own line, unlike the header aliases around it, which repeat across the whole
            // order.
            Properties.NormalizeColumns.Add("HELINECOMMENT");
            // HESEARCHCODE is selected as sloSearchCode without a table prefix, so exactly one
            // joined source may have a column of that name. XM exposes only SIZEPOS, COLOR1 to
            // COLOR24, vm2csPos and vm2csLine, so the match has to come from VMAST2 or VLINE2.
            Properties.NormalizeColumns.Add("HESEARCHCODE");
            // HEBILLCSTMBRANCH holds the header's soSubsCode and repeats on every row of the
            // order. The customer itself arrives separately as HECUSTOMERID, from cFileId, which
            // is not in this list.
            Properties.NormalizeColumns.Add("HEBILLCSTMBRANCH");
            // HEDELIVBRANCHID is one of the conditional aliases. It carries VMAST2.soSentToShop
            // only when Db.ExistsInDB reports that column, and the literal '' otherwise. In that
            // second case, this entry applies to an empty string on every row.
            Properties.NormalizeColumns.Add("HEDELIVBRANCHID");
            // HEDOCPAYMENTCODE is VMAST2.soPayMode. The five aliases HEPAYID1 to HEPAYID5, read
            // from soPayIds1 to soPayIds5, are not added.
            Properties.NormalizeColumns.Add("HEDOCPAYMENTCODE");
            // HEFOREIGNCURCODE is VMAST2.soForCrncy. The companion HEFOREIGNCURVAL, read from
            // soCurrncy, is left out of the list.
            Properties.NormalizeColumns.Add("HEFOREIGNCURCODE");
            // HEDELIVADDR comes from the single header column VMAST2.soAddress. The delivery date
            // from soDueDate arrives as HEDELIVDATE and is not listed.
            Properties.NormalizeColumns.Add("HEDELIVADDR");
            // HESOAFM is the second conditional alias in this list. It is filled from soAFM when
            // Db.ExistsInDB reports that column, and with '' otherwise. The other two conditional
            // aliases, HENOFPALAWID and HEDOCID, are not added.
            Properties.NormalizeColumns.Add("HESOAFM");
            // HEDOCRELCODE is VMAST2.soRelDoc. Renaming its alias in GetStatement without changing
            // this string would leave the entry with no matching result column.
            Properties.NormalizeColumns.Add("HEDOCRELCODE");
            // HEDOCJUSTIFICATION is selected from SOCOMMENT with no table prefix. Since XM has no
            // such column, the name must be unique across VMAST2 and VLINE2 for the query to
            // resolve it.
            Properties.NormalizeColumns.Add("HEDOCJUSTIFICATION");
        }
    }
}
