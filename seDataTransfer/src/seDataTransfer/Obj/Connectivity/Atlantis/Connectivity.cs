/*
 * Reads stock-taking data (plain, size-and-colour, serial-number, lot-number), bank-note balances
 * and salesmen from an Atlantis database, one class per data set. Each class overrides
 * GetStatement to return its SQL text and SetColumnCaptions to add display captions after the base
 * captions. Every statement filters on @CompanyId, and all but the salesmen statement also filter
 * on @dateFrom, with most using @dateTo too. A caption key is the upper-case spelling of a column
 * alias from the same class's statement, e.g. heofficialdate is keyed HEOFFICIALDATE. The
 * size-and-colour class alone also overrides Init.
 */
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis;

/// <summary>
/// The attribute tags the class with the label "Hercules", the Atlantis system type and a name
/// equal to the class name; the other five classes are tagged the same way.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfItemStockTaking")]
public class sedfItemStockTaking : sedfItemStockTakingBase
{
	/// <summary>
	/// Quantities, price and line value are read straight from the storebalancesheet columns
	/// importprqty, importsecqty, costvalue and importvalue rather than computed. The serial and
	/// lot statements instead derive line value as quantity times cost. Rows come back ordered by
	/// company id and then material code.
	/// </summary>
	protected override string GetStatement()
	{
		// Only materials with mtrmode 0 and balance rows with fipid 0 are read. The fiscal year
		// start date becomes the official date, and it falls on or after @dateFrom and before
		// @dateTo, as in the lot and serial-number stock-takings.
		return "select \r\n                  fy.begindate heofficialdate\r\n                , stf.stoid hewharehouseid\r\n                , store.codeid hewharehousecode\r\n                , store.[name] hewharehousename\r\n                , mtr.id heitemid\r\n                , mtr.code hecode\r\n                , mtr.[description] hename\r\n                , stf.importprqty heaqty\r\n                , stf.importsecqty hebqty\r\n                , stf.costvalue heprice\r\n                , stf.importvalue helinevalue\r\n                from   material mtr   \r\n                inner join  storebalancesheet stf on mtr.id = stf.masterid\r\n                inner join fiscyear fy on stf.fyeid = fy.codeid and stf.comid = fy.comid\r\n                inner join store on stf.stoid = store.codeid and stf.comid=store.comid\r\n                where \r\n                mtr.comid=@CompanyId and  \r\n                mtr.mtrmode = 0 and stf.fipid = 0  and \r\n                (fy.begindate  >= @dateFrom and fy.begindate < @dateTo ) \r\n                order by mtr.comid, mtr.code";
	}

	protected override void SetColumnCaptions()
	{
		// The base captions are added first. Captions.Add is keyed by column name, so a key that
		// the base class already uses would be added a second time here.
		base.SetColumnCaptions();
		// Each key here matches an alias in GetStatement. Changing an alias in the SQL without
		// changing its key here leaves that column without this caption.
		base.Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
		base.Properties.Captions.Add("HEWHAREHOUSEID", seCaptions.sWharehouseId);
		base.Properties.Captions.Add("HEWHAREHOUSECODE", seCaptions.sWharehouseCode);
		base.Properties.Captions.Add("HEWHAREHOUSENAME", seCaptions.sWharehouseName);
		// HECODE and HENAME carry the material code and description, which the statement aliases
		// from mtr.code and mtr.[description].
		base.Properties.Captions.Add("HECODE", seCaptions.sCode);
		base.Properties.Captions.Add("HENAME", seCaptions.sName);
		// HEAQTY and HEBQTY share one caption, so the two quantity columns display the same
		// heading.
		base.Properties.Captions.Add("HEAQTY", seCaptions.sTotalApoVal);
		base.Properties.Captions.Add("HEBQTY", seCaptions.sTotalApoVal);
		// HEPRICE is the balance row's costvalue and HELINEVALUE its importvalue, so the line
		// value is not recomputed from price and quantity.
		base.Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
		base.Properties.Captions.Add("HELINEVALUE", seCaptions.sLineVal);
	}
}
/// <summary>
/// Unlike the other statements, this one builds its SQL at run time, so its column list depends on
/// the current shape of STORECOLORSIZE.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfItemSzClrStockTaking")]
public class sedfItemSzClrStockTaking : sedfItemSzClrStockTakingBase
{
	protected override string GetStatement()
	{
		// The size columns of STORECOLORSIZE are found at run time from sys.columns: every column
		// named size% that is not part of the clustered index (index_id 1) goes into the UNPIVOT
		// list. Adding or removing a size column changes the result with no code change, and the
		// finished statement is run through sp_executesql.
		return "declare @SQL nvarchar(max)\r\n                select @SQL = '\r\n                select * from\r\n                (\r\n                select \r\n                 fy.enddate+1  heofficialdate\r\n                ,final.stoid hewharehouseid\r\n                ,store.[name] hewharehousename\r\n                ,final.colorcode\r\n                ,final.colordescr\r\n                ,final.sizepos\r\n                ,final.aqty\r\n                ,final.iteid heitemid\r\n                ,coalesce(balsheet.costvalue,0) price\r\n                ,( coalesce(balsheet.costvalue,0) * final.aqty ) linevalue\r\n                from \r\n                (\r\n                select \r\n                 fin.fyeid\r\n                ,i.stoid \r\n                ,s.iteid\r\n                ,s.colorcode\r\n                ,sizecode\r\n                ,sizepos\r\n                ,coalesce(it.colordescr,s.colorcode) colordescr\r\n                ,sum(s.value*i.inputquantmode) aqty\r\n                ,fin.comid\r\n                from (\r\n                select \r\n                 [sizes].[iteid] \r\n                ,[sizes].[colorcode] \r\n                ,[sizes].[ftrid] \r\n                ,[sizes].[stlid]\r\n                ,[sizes].[value]  \r\n                ,right(''000000''+ replace(sizes.size,''size'','''') ,6) [sizecode]\r\n                ,cast(replace(sizes.size,''size'','''') as smallint ) sizepos\r\n                from\r\n                (select *\r\n                from STORECOLORSIZE\r\n                unpivot (\r\n    \r\n                    value for size in (\r\n                        ' + STUFF((\r\n                    select ', [' + c.name + ']'\r\n                    from sys.columns c with(nolock)\r\n                    left join (\r\n                        select i.[object_id], i.column_id\r\n                        from sys.index_columns i with(nolock)\r\n                        where i.index_id = 1 \r\n                    ) i on c.[object_id] = i.[object_id] and c.column_id = i.column_id\r\n                    where c.[object_id] = object_id('STORECOLORSIZE')\r\n                        and i.[object_id] is null and c.[name] like 'size%'\r\n                    for xml path(''), type).value('.', 'nvarchar(max)'), 1, 2, '') + '\r\n                    )\r\n                ) unpiv\r\n                ) sizes where value <> 0 \r\n                ) s\r\n                inner join itemtrans i with (nolock) on i.iteid = s.iteid and s.stlid = i.stlid\r\n                inner join itecolor it with (nolock) on it.colorcode=s.colorcode and it.iteid=s.iteid \r\n                inner join fintrade fin with (nolock) on fin.id=s.ftrid\r\n                where i.comid=@COMPANYID\r\n                group by  fin.comid,fin.fyeid,i.stoid,s.iteid,s.colorcode,coalesce(it.colordescr,s.colorcode),s.sizecode,s.sizepos\r\n                ) final\r\n                inner join fiscyear fy with (nolock) on fy.codeid=final.fyeid and fy.comid=final.comid\r\n                inner join store with (nolock) on store.codeid=final.stoid and store.comid=final.comid\r\n                left join Itembalancesheet balsheet on (final.iteid=balsheet.masterid and balsheet.fipid=0) and \r\n                (balsheet.fyeid=(select codeid from fiscyear newfye where newfye.begindate= fy.enddate+1 and comid=fy.comid)and balsheet.comid=fy.comid)\r\n                ) invcolor\r\n                where (invcolor.heofficialdate >=@HESTARTDATE) AND (invcolor.heofficialdate < @TODATE )\r\n                '\r\n                exec sys.sp_executesql @SQL, N'@COMPANYID nvarchar(max),@HESTARTDATE DATETIME,@TODATE DATETIME',@COMPANYID=@CompanyId,@HESTARTDATE=@dateFrom,@TODATE=@dateTo";
	}

	/// <summary>
	/// The date window is applied to the computed heofficialdate, which is fy.enddate+1, the day
	/// after the fiscal year ends. Price is the costvalue of the Itembalancesheet row (fipid 0) for
	/// the fiscal year that begins on that day, or 0 if none exists. Example: aqty 4 and costvalue
	/// 2.5 give linevalue 10.
	/// </summary>
	protected override void SetColumnCaptions()
	{
		base.SetColumnCaptions();
		// Several of the aliases this override captions (colorcode, colordescr, aqty, price,
		// linevalue) have no he prefix, so their keys have none either.
		base.Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
		base.Properties.Captions.Add("HEWHAREHOUSEID", seCaptions.sWharehouseId);
		base.Properties.Captions.Add("HEWHAREHOUSENAME", seCaptions.sWharehouseName);
		base.Properties.Captions.Add("COLORCODE", seCaptions.sColorCode);
		base.Properties.Captions.Add("COLORDESCR", seCaptions.sColorName);
		// AQTY is the sum of each non-zero size value times the transaction's inputquantmode,
		// grouped per fiscal year, store, item, colour and size.
		base.Properties.Captions.Add("AQTY", seCaptions.sTotalApoVal);
		base.Properties.Captions.Add("PRICE", seCaptions.sPrice);
		// SIZEPOS is returned by the statement but receives no caption in this override.
		base.Properties.Captions.Add("LINEVALUE", seCaptions.sLineVal);
	}

	/// <summary>
	/// This is the only Init override among the six classes.
	/// </summary>
	public override void Init()
	{
		base.Init();
		// AutoSize is switched on after base.Init so that the base setup cannot override it. This
		// result has a variable number of size columns.
		base.Properties.AutoSize = true;
	}
}
/// <summary>
/// The quantity this class reports counts serial-number movements, not the transaction quantity
/// itself.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfItemSerialNumStockTaking")]
public class sedfItemSerialNumStockTaking : sedfItemSerialNumStockTakingBase
{
	/// <summary>
	/// Each transaction counts as at most one unit per serial number, because primaryqty enters
	/// only through sign(round(primaryqty, 0)). Example: primaryqty 3.4 with inputquantmode 1 and
	/// outputquantmode 0 gives inm 1 and outm 0, so +1. A primaryqty of 0.4 rounds to 0 and adds
	/// nothing, unless otherapog is non-zero, which forces inm to 1. Because of the cross apply, a
	/// balance row whose item has no serial movements before the year start yields no row. Rows
	/// with net quantity 0 are dropped.
	/// </summary>
	protected override string GetStatement()
	{
		// For each balance-sheet row of period 0, the quantity per serial number and store is
		// computed from item transactions dated strictly before the fiscal year's start.
		return "select \r\n                 fy.begindate  heofficialdate\r\n                ,stobal.masterid heitemid\r\n                ,mat.code heitemcode\r\n                ,mat.[description] heitemname\r\n                ,sernums.sernum hecode\r\n                ,sernums.qty heaqty\r\n                ,coalesce(stobal.costvalue,0 )  heprice\r\n                ,(sernums.qty*coalesce(stobal.costvalue,0) )  helinevalue\r\n                ,sernums.stoid hewharehouseid\r\n                ,store.[name] hewharehousename\r\n                from storebalancesheet stobal\r\n                inner join fiscyear fy on (fy.codeid = stobal.fyeid)  and (fy.comid = stobal.comid)  and stobal.fipid=0\r\n                cross apply (\r\n                select \r\n                 tmpsn.comid\r\n                ,tmpsn.stoid\r\n                ,tmpsn.iteid\r\n                ,tmpsn.sernum\r\n                ,sum(tmpsn.inm-tmpsn.outm) qty\r\n                from\r\n                (\r\n                select \r\n                 s.iteid\r\n                ,s.sernum\r\n                ,i.stoid\r\n                ,i.comid\r\n                , (case otherapog when 0 then (i.inputquantmode * sign(round(i.primaryqty, 0))) else 1 end) as inm\r\n                , i.outputquantmode * sign(round(i.primaryqty, 0)) outm\r\n                , f.cusid, f.supid \r\n                from sernum s\r\n                inner join itemtrans i  on s.ftrid=i.ftrid and s.stlid=i.stlid\r\n                inner join fintrade f on f.id=s.ftrid \r\n                where i.trndate < fy.BEGINDATE and s.iteid = stobal.masterid \r\n                ) tmpsn\r\n                group by tmpsn.comid,tmpsn.STOID,tmpsn.iteid,tmpsn.sernum\r\n                ) sernums\r\n                inner join material mat on mat.id=sernums.iteid\r\n                inner join store on store.codeid = sernums.stoid and store.comid=sernums.comid\r\n                where \r\n                mat.comid=@CompanyId and\r\n                 fy.begindate >= @dateFrom and \r\n                 fy.begindate < @dateTo  and  sernums.qty <> 0";
	}

	/// <summary>
	/// Price is the storebalancesheet costvalue, or 0 when it is null. Example: qty 2 and costvalue
	/// 7 give helinevalue 14.
	/// </summary>
	protected override void SetColumnCaptions()
	{
		base.SetColumnCaptions();
		// HEITEMCODE and the serial number column HECODE get no caption in this override.
		base.Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
		base.Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
		base.Properties.Captions.Add("HEAQTY", seCaptions.sTotalApoVal);
		base.Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
		base.Properties.Captions.Add("HELINEVALUE", seCaptions.sLineVal);
		base.Properties.Captions.Add("HEWHAREHOUSEID", seCaptions.sWharehouseId);
		base.Properties.Captions.Add("HEWHAREHOUSENAME", seCaptions.sWharehouseName);
	}
}
/// <summary>
/// Candidate rows come from joining every store and every lot of the company to each fiscal year in
/// the window, so each store and lot pair is considered for each year.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfItemLotNumStockTaking")]
public class sedfItemLotNumStockTaking : sedfItemLotNumStockTakingBase
{
	/// <summary>
	/// inpdate is the start of the fiscal year that contains the lot's inputdate, falling back to
	/// the material's entrydate and then to the year's own begindate. The CASE skips initqty only
	/// when inpdate is later than heofficialdate; a null inpdate makes that test false, so initqty
	/// is added. Price comes from the Itembalancesheet row (fipid 0) of the fiscal year starting on
	/// heofficialdate, or 0 if none exists. Example: apoqty 17 and costvalue 3 give linevalue 51.
	/// </summary>
	protected override string GetStatement()
	{
		// Opening quantity per lot and store is the sum of all movements dated before the fiscal
		// year's start. The lot's initial quantity from detailitemqtys is added only when the
		// lot's entry year begins on or before that start date; otherwise the movements alone
		// count. Example: movements 12, initqty 5, lot entered in an earlier year gives apoqty 17.
		return "select \r\n                 final.*\r\n                , coalesce(balsheet.costvalue,0) price\r\n                ,(coalesce(balsheet.costvalue,0) * final.apoqty ) linevalue \r\n                from\r\n                (\r\n                select\r\n                 lots.heofficialdate\r\n                ,lots.hewharehouseid\r\n                ,lots.hewharehousename\r\n                ,lots.heitemid\r\n                ,lots.heitemcode\r\n                ,lots.heitemname\r\n                ,lots.helotid\r\n                ,lots.helotcode\r\n                ,case when inpdate >  heofficialdate then ypol else lots.ypol+lots.initqty  end apoqty\r\n                from\r\n                (\r\n                select \r\n                 fy.begindate heofficialdate\r\n                ,store.codeid  hewharehouseid\r\n                ,store.[name] hewharehousename\r\n                ,lot.iteid  heitemid\r\n                ,mat.code heitemcode\r\n                ,mat.[description] heitemname\r\n                ,lot.id helotid\r\n                ,lot.code helotcode\r\n                ,(select \r\n                  begindate\r\n                  from fiscyear fisc \r\n                  where fisc.comid=fy.comid and \r\n                  coalesce(lot.inputdate,mat.entrydate,fy.begindate) between fisc.begindate and fisc.enddate\r\n                  )  inpdate\r\n                ,coalesce(lotqtys.ypol,0 ) ypol\r\n                ,(select detit.initqty1 \r\n                  from detailitemqtys detit \r\n                  where iteid=lot.iteid and parid=lot.id and stoid =store.codeid and detit.COMID = store.comid \r\n                  ) initqty\r\n                ,itrfyeid\r\n                from fiscyear fy \r\n                inner join store on store.comid=fy.comid\r\n                inner join [partition] lot on lot.comid=fy.comid\r\n                inner join material mat on mat.id=lot.iteid\r\n                outer apply  (\r\n                select  \r\n                 itr.fyeid itrfyeid \r\n                ,sum( (itr.inputquantmode * itr.primaryqty) - (itr.outputquantmode * itr.primaryqty)) ypol\r\n                from itemtrans itr \r\n                where itr.comid=fy.comid and itr.trndate < fy.begindate and itr.stoid=store.codeid and itr.iteid=lot.iteid and itr.parid=lot.id\r\n                group by itr.fyeid,itr.stoid,itr.iteid,itr.parid\r\n                ) lotqtys\r\n                where \r\n                fy.comid=@CompanyId and \r\n                fy.begindate >= @dateFrom and \r\n                fy.begindate < @dateTo \r\n                ) lots\r\n                ) final\r\n                left join Itembalancesheet balsheet on (final.heitemid=balsheet.masterid and balsheet.fipid=0) and \r\n                (balsheet.fyeid=(select codeid from fiscyear newfye where newfye.begindate= final.heofficialdate and comid=@CompanyId)and balsheet.comid=@CompanyId)\r\n                where final.apoqty <> 0";
	}

	/// <summary>
	/// Rows reach this override's columns only after the outer filter apoqty &lt;&gt; 0, which also
	/// drops rows where apoqty is null.
	/// </summary>
	protected override void SetColumnCaptions()
	{
		base.SetColumnCaptions();
		base.Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
		// HELOTID receives the lot caption, while HELOTCODE, the lot's code, gets none here.
		base.Properties.Captions.Add("HELOTID", seCaptions.sLot);
		// APOQTY, PRICE and LINEVALUE are unprefixed because the statement aliases them without
		// he.
		base.Properties.Captions.Add("APOQTY", seCaptions.sTotalApoVal);
		base.Properties.Captions.Add("PRICE", seCaptions.sPrice);
		base.Properties.Captions.Add("LINEVALUE", seCaptions.sLineVal);
	}
}
/// <summary>
/// The statement yields one row per fund trade line, not per bill, so a bill with several
/// qualifying earlier lines appears once for each.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfBankNotesStockTaking")]
public class sedfBankNotesStockTaking : sedfBankNotesStockTakingBase
{
	protected override string GetStatement()
	{
		// Only bills belonging to the company are read, and only those expiring on or after
		// @dateFrom and carrying a fund line dated before @dateFrom. A bill qualifies if it also
		// has a line on or after @dateFrom, or if its state has OPENBALANCEUPD = 1 and it has no
		// such later line.
		return "select \r\n                 ftrl.ftrid hedocentriesheid\r\n                ,ftrl.trndate heofficialdate\r\n                ,ftrl.tradecode hedoccode\r\n                ,billkind.descr hebillkinddescr\r\n                ,ftrl.traderdomaintype\r\n                ,cus.id hecustomerid\r\n                ,cus.code hecustomercode\r\n                ,cus.[name] hecustomername\r\n                ,cus.AFM hecustomertin\r\n                ,sup.id hesupplierid\r\n                ,sup.code hesuppliercode\r\n                ,sup.[name] hesuppliername\r\n                ,sup.afm hesuppliertin\r\n                ,bnkacc.code hefundacccode\r\n                ,bnkacc.descr hefundaccname\r\n                ,bill.id hebanknoteid\r\n                ,bill.code heBnknBanknoteCode\r\n                ,bill.bllnumber heBnknBanknotenum\r\n                ,bill.dateofissue heissuedate\r\n                ,bill.expirationdate heexpirationdate\r\n                ,BILL.bllvalue hebillvalue\r\n                ,ftrl.linevalue\r\n                ,ftrl.BTTID  billtrnid\r\n                ,btrn.DESCR billtrndescr\r\n                ,fin.addid SupplierBranchID\r\n                ,fin.braid CompanyBranchID\r\n                ,bill.BNABNKID companybankaccountid\r\n                ,bill.blkid Bancnotekind\r\n                ,bill.BNKID hebnknbankid\r\n                from bill\r\n                inner join billstates on ( bill.blsid = billstates.scodeid and bill.comid = billstates.comid )  \r\n                inner join fundtradelines  ftrl on bill.id = ftrl.BLLID  and bill.comid=ftrl.comid\r\n                inner join billkind on bill.blkid = billkind.CODEID and bill.comid=billkind.comid and bill.comid=billkind.comid\r\n                inner join billtrntype btrn on btrn.codeid = ftrl.BTTID and btrn.comid =ftrl.comid\r\n                left join fintrade fin on ftrl.ftrid=fin.id and ftrl.comid=fin.comid\r\n                left join customer cus on ftrl.traderid=cus.id and ftrl.traderdomaintype = 0\r\n                left join supplier sup on ftrl.traderid = sup.id and ftrl.traderdomaintype = 1\r\n                left join bankaccount bnkacc on fin.bnaid = bnkacc.id and ftrl.traderdomaintype = 5\r\n                left join portfolio on bill.porid = portfolio.codeid and bill.comid = portfolio.comid\r\n                where \r\n                bill.comid=@CompanyId and \r\n                bill.expirationdate >= @dateFrom AND\r\n                ftrl.trndate < @dateFrom and\r\n                ((exists ( \r\n                  select bllid \r\n                  from fundtradelines fundl where fundl.BLLID = bill.id and fundl.comid = @CompanyId  and fundl.TRNDATE >=@dateFrom )\r\n                ) or\r\n                (billstates.OPENBALANCEUPD = 1 and not exists ( \r\n                  select bllid \r\n                  from fundtradelines fund2 where fund2.BLLID = bill.id and fund2.comid = @CompanyId  and fund2.TRNDATE >=@dateFrom ))\r\n                )\r\n                order by ftrl.trndate,bill.code";
	}

	/// <summary>
	/// Keys such as TRADERDOMAINTYPE, LINEVALUE, BILLTRNID and BILLTRNDESCR match aliases that lack
	/// the he prefix.
	/// </summary>
	protected override void SetColumnCaptions()
	{
		base.SetColumnCaptions();
		base.Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
		base.Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
		base.Properties.Captions.Add("HEBILLKINDDESCR", seCaptions.sBankNoteType);
		// TRADERDOMAINTYPE holds the raw code (0, 1 or 5 as used in the joins), not a description.
		base.Properties.Captions.Add("TRADERDOMAINTYPE", seCaptions.sTraderKind);
		base.Properties.Captions.Add("HECUSTOMERID", seCaptions.sCustomerid);
		base.Properties.Captions.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
		base.Properties.Captions.Add("HECUSTOMERNAME", seCaptions.sCustomerName);
		base.Properties.Captions.Add("HECUSTOMERTIN", seCaptions.sCustomerTin);
		base.Properties.Captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
		base.Properties.Captions.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
		base.Properties.Captions.Add("HESUPPLIERNAME", seCaptions.sSuppliername);
		base.Properties.Captions.Add("HESUPPLIERTIN", seCaptions.sSupplierTin);
		base.Properties.Captions.Add("HEFUNDACCCODE", seCaptions.sBankAccountCode);
		base.Properties.Captions.Add("HEFUNDACCNAME", seCaptions.sBankAccountName);
		base.Properties.Captions.Add("HEBANKNOTEID", seCaptions.sBankNoteID);
		base.Properties.Captions.Add("HEBNKNBANKNOTECODE", seCaptions.sBankNoteCode);
		base.Properties.Captions.Add("HEBNKNBANKNOTENUM", seCaptions.sBankNoteNum);
		base.Properties.Captions.Add("HEISSUEDATE", seCaptions.sIssueDate);
		base.Properties.Captions.Add("HEEXPIRATIONDATE", seCaptions.sExpirationdate);
		// LINEVALUE is the fund trade line's own value, while HEBILLVALUE further down is the
		// bill's total bllvalue.
		base.Properties.Captions.Add("LINEVALUE", seCaptions.sLineVal);
		base.Properties.Captions.Add("BILLTRNID", seCaptions.sTransID);
		base.Properties.Captions.Add("BILLTRNDESCR", seCaptions.sTransDescr);
		base.Properties.Captions.Add("HEBILLVALUE", seCaptions.sValue);
		// Columns such as hedocentriesheid, SupplierBranchID, CompanyBranchID,
		// companybankaccountid and Bancnotekind get no caption in this override.
		base.Properties.Captions.Add("HEBNKNBANKID", seCaptions.sBankid);
	}
}
/// <summary>
/// Salesman rows are read per company only, so this class is the one data set here independent of
/// the date window.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSalesmen")]
public class sedfSalesmen : sedfSalesmenBase
{
	/// <summary>
	/// Some columns keep their raw names (FAX, TELEX, GEOID), some get an HE alias, and the PDA_
	/// columns are aliased without the underscore, e.g. PDA_SALESDSRID becomes PDASALESDSRID.
	/// </summary>
	protected override string GetStatement()
	{
		// Every salesman of the company is returned, with no date filter applied.
		return "SELECT \r\n                 SALESMAN.ID HESALESMANID\r\n                ,SALESMAN.CODE   HECODE \r\n                ,SALESMAN.NAME  HENAME \r\n                ,SALESMAN.STREET  HESTREET\r\n                ,SALESMAN.DISTRICT  HEDISTRICT\r\n                ,SALESMAN.CITY   HECITY\r\n                ,SALESMAN.CNTID HECNTRID\r\n                ,SALESMAN.PHONE1 HEPHONE1\r\n                ,SALESMAN.PHONE2 HEPHONE2\r\n                ,SALESMAN.FAX\r\n                ,SALESMAN.TELEX\r\n                ,SALESMAN.MOBILE\r\n                ,SALESMAN.ACCMASK\r\n                ,SALESMAN.CURID\r\n                ,SALESMAN.GEOID\r\n                ,SALESMAN.SMNIDSUP\r\n                ,SALESMAN.ISSALESMAN HEISSALESMAN\r\n                ,SALESMAN.ISCOLLECTOR HEISCOLLECTOR\r\n                ,SALESMAN.ISREPR\r\n                ,SALESMAN.REMARKS  HEREMARKS\r\n                ,SALESMAN.RATE01 \r\n                ,SALESMAN.RATE02\r\n                ,SALESMAN.BRAID HEBRANCHID\r\n                ,SALESMAN.ISACTIVE HEISCATIVE\r\n                ,SALESMAN.ABCMASK\r\n                ,SALESMAN.USRID\r\n                ,SALESMAN.USGID\r\n                ,SALESMAN.TITLE  HETITLE\r\n                ,SALESMAN.COMPELLATION\r\n                ,SALESMAN.RECORDRIGHT\r\n                ,SALESMAN.EMAIL  HEEMAIL\r\n                ,SALESMAN.URL\r\n                ,SALESMAN.BIRTHDATE HEBIRTHDATE\r\n                ,SALESMAN.AGEID \r\n                ,SALESMAN.FAMID\r\n                ,SALESMAN.EDUID\r\n                ,SALESMAN.COMMSCALEID\r\n                ,SALESMAN.PDA_SALESDSRID PDASALESDSRID\r\n                ,SALESMAN.PDA_CASHDSRID PDACASHDSRID\r\n                ,SALESMAN.PDA_ALLOWVALUECHANGES PDAALLOWVALUECHANGES\r\n                ,SALESMAN.PDA_PWD PDAPWD\r\n                ,SALESMAN.PDA_BLKID PDABLKID\r\n                ,SALESMAN.CANBUY\r\n                FROM SALESMAN\r\n                WHERE COMID=@CompanyId";
	}

	/// <summary>
	/// Each key is the column's alias where it has one and its raw name otherwise, so FAX, TELEX
	/// and MOBILE are keyed by raw name.
	/// </summary>
	protected override void SetColumnCaptions()
	{
		base.SetColumnCaptions();
		base.Properties.Captions.Add("HESTREET", seCaptions.sStreet);
		base.Properties.Captions.Add("HEDISTRICT", seCaptions.sDistrict);
		base.Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
		base.Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
		base.Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
		base.Properties.Captions.Add("FAX", seCaptions.sFax);
		base.Properties.Captions.Add("TELEX", seCaptions.sTelex);
		base.Properties.Captions.Add("MOBILE", seCaptions.sMobilephone);
		base.Properties.Captions.Add("ACCMASK", seCaptions.sAccPrefix01);
		base.Properties.Captions.Add("CURID", seCaptions.sCurrencyID);
		base.Properties.Captions.Add("HEISCOLLECTOR", seCaptions.sIsCollector);
		base.Properties.Captions.Add("HEREMARKS", seCaptions.sRemarks);
		base.Properties.Captions.Add("RATE01", seCaptions.sRate);
		base.Properties.Captions.Add("RATE02", seCaptions.sRate2);
		base.Properties.Captions.Add("HEBRANCHID", seCaptions.sBranchID);
		// The key HEISCATIVE is spelled exactly as the alias given to SALESMAN.ISACTIVE in the
		// statement, so the two must change together.
		base.Properties.Captions.Add("HEISCATIVE", seCaptions.sActive);
		base.Properties.Captions.Add("USRID", seCaptions.sUserID);
		base.Properties.Captions.Add("USGID", seCaptions.sGroupID);
		base.Properties.Captions.Add("HETITLE", seCaptions.sTitle);
		base.Properties.Captions.Add("URL", seCaptions.sWebsite);
		base.Properties.Captions.Add("AGEID", seCaptions.sAgeId);
		base.Properties.Captions.Add("GEOID", seCaptions.sGeoCategoryID);
		base.Properties.Captions.Add("ISREPR", seCaptions.sRepresentative);
		// The PDA columns, HEEMAIL, HEBIRTHDATE and CANBUY get no caption in this override.
		base.Properties.Captions.Add("ABCMASK", seCaptions.sABCMask);
	}
}
