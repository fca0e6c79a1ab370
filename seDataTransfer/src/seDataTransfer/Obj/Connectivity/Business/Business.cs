/*
 * Defines the migration items that read the Business source database for the Hercules target, each
 * tagged with sedfMigrationItem and built on a matching generated base class. Each GetStatement
 * returns a SQL query that renames source columns to HE-prefixed aliases, and the base class works
 * from those aliases. Where a value needs more than the alias, MappingProperties calls the base
 * mapping first and then sets extra fields on the target object from the same row. The tax office
 * item also adds a second pass after the base automatic mapping, which fills a missing name column
 * in the target table by joining on code.
 */
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;
using Poseidon.Libs.Base.DataObjects;
using System;
using heLineActionType = Hercules.Obj.STH.DataObjects.StockTurnOver.LinesActions.heLineActionDataObject.heLineActionDataTypeEnum;
using Hercules.Obj.INF.DataObjects.Companies;
using System.Linq;
using Poseidon.Libs.Base;


namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCountries")]
	public class sedfCountries : sedfCountriesBase
	{
		/// <summary>
		/// Exposes ShCut as HECOUNTRYISO so that MappingProperties below can read it under that
		/// alias.
		/// </summary>
		protected override string GetStatement()
		{
			return @"select 
						c.IDCntr HECOUNTRYID,
						c.cd HECOUNTRYCODE, 
						c.DSCR HECOUNTNAME, 
						c.ShCut HECOUNTRYISO
						from APA_Cntr c";
		}

		/// <summary>
		/// The base mapping runs first, and then ISOSymbol is set from the HECOUNTRYISO column of
		/// the same row.
		/// </summary>
		protected override void MappingProperties(poDataObject dtobejct, DataRow row)
		{
			base.MappingProperties(dtobejct, row);

			dtobejct.SetValue("ISOSymbol", poSys.ConvertToStringOrNull(row["HECOUNTRYISO"]));
		}
	}



	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfBankBranches")]
	public class sedfBankBranches : sedfBankBranchesBase
	{
		protected override string GetStatement()
		{
			return @"select 
						IDBank HEBANKID, 
						IDBnkSub HEBKBRID, 
						cd HECODE, 
						Eponymia HENAME, 
						Address HESTREET, 
						tk HEPOSTALCODE, Area HEREGION, Phone1 HEPHONE1, Fax HEFAX, Comments HECOMMENTS from F_BnkSub";
		}
	}

	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfTraderBankAccount")]
	public class sedfTraderBankAccount : sedfTraderBankAccountBase
	{
		protected override string GetStatement()
		{
			// Each supplier is joined to one branch per bank, the one whose cd sorts first in the
			// row_number partition. For example, a bank with branches coded 002 and 001 maps to
			// 001. The inner joins drop suppliers whose party has no bank, or whose bank has no
			// branches.
			return @"select 
						c.IDSplr HESUPPLIERID, bnkSub.IDBank HEBANKID, bnkSub.IDBnkSub HEBKBRID, p.AccountNumIBAN HEIBAN
						from AP_Party p
						join FS_Splr c on p.IDParty = c.IDSplr
						join
							(
							select t1.IDBank, t1.IDBnkSub
							from (select IDBank, IDBnkSub, row_number() over (partition by IDBank order by cd) rownum from F_BnkSub) t1
							where
							t1.rownum = 1
							) bnkSub on p.IDBank = bnkSub.IDBank";
		}
	}




	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfAlterCodeTypes")]
	public class sedfAlterCodeTypes : sedfAlterCodeTypesBase
	{
		protected override string GetStatement()
		{
			// The three alter code types are constant rows with ids 0, 1 and 2, and HEUNIQUECODE
			// is 0 for all of them; no source table is read.
			return @"select 0 HEALTERCODEID, 'SpecialCode' HENAME, 0 HEUNIQUECODE
							union all
							select 1, 'SimpleBarCode', 0
							union all
							select 2, 'SpecialBarCode', 0";
		}
	}


	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfItemAlterCodes")]
	public class sedfItemAlterCodes : sedfItemAlterCodesBase
	{
		protected override string GetStatement()
		{
			// The barcode's measure decides the column that receives its quantity: the product's
			// main measure fills HEAQUANTITY, its secondary measure fills HEBQUANTITY, and any
			// other measure fills the sales and purchase quantities plus HEMSNTID.
			// isnull(p.IDScMsr, -1) keeps the third case from turning unknown when there is no
			// secondary measure. For example, with main measure 1, a null secondary measure and
			// barcode measure 3, only the third case applies.
			return @"select b.IDPrdct HEITEMID, b.IDBarcode HEBRCDID, b.barcode HECODE, b.kind HELCTPID,
							case when b.IDMsr = p.IDMsr then b.Qty end HEAQUANTITY,
							case when b.IDMsr = p.IDScMsr then b.Qty end HEBQUANTITY,
							case when b.IDMsr != p.IDMsr and b.IDMsr != isnull(p.IDScMsr, -1) then b.Qty end HESALESPROPQUAN,
							case when b.IDMsr != p.IDMsr and b.IDMsr != isnull(p.IDScMsr, -1) then b.QtyBuy end HEPURPROPQUAN,
							case when b.IDMsr != p.IDMsr and b.IDMsr != isnull(p.IDScMsr, -1) then b.IDMsr end HEMSNTID
							from AI_Barcode b
							join AI_Prdct p on b.IDPrdct = p.IDPrdct";
		}
	}

	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCities")]
	public class sedfCities : sedfCitiesBase
	{
		protected override string GetStatement()
		{
			return @"select 
						IDCity HECITIESID,
						cd HECODE,
						DSCR HENAME,
						IDPrfct HEPREFECTURESID from APA_City";
		}

		/// <summary>
		/// Code is set from HECODE after the base mapping.
		/// </summary>
		protected override void MappingProperties(poDataObject dtobejct, DataRow row)
		{
			base.MappingProperties(dtobejct, row);

			dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
		}
	}

	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfPrefectures")]
	public class sedfPrefectures : sedfPrefecturesBase
	{
		protected override string GetStatement()
		{
			return @"select 
						IDPrfct HEPREFECTURESID, 
						cd HECODE, 
						DSCR HENAME, 
						IDSector HEREGIONSID from APA_Prfct";
		}
	}


	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfRegions")]
	public class sedfRegions : sedfRegionsBase
	{
		protected override string GetStatement()
		{
			return @"select 
						IDSector HEREGIONSID, 
						cd HECODE, 
						Dscr HENAME, 
						IDCntr HECOUNTRYID from APA_Sector";
		}
	}


	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfDistricts")]
	public class sedfDistricts : sedfDistrictsBase
	{
		protected override string GetStatement()
		{
			return @"select 
						IDArea HEDISTRICTSID, 
						cd HECODE, 
						DSCR HENAME, 
						IDCity HECITIESID from APA_Area";
		}
	}

	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCurrencies")]
	public class sedfCurrencies : sedfCurrenciesBase
	{
		protected override string GetStatement()
		{
			// The source has one rounding column, Rnd, which feeds both the price decimals and the
			// value decimals.
			return @"select 
						IDCoin HECURRID, 
						ShCut HEISOSYMBOL, 
						Dscr HECURRDESCR,
						Rnd HEPRICEDECS,
						Rnd HEVALUEDECS 
						from F_Coin";
		}
	}



	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfTaxOffices")]
	public class sedfTaxOffices : sedfTaxOfficesBase
	{
		protected override string GetStatement()
		{
			// Only tax offices referenced by at least one of the listed tables are selected. UNION
			// ALL repeats an id once per reference, and the join multiplies office rows to match,
			// so distinct collapses them to one row per office.
			return @"select distinct
							  d.IDDoy HEDOYID
							, d.cd HEDOYCODE
							, d.DSCR HEDOYNAME
							, d.Strt HESTREET
							, d.StrNm HESTREETNUMBER
							, d.Phn HEPHONE
							, d.CMNT HEREMARKS
							, d.isActive HEACTIVE
							from AP_DOY d
							inner join 
							( 
							select p.IDDOY HEDOYID from AP_Party p 
							union all
							select a.IDDOY from APA_ADDS a
							union all
							select  cmp.IDDOY from F_Company cmp
							union all 
							select prsn.IDDOY from AH_Persn prsn
							union all
							select det.IDDOY from F_PrntDet det
							union all
							select trg.IDDOY from SB_Trg trg
							union all
							select cntc.IDDOY from AP_PartyCnct cntc
							union all
							select IDDOy from FS_Port 
							union all
							select IDDOY from FL_EkkFPA
							union all
							select IDDOy from FC_Port
							) trdr on trdr.HEDOYID = d.IDDoy

							";
		}

		/// <summary>
		/// After the base mapping, HEPYLONNAME is filled for migrated tax offices that lack it,
		/// using HENAME from the heTaxOffices row whose HECODE equals the office's HEDOYCODE. The
		/// log from the base call is merged into the returned log.
		/// </summary>
		public override Poseidon.Libs.Base.poActionLogger AutoMapEntity()
		{
			var log = new poActionLogger();
			log.Merge(base.AutoMapEntity());

			// Without a provider name or an entity mapping there is nothing to update, so only the
			// base log is returned.
			if (Poseidon.Libs.Base.poSys.IsNull(Properties.ProviderName) || Properties.EntityMapping == null) return log;

			var sel = new poSelectQuery(Properties.TableName, "tbl");
			var pylon = FromTerm.Table("heTaxOffices", "pldata");
			// The join is inner, so offices with no heTaxOffices row of the same code stay
			// unchanged.
			sel.FromClause.Join(JoinType.Inner, sel.BaseTable, pylon, "HEDOYCODE", "HECODE");
			// Only rows with a null HEPYLONNAME are touched, which keeps existing values and makes
			// a repeated run update nothing that is already filled.
			sel.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME")));
			sel.AddColumns(sel.BaseTable, "HEID", "HEPYLONNAME");
			sel.AddColumns(pylon, "HENAME");

			var data = AppContext.Db.SqlOmExecuteResultSet(sel);
			if (data == null || data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0) return log;

			// MappedCount grows by the number of rows this pass updates.
			Properties.MappedCount += data.Tables[0].Rows.Count;

			// The joined result is relabelled as the migrated table and keyed on its heID column,
			// so the changes made below are saved against that table.
			data.Tables[0].TableName = Properties.TableName;
			data.Tables[0].PrimaryKey = new DataColumn[] { data.Tables[0].Columns["heID"] };

			foreach (DataRow row in data.Tables[0].Rows)
			{
				row["HEPYLONNAME"] = row["HENAME"];
				// Ends the edit on each row before the whole set is saved once.
				row.EndEdit();
			}
			AppContext.Db.SaveDataSet(data);
			return log;
		}
	}


	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfProfessions")]
	public class sedfProfessions : sedfProfessionsBase
	{
		protected override string GetStatement()
		{
			return @"select 
						IDOccupation HEPROFID, 
						cd HECODE, 
						Dscr HENAME 
						from AP_Occupation";
		}
	}

	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfStockSpace")]
	public class sedfStockSpace : sedfStockSpaceBase
	{

		/// <summary>
		/// Ours = 1 gives warehouse type 0, and any other value gives 2. Buy or Sale equal to 0
		/// sets the matching block flag to 1. Active and the four lot/attribute flags are always 1.
		/// </summary>
		protected override string GetStatement()
		{
			return @"SELECT
							w.IDWarh HEWAREHOUSEID,
							w.cd HECODE,
							w.Dscr HENAME,
							CASE w.Ours
								WHEN 1 THEN 0
								ELSE 2
							END HEWAREHOUSETYPE,
							CASE w.Buy
								WHEN 0 THEN 1
								ELSE 0
							END HEBLOCKPURCHASES,
							CASE w.Sale
								WHEN 0 THEN 1
								ELSE 0
							END HEBLOCKSALES,
							1 HEACTIVE,
							1 HEIMPLOTSN,
							1 HEIMPINVATTR,
							1 HEEXPLOTSN,
							1 HEEXPINVATTR,
							w.IDSite HECOMPANYBRANCHID
						FROM I_Warh w";
		}

		/// <summary>
		/// After the base mapping, the object is cast to heCompWarehousesDataObject and each HE
		/// column is copied to its typed property as Int16, with HEWAREHOUSETYPE converted to
		/// WarehouseTypeEnum.
		/// </summary>
		protected override void MappingProperties(poDataObject dtobejct, DataRow row)
		{
			base.MappingProperties(dtobejct, row);

			(dtobejct as heCompWarehousesDataObject).Code = poSys.ConvertToStringOrNull(row["HECODE"]);
			(dtobejct as heCompWarehousesDataObject).WarehouseType = (heCompWarehousesDataObject.WarehouseTypeEnum)System.Convert.ToInt16(row["HEWAREHOUSETYPE"]);
			(dtobejct as heCompWarehousesDataObject).BlockPurchases = System.Convert.ToInt16(row["HEBLOCKPURCHASES"]);
			(dtobejct as heCompWarehousesDataObject).BlockSales = System.Convert.ToInt16(row["HEBLOCKSALES"]);
			(dtobejct as heCompWarehousesDataObject).Active = System.Convert.ToInt16(row["HEACTIVE"]);
			(dtobejct as heCompWarehousesDataObject).ImpLotSN = System.Convert.ToInt16(row["HEIMPLOTSN"]);
			(dtobejct as heCompWarehousesDataObject).ImpInvAttr = System.Convert.ToInt16(row["HEIMPINVATTR"]);
			(dtobejct as heCompWarehousesDataObject).ExpLotSN = System.Convert.ToInt16(row["HEEXPLOTSN"]);
			(dtobejct as heCompWarehousesDataObject).ExpInvAttr = System.Convert.ToInt16(row["HEEXPINVATTR"]);
		}

	}
}
