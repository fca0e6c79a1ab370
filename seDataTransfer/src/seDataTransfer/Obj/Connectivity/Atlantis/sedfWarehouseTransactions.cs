/*
 * Extends the warehouse-transactions base item for the Atlantis source with extra captions and a
 * SQL query for approved, uncancelled store documents of one company, dated by approval date. Each
 * document header from fintrade and storetrade is joined to a derived table, lines, that stacks
 * store trade lines and surcharge rows from expensesanalysis with UNION ALL, so every result row
 * is one line or one surcharge of a document. The query expects @CompanyId, @dateFrom and @dateTo.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Reeb.SqlOM;
using Poseidon.Libs.Db;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfWarehouseTransactions")]
    public class sedfWarehouseTransactions:Entities.sedfWarehouseTransactionsBase
    {
        /// <summary>
        /// Adds to the caption collection left by base.SetColumnCaptions(), which must therefore
        /// exist once the base call returns.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            // TRANSACTIONDATE is filled from ftr.approvaldate, the same column the date range
            // filters on.
            Properties.Captions.Add("TRANSACTIONDATE", seCaptions.sTransDate);
            Properties.Captions.Add("TRADECODE", seCaptions.sCode);
            Properties.Captions.Add("HEDOCREMARKS", seCaptions.sRemarks);
            Properties.Captions.Add("HEDOCSERIESID", seCaptions.sDocSeriesID);

            // Line captions; on surcharge rows every one of these columns is null.
            Properties.Captions.Add("LINEID", seCaptions.sDocLineID);
            Properties.Captions.Add("ITEID", seCaptions.sItemID);
            Properties.Captions.Add("DIM1", seCaptions.sDimension1);
            Properties.Captions.Add("DIM2", seCaptions.sDimension2);
            Properties.Captions.Add("DIM3", seCaptions.sDimension3);
            Properties.Captions.Add("PRICE", seCaptions.sPrice);
            Properties.Captions.Add("SNCODE", seCaptions.sSerialNum);
            Properties.Captions.Add("LLINEVALUE", seCaptions.sLineVal);
            Properties.Captions.Add("DELIVERYDATE", seCaptions.sDeliveryDate);
            Properties.Captions.Add("BUSID", seCaptions.sBusinessId);
            Properties.Captions.Add("LINEJUSTIFICATION", seCaptions.sLineJustification);

            Properties.Captions.Add("VALDISC1", seCaptions.sDocDiscVal);
            Properties.Captions.Add("VALDISC2", seCaptions.sDocDiscVal2);
        }

        protected override string GetStatement()
        {
            // A store line with several matching sernum rows appears once per serial number,
            // repeating its quantities and values on each; with none it appears once with sncode
            // null. The surcharge branch filters by @CompanyId itself, while the store-line branch
            // depends on the outer ftr.comid test. As in any UNION ALL, names come from the first
            // branch, so the surcharge branch keeps the same column order: surid, survalue and
            // survatvalue fill the last three slots, which are null on store lines.
            return @"select 
                 ftr.id heDocumentID
                ,ftr.braid hecmbrid
                ,ftr.approvaldate TransactionDate
                ,ftr.tradecode
                ,ftr.dsrnumber
                ,ftr.justification heDocRemarks
                ,ftr.dsrid heDocSeriesID
                ,sto.stoid hecbwhid
                ,sto.secstoid hewhid2
                ,sto.parid helotnumberid
                ,sto.shptoperid
                ,lines.LineID
                ,lines.iteid
                ,lines.DIM1
                ,lines.DIM2
                ,lines.DIM3
                ,lines.heaqty
                ,lines.hebqty
                ,lines.PRICE
                ,lines.sncode
                ,lines.LLINEVALUE
                ,lines.deliverydate
                ,lines.busid
                ,lines.LineJustification
                ,lines.valdisc1
                ,lines.valdisc2
                ,lines.parid
                ,lines.linenum
                ,lines.surid
                ,lines.survalue
                ,lines.survatvalue
                from fintrade ftr
                inner join storetrade sto on sto.FTRID = ftr.id
                inner join (
                select
                 stl.ftrid heDocumentID
                ,stl.id LineID
                ,stl.iteid
                ,stl.DIM1
                ,stl.DIM2
                ,stl.DIM3
                ,stl.PRIMARYQTY heaqty
                ,stl.secondaryqty hebqty
                ,stl.PRICE
                ,sernum.SERNUM sncode
                ,stl.LLINEVALUE
                ,stl.deliverydate
                ,stl.busid
                ,stl.JUSTIFICATION LineJustification
                ,stl.valdisc1
                ,stl.valdisc2
                ,stl.parid
                ,stl.linenum
                ,null surid
                ,null survalue
                ,null survatvalue
                from storetradelines stl 
                left join sernum on stl.iteid = sernum.iteid and stl.ftrid=sernum.ftrid and sernum.stlid=stl.id
                union all
                select
                 expe.ftrid heDocumentID
                ,null  LineID
                ,null iteid
                ,null DIM1
                ,null DIM2
                ,null DIM3
                ,null heaqty
                ,null hebqty
                ,null PRICE
                ,null  sncode
                ,null LLINEVALUE
                ,null deliverydate
                ,null busid
                ,null LineJustification
                ,null valdisc1
                ,null valdisc2
                ,null parid
                ,null linenum
                ,expe.SURID
                ,expe.SURVALUE
                ,expe.SURVATVALUE
                from expensesanalysis expe 
                left join spsurcharges sur on expe.surid = sur.codeid and expe.comid=sur.comid
                where expe.comid=@CompanyId
                ) lines on lines.heDocumentID=ftr.id 
                where 
                ftr.comid=@CompanyId and
                ftr.[source] =7 and 
                ftr.approved = 1 and 
                ftr.iscancelled = 0 and
                ftr.ftridcancelling is null and
                ftr.approvaldate >= @dateFrom and
                ftr.approvaldate <= @dateTo";
        }
    }
}
