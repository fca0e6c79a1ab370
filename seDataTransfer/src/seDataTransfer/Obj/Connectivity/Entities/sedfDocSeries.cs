/*
 * Defines the document-series connection entities: a base entity that links unmapped local series
 * rows to provider rows by name, and derived entities that configure that link and set column
 * captions for sales, charges, purchases, settlements, receipts and payments. Each derived Init
 * calls base.Init before setting Name, Description, provider, StorePylonID and EntityMapping, so
 * the base's IsFiltered flag is set first. AutoMapEntity depends on those Init values and does
 * nothing of its own unless both ProviderName and EntityMapping are set. Each SetColumnCaptions
 * builds a column-to-caption dictionary and assigns it to Properties.Captions.
 */
#region Using Directives

using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;

using Reeb.SqlOM;

using seDataTransfer.Obj.Connectivity.Base;

using System.Collections.Generic;
using System.Data;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
 /// <summary>
 /// <para>Class Definition of sedfDocSeriesBase</para>
 /// <para>Represents document series connection entity</para>
 /// <remarks>Base Entity Class</remarks>
 /// </summary>
 public class sedfDocSeriesBase : sedfEntityBase<sedfDocSeriesProperties>
 {
  /// <summary>
  /// Base AutoMapEntity override to implement specific functionality
  /// </summary>
  /// <returns>An poActionLogger instance</returns>
  public override poActionLogger AutoMapEntity()
  {
   // The base mapping runs first and its log is merged in; this method adds no log entries itself,
   // so the returned log holds only what the base reported.
   var log = new poActionLogger();
   log.Merge(base.AutoMapEntity());

   // Both values are set in the derived Init overrides; an entity that never set a provider or
   // mapping stops here after the base mapping.
   if (Poseidon.Libs.Base.poSys.IsNull(Properties.ProviderName) || Properties.EntityMapping == null)
    return log;

   // The provider's lookup query for this entity is reused as a subquery aliased "plData", so
   // provider rows can be joined directly against the local table.
   var pylonQuery = Poseidon.Libs.Base.Schema.poDbTableLookUpArray.GetQuery(base.AppContext, Properties.ProviderName);
   var query = new poSelectQuery(Properties.TableName, "tbl");
   var joinTerm = FromTerm.SubQuery(pylonQuery, "plData");

   // The subquery's parameters are copied into the outer query so they are bound when the combined
   // statement runs.
   query.Args.AddRange(pylonQuery.Args);
   // Inner join on local HEDESCR = provider HENAME: only local rows whose description matches a
   // provider name are candidates.
   query.FromClause.Join(JoinType.Inner, query.BaseTable, joinTerm, "HEDESCR", "HENAME");
   // Only rows whose HEPYLONNAME is still null are selected, so rows that already hold a mapped
   // value are never overwritten.
   query.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME")));
   query.AddColumns(query.BaseTable, new string[] { "HEID", "HEPYLONNAME" });
   // MAPVALUE is the provider's HEID when StorePylonID is true, otherwise the local column named
   // by EntityMapping.Item1 (an empty name when Item1 is null); Min is needed because the query is
   // grouped.
   if (Properties.StorePylonID)
    query.Columns.Add(new SelectColumn("HEID", joinTerm, "MAPVALUE", SqlAggregationFunction.Min));
   else
    query.Columns.Add(new SelectColumn(Properties.EntityMapping.Item1 ?? "", query.BaseTable, "MAPVALUE", SqlAggregationFunction.Min));

   // Grouping by local HEID with HAVING COUNT(heID) = 1 keeps only local rows that match exactly
   // one provider row. Example: a local row described "Invoice" meets two provider rows named
   // "Invoice", its count is 2, and it stays unmapped instead of getting an arbitrary Min value.
   query.GroupByTerms.Add(new GroupByTerm("HEID", query.BaseTable));
   query.GroupByTerms.Add(new GroupByTerm("HEPYLONNAME"));
   query.HavingPhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Function(SqlAggregationFunction.Count, SqlExpression.Field("heID", query.BaseTable)), query.ParameterValue(1), CompareOperator.Equal));


   // The result holds one row per mappable local series with columns HEID, HEPYLONNAME and
   // MAPVALUE.
   var result = base.AppContext.Db.SqlOmExecuteResultSet(query);
   // A null result, no table or no rows means nothing to map; the method returns without saving.
   if (result == null || result.Tables.Count == 0 || result.Tables[0].Rows.Count == 0) return log;
   // MappedCount is added to, not reset, so it accumulates over repeated calls.
   Properties.MappedCount += result.Tables[0].Rows.Count;
   // The result table is given the entity table's name and a key on heID before it is handed to
   // SaveDataSet.
   result.Tables[0].TableName = Properties.TableName;


   // DataColumnCollection lookup falls back to a case-insensitive match, so "heID" finds the
   // selected "HEID" column.
   result.Tables[0].PrimaryKey = new DataColumn[] { result.Tables[0].Columns["heID"] };

   // Each row's HEPYLONNAME receives its MAPVALUE, which marks the row as modified for the save
   // below.
   foreach (DataRow dRow in result.Tables[0].Rows)
   {
    dRow["HEPYLONNAME"] = dRow["MAPVALUE"];
    dRow.EndEdit();
   }
   base.AppContext.Db.SaveDataSet(result);
   return log;
  }

  /// <summary>
  /// Base Init override to implement specific functionality
  /// </summary>
  public override void Init()
  {
   // Every derived series entity calls this first, so they all inherit IsFiltered = true.
   base.Init();

   Properties.IsFiltered = true;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfSalesDocSeries</para>
 /// <para>Represents sales document series connection entity</para>
 /// <remarks>Sales Entity Class</remarks>
 /// </summary>
 public class sedfSalesDocSeriesBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // base.Init must run first so the shared filtered flag is in place before the sales-specific
   // values are set.
   base.Init();

   Properties.Name = "SalesDocSeries";
   Properties.Description = seResources.sSalesDocSeries;
   Properties.InitProvider("Hercules;heDocSeries;Sales");

   // With StorePylonID true, AutoMapEntity stores the provider's HEID, so Item1 of the mapping
   // below is not read there, but the mapping must still be non-null or AutoMapEntity returns
   // early.
   Properties.StorePylonID = true;
   Properties.EntityMapping = new System.Tuple<string, string>("HECODE", "HECODE");
   // The sales, charges and purchases entities set ResolveDifferences and MapMode explicitly; the
   // settlement, receipt and payment entities leave both at whatever the base sets.
   Properties.ResolveDifferences = 0;
   Properties.MapMode = MappingMode.Force;
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   // Dictionary.Add throws on a repeated key, so each column may appear only once; captions may
   // repeat, as HEDOCSERIESSERIESTYPE/TNADESCR and SERIESKIND/HENAME share theirs.
   var dic = new Dictionary<string, string>();

   dic.Add("HEDOCSERIESID", seCaptions.sDocSeriesID);
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HEDESCR", seCaptions.sName);
   dic.Add("HEDESCR2", seCaptions.sName2);
   dic.Add("HECOMPBRANCHID", seCaptions.sCompBranchID);
   dic.Add("HECOMPBRANCHDESCR", seCaptions.sCompBranchDescr);
   dic.Add("HETRNKIND", seCaptions.sTransKind);
   dic.Add("HESTOREID", seCaptions.sWarehouse);
   dic.Add("HECANCELDOCCODE", seCaptions.sCancelDocCode);

   dic.Add("HEDOCSERIESSERIESTYPE", seCaptions.sDocSeriesType);
   dic.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
   dic.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
   dic.Add("HEDOCSERIESISCANCELLING", seCaptions.sIsCanceling);
   dic.Add("HEDOCSERIESAUTONUMBER", seCaptions.sAutoNumber);
   dic.Add("HECOMPANYBRANCHESCODE", seCaptions.sCompBranchCode);
   dic.Add("HECOMPANYBRANCHESNAME", seCaptions.sCompBranchName);
   dic.Add("TNADESCR", seCaptions.sDocSeriesType);
   dic.Add("CODEID", seCaptions.sCodeID);
   dic.Add("COMPANYBRANCHNAME", seCaptions.sBranchName);
   dic.Add("SERIESKIND", seCaptions.sSeriesKind);
   dic.Add("HENAME", seCaptions.sSeriesKind);

   Properties.Captions = dic;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfChargesDocSeries</para>
 /// <para>Represents charges document series connection entity</para>
 /// <remarks>Charges Entity Class</remarks>
 /// </summary>
 public class sedfChargesDocSeriesBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // Same configuration as the sales entity except for Name, Description and the provider string.
   base.Init();

   Properties.Name = "ChargesDocSeries";
   Properties.Description = seResources.sChargesDocSeries;
   Properties.InitProvider("Hercules;heDocSeries;Charges");

   Properties.StorePylonID = true;
   Properties.EntityMapping = new System.Tuple<string, string>("HECODE", "HECODE");
   Properties.ResolveDifferences = 0;
   Properties.MapMode = MappingMode.Force;
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   // A shorter caption set than sales; HEDESCR and HENAME both show the name caption.
   var dic = new Dictionary<string, string>();

   dic.Add("CODEID", seCaptions.sCodeID);
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HEDESCR", seCaptions.sName);
   dic.Add("COMPANYBRANCHNAME", seCaptions.sCompanyBranch);
   dic.Add("HENAME", seCaptions.sName);
   dic.Add("SERIESKIND", seCaptions.sSeriesKind);

   Properties.Captions = dic;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfPurchasesDocSeries</para>
 /// <para>Represents purchases document series connection entity</para>
 /// <remarks>Purchases Entity Class</remarks>
 /// </summary>
 public class sedfPurchasesDocSeriesBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // Same configuration as the sales entity except for Name, Description and the provider string.
   base.Init();

   Properties.Name = "PurchasesDocSeries";
   Properties.Description = seResources.sPurchasesDocSeries;
   Properties.InitProvider("Hercules;heDocSeries;Purchases");

   Properties.StorePylonID = true;
   Properties.EntityMapping = new System.Tuple<string, string>("HECODE", "HECODE");
   Properties.ResolveDifferences = 0;
   Properties.MapMode = MappingMode.Force;
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   // Matches the sales captions plus three provider-series columns, minus the HENAME entry.
   var dic = new Dictionary<string, string>();

   dic.Add("HEDOCSERIESID", seCaptions.sDocSeriesID);
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HEDESCR", seCaptions.sName);
   dic.Add("HEDESCR2", seCaptions.sName2);
   dic.Add("HECOMPBRANCHID", seCaptions.sCompBranchID);
   dic.Add("HECOMPBRANCHDESCR", seCaptions.sCompBranchDescr);
   dic.Add("HETRNKIND", seCaptions.sTransKind);
   dic.Add("HESTOREID", seCaptions.sWarehouse);
   dic.Add("HECANCELDOCCODE", seCaptions.sCancelDocCode);
   dic.Add("HEPYLONDOCSERIESID", seCaptions.sPylonDocID);
   dic.Add("HEPYLONDOCSERIESCODE", seCaptions.sPylonDocCode);
   dic.Add("HEPYLONDOCSERIESNAME", seCaptions.sPylonDocName);

   dic.Add("HEDOCSERIESSERIESTYPE", seCaptions.sDocSeriesType);
   dic.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
   dic.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
   dic.Add("HEDOCSERIESISCANCELLING", seCaptions.sIsCanceling);
   dic.Add("HEDOCSERIESAUTONUMBER", seCaptions.sAutoNumber);
   dic.Add("HECOMPANYBRANCHESCODE", seCaptions.sCompBranchCode);
   dic.Add("HECOMPANYBRANCHESNAME", seCaptions.sCompBranchName);
   dic.Add("TNADESCR", seCaptions.sDocSeriesType);
   dic.Add("CODEID", seCaptions.sCodeID);
   dic.Add("COMPANYBRANCHNAME", seCaptions.sBranchName);
   dic.Add("SERIESKIND", seCaptions.sSeriesKind);

   Properties.Captions = dic;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfCustomerSettlements</para>
 /// <para>Represents customer settlements document series connection entity</para>
 /// <remarks>Customer Settlements Entity Class</remarks>
 /// </summary>
 public class sedfCustomerSettlementsBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // base.Init runs first; ResolveDifferences and MapMode are not set here, so the base defaults
   // stay.
   base.Init();

   Properties.Name = "CustomerSettlements";
   Properties.Description = seResources.sCustomerSettlements;
   Properties.InitProvider("Hercules;heDocSeries;CustomerSettlement");

   Properties.StorePylonID = true;
   // Here Item1 is HEDESCR, but because StorePylonID is true AutoMapEntity still stores the
   // provider HEID.
   Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HECODE");
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   // Keys must be unique because Dictionary.Add throws on duplicates.
   var dic = new Dictionary<string, string>();

   dic.Add("HEDOCSERIESSERIESTYPE", seCaptions.sDocSeriesType);
   dic.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
   dic.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
   dic.Add("HEDOCSERIESISCANCELLING", seCaptions.sIsCanceling);
   dic.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
   dic.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
   dic.Add("HEDOCSERIESAUTONUMBER", seCaptions.sAutoNumber);
   dic.Add("HECOMPANYBRANCHESCODE", seCaptions.sCompBranchCode);
   dic.Add("HECOMPANYBRANCHESNAME", seCaptions.sCompBranchName);

   Properties.Captions = dic;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfSupplierSettlements</para>
 /// <para>Represents supplier settlements document series connection entity</para>
 /// <remarks>Supplier Settlements Entity Class</remarks>
 /// </summary>
 public class sedfSupplierSettlementsBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // Same configuration as customer settlements, differing only in Name, Description and provider
   // string.
   base.Init();

   Properties.Name = "SupplierSettlements";
   Properties.Description = seResources.sSupplierSettlements;
   Properties.InitProvider("Hercules;heDocSeries;SupplierSettlement");

   Properties.StorePylonID = true;
   Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HECODE");
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   var dic = new Dictionary<string, string>();

   dic.Add("HEDOCSERIESSERIESTYPE", seCaptions.sDocSeriesType);
   dic.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
   dic.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
   dic.Add("HEDOCSERIESISCANCELLING", seCaptions.sIsCanceling);
   dic.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
   dic.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
   dic.Add("HEDOCSERIESAUTONUMBER", seCaptions.sAutoNumber);
   dic.Add("HECOMPANYBRANCHESCODE", seCaptions.sCompBranchCode);
   dic.Add("HECOMPANYBRANCHESNAME", seCaptions.sCompBranchName);

   Properties.Captions = dic;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfCustomerReceipts</para>
 /// <para>Represents customer receipts document series connection entity</para>
 /// <remarks>Customer Receipts Entity Class</remarks>
 /// </summary>
 public class sedfCustomerReceiptsBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // Same configuration as the settlement entities, differing only in Name, Description and
   // provider string.
   base.Init();

   Properties.Name = "CustomerReceipts";
   Properties.Description = seResources.sCustomerReceipts;
   Properties.InitProvider("Hercules;heDocSeries;CustomerReceipts");

   Properties.StorePylonID = true;
   Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HECODE");
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   // Receipts use HECOMPBRANAME for the branch name column.
   var dic = new Dictionary<string, string>();

   dic.Add("HENEWCODE", seCaptions.sCode);
   dic.Add("HECUSTTRNKINDID", seCaptions.sTransKindID);
   dic.Add("HEBRACODE", seCaptions.sBranchCode);
   dic.Add("HECOMPBRANAME", seCaptions.sBranchName);
   dic.Add("HEDESCR", seCaptions.sDescription);
   dic.Add("HEISPAYMENT", seCaptions.sIsPayment);
   dic.Add("HEPAYMENTDOCUMENTID", seCaptions.sPaymentDocID);
   dic.Add("HEMOVEMAKE", seCaptions.sMakeMove);
   dic.Add("HEREVFLAG", seCaptions.sRevFlag);
   dic.Add("HEDEBITFLAG", seCaptions.sDebitFlag);
   dic.Add("HECREDITFLAG", seCaptions.sCreditFlag);
   dic.Add("HELASTORDERFLAG", seCaptions.sLastOrderFlag);
   dic.Add("HETURNOVER", seCaptions.sTurnoverFlag);
   dic.Add("HEISCANCELING", seCaptions.sIsCancelingFlag);
   dic.Add("HEFLAGS", seCaptions.sFlags);
   dic.Add("HEDOCSERIESSERIESTYPE", seCaptions.sDocSeriesType);
   dic.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
   dic.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
   dic.Add("HEDOCSERIESISCANCELLING", seCaptions.sIsCanceling);
   dic.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
   dic.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
   dic.Add("HEDOCSERIESAUTONUMBER", seCaptions.sAutoNumber);
   dic.Add("HECOMPANYBRANCHESCODE", seCaptions.sCompBranchCode);
   dic.Add("HECOMPANYBRANCHESNAME", seCaptions.sCompBranchName);

   Properties.Captions = dic;
  }
 }

 /// <summary>
 /// <para>Class Definition of sedfSupplierPayments</para>
 /// <para>Represents supplier payments document series connection entity</para>
 /// <remarks>Supplier Payments Entity Class</remarks>
 /// </summary>
 public class sedfSupplierPaymentsBase : sedfDocSeriesBase
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // Same configuration as the receipt entity, differing only in Name, Description and provider
   // string.
   base.Init();

   Properties.Name = "SupplierPayments";
   Properties.Description = seResources.sSupplierPayments;
   Properties.InitProvider("Hercules;heDocSeries;SupplierPayments");

   Properties.StorePylonID = true;
   Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HECODE");
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   // Unlike receipts, payments caption HEBRANAME for the branch name and add HETRNKINDDESCR.
   var dic = new Dictionary<string, string>();

   dic.Add("HENEWCODE", seCaptions.sCode);
   dic.Add("HECUSTTRNKINDID", seCaptions.sTransKindID);
   dic.Add("HEBRACODE", seCaptions.sBranchCode);
   dic.Add("HEBRANAME", seCaptions.sBranchName);
   dic.Add("HEDESCR", seCaptions.sDescription);
   dic.Add("HETRNKINDDESCR", seCaptions.sTransKindCode);
   dic.Add("HEISPAYMENT", seCaptions.sIsPayment);
   dic.Add("HEPAYMENTDOCUMENTID", seCaptions.sPaymentDocID);
   dic.Add("HEMOVEMAKE", seCaptions.sMakeMove);
   dic.Add("HEREVFLAG", seCaptions.sRevFlag);
   dic.Add("HEDEBITFLAG", seCaptions.sDebitFlag);
   dic.Add("HECREDITFLAG", seCaptions.sCreditFlag);
   dic.Add("HELASTORDERFLAG", seCaptions.sLastOrderFlag);
   dic.Add("HETURNOVER", seCaptions.sTurnoverFlag);
   dic.Add("HEISCANCELING", seCaptions.sIsCancelingFlag);
   dic.Add("HEFLAGS", seCaptions.sFlags);
   dic.Add("HEDOCSERIESSERIESTYPE", seCaptions.sDocSeriesType);
   dic.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
   dic.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
   dic.Add("HEDOCSERIESISCANCELLING", seCaptions.sIsCanceling);
   dic.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
   dic.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
   dic.Add("HEDOCSERIESAUTONUMBER", seCaptions.sAutoNumber);
   dic.Add("HECOMPANYBRANCHESCODE", seCaptions.sCompBranchCode);
   dic.Add("HECOMPANYBRANCHESNAME", seCaptions.sCompBranchName);

   Properties.Captions = dic;
  }
 }
}
