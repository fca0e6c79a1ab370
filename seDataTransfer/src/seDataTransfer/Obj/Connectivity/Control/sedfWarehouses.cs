/*
 * Defines seven control-data migration items, each tagged with a migration attribute of system
 * type Control and derived from an entity-specific base class. Every class overrides GetStatement
 * with a SQL query that renames source columns to HE* names. Each Init override runs base.Init
 * first and then changes matching or provider settings. Each SetColumnCaptions override calls the
 * base first and then adds to the map left in Properties.Captions, so the base must have created
 * that map.
 */
using System;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Config;
using Poseidon.Libs.Config.Database;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.ModuleDev;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
	#region Definition of Class sedfWarehouses
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfWarehouses")]
	public class sedfWarehouses : sedfStockSpaceBase
	{
		/// <summary>
		/// base.Init runs first so that the provider and ResolveDifferences set here replace
		/// whatever the base assigned, not the reverse.
		/// </summary>
		public override void Init()
		{
			base.Init();
			this.Properties.InitProvider("Hercules;heCompWarehouses;default");
			this.Properties.ResolveDifferences = 0;
		}
		protected override string GetStatement()
		{
			return "SELECT\r\n"+
									"SCO.ID AS HEMIGRKEY,\r\n"+
									"CAST(SCO.ID AS VARCHAR(15))  AS HECODE,\r\n"+
									"WAR.[NAME] AS HENAME,\r\n"+
									"BRA.ID AS HECMBRID,\r\n"+
									"BRA.ABBREVIATION AS HECMBRNAME,\r\n"+
									"WAR.STREET AS HESTREET,\r\n"+
									"WAR.STRNUMBER AS HESTREETNUMBER,\r\n"+
									"WAR.ZIPCODE AS HEPOSTALCODE,\r\n"+
									"WAR.CITY AS HECITY,\r\n"+
									"WAR.FAX AS HEFAX,\r\n"+
									"WAR.PHONE1 AS HEPHONE1,\r\n"+
									"WAR.PHONE2 AS HEPHONE2,\r\n"+
									"SCO.AMHFESTOS AS TRDROILREGNUMBER\r\n"+					
									"FROM \r\n" +
									"	EliteUser.WAR WAR \r\n" +
									"	INNER JOIN EliteUser.SCO SCO ON WAR.ID = SCO.WARID\r\n" +
									"	INNER JOIN EliteUser.BRA BRA ON BRA.ID = WAR.BRAID\r\n" +
									"WHERE BRA.COMID = @COMPANYID";
		}

		/// <summary>
		/// HECODE and HENAME get no caption here, though the query returns both.
		/// </summary>
		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			this.Properties.Captions.Add("HECMBRID", seCaptions.sBranchID);
			this.Properties.Captions.Add("HECMBRNAME", seCaptions.sBranchName);
			this.Properties.Captions.Add("HESTREET", seCaptions.sStreet);
			this.Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
			this.Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
			this.Properties.Captions.Add("HECITY", seCaptions.sCity);
			this.Properties.Captions.Add("HEFAX", seCaptions.sFax);
			this.Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
			this.Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
			this.Properties.Captions.Add("TRDROILREGNUMBER", seCaptions.sTrdrOilRegNumber);
		}
	}
	#endregion
	#region Definition of Class sedfTaxOffices
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfTaxOffices")]
	public class sedfTaxOffices : sedfTaxOfficesBase
	{
		/// <summary>
		/// The inner ADOY union keeps DOY rows that have a CODE as they are. For rows without a
		/// code, it uses NAME as the code and takes the name of a DOY row whose CODE equals that
		/// NAME, falling back to the row's own NAME. That scalar subquery must find at most one
		/// match, or the query fails. The outer select blanks HECODE unless ISNUMERIC accepts it,
		/// so '1101' stays and 'ABC' becomes NULL.
		/// </summary>
		protected override string GetStatement()
		{
			// The join to WITHDOY keeps only offices that some other table refers to. Only the
			// COM, BRA and EMP references are limited to @COMPANYID; those from COP, TRD, ASU and
			// PTN count across all companies. DISTINCT removes the repeats that UNION ALL produces
			// when several tables point at the same office.
			return "SELECT DISTINCT\r\n"+
									"ADOY.HEMIGRKEY ,\r\n"+
									"CASE WHEN ISNUMERIC (ADOY.HECODE)  = 1 THEN ADOY.HECODE ELSE NULL END AS HECODE,\r\n"+
									"ADOY.HENAME\r\n"+
									"FROM\r\n"+
									"(\r\n"+
									"SELECT \r\n"+
									" DOY.ID  AS HEMIGRKEY, \r\n"+
									" DOY.CODE   AS HECODE,\r\n"+
									" DOY.[NAME]   AS HENAME\r\n"+
									" FROM EliteUser.DOY DOY\r\n"+
									" WHERE  DOY.CODE IS NOT NULL\r\n"+
									" UNION ALL\r\n"+
									" SELECT\r\n"+
									"  NODOY.ID  AS HEMIGRKEY, \r\n"+
									"  NODOY.[NAME] AS HECODE,\r\n"+
									"  COALESCE((SELECT DOY.[NAME] FROM EliteUser.DOY  WHERE NODOY.[NAME] = DOY.CODE),NODOY.NAME) AS HENAME\r\n"+
									"  FROM EliteUser.DOY  AS NODOY\r\n"+
									"  WHERE NODOY.CODE IS  NULL\r\n"+
									") AS ADOY\r\n"+
									"INNER JOIN (\r\n"+
									"SELECT DISTINCT DOYID FROM EliteUser.COP COP WHERE DOYID IS NOT NULL \r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYID FROM EliteUser.TRD TRD WHERE DOYID IS NOT NULL\r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYID FROM EliteUser.COM COM WHERE DOYID IS NOT NULL AND COM.ID = @COMPANYID\r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYIDSTATEMENTSUBM AS DOYID  FROM EliteUser.COM [COM] WHERE DOYIDSTATEMENTSUBM IS NOT NULL AND COM.ID = @COMPANYID\r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT TAXDOYID AS DOYID  FROM EliteUser.COM [COM] WHERE TAXDOYID IS NOT NULL AND COM.ID = @COMPANYID\r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYID AS DOYID  FROM EliteUser.BRA [BRA] WHERE DOYID IS NOT NULL AND  BRA.COMID = @COMPANYID\r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYID AS DOYID  FROM EliteUser.ASU [ASU] WHERE DOYID IS NOT NULL \r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYID AS DOYID  FROM EliteUser.PTN [PTN] WHERE DOYID IS NOT NULL\r\n"+
									"UNION ALL\r\n"+
									"SELECT DISTINCT DOYID AS DOYID  FROM EliteUser.EMP [EMP] WHERE DOYID IS NOT NULL AND EMP.COMID=@COMPANYID\r\n"+
									") WITHDOY ON ADOY.HEMIGRKEY = WITHDOY.DOYID";
		}

		/// <summary>
		/// Matching is on HECODE, which the query leaves NULL for any code that ISNUMERIC rejects;
		/// MapMode is set to Force.
		/// </summary>
		public override void Init()
		{
			base.Init();
			this.Properties.EntityMapping = new Tuple<string, string>("HECODE", "HECODE");
			this.Properties.MapMode = MappingMode.Force;
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
		}
	}
	#endregion
	#region Definition of Class sedfOccupation
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfOccupation")]
	public class sedfOccupation : sedfProfessionsBase
	{
		/// <summary>
		/// Returns only distinct occupation names with no key or code column, so identical names in
		/// OCP collapse into one row.
		/// </summary>
		protected override string GetStatement()
		{
			return "SELECT DISTINCT\r\n"+
									" [NAME]    AS HENAME\r\n"+
									"FROM [EliteUser].[OCP] [OCP]";
		}
	}
	#endregion
	#region Definition of Class sedfVatStatuses
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfVatStatuses")]
	public class sedfVatStatuses : sedfVatStatusesBase
	{
		/// <summary>
		/// Produces six fixed rows without reading any table. Keys and codes run from 1 to 6, and
		/// HEVATSTATUS runs from 0 to 5, always one less than the key: key 4 has status 3. The
		/// names are literal text, so changing them means editing this string.
		/// </summary>
		protected override string GetStatement()
		{
			return "SELECT  1 as HEMIGRKEY,'1' AS HECODE,'ΚΑΝΟΝΙΚΟ' AS HENAME,0 AS HEVATSTATUS \r\n"+
									"UNION ALL\r\n"+
									"SELECT 2 as HEMIGRKEY,'2' AS HECODE,'ΜΕΙΩΜΕΝΟ' AS HENAME,1 AS HEVATSTATUS \r\n"+
									"UNION ALL\r\n"+
									"SELECT 3 as HEMIGRKEY,'3' AS HECODE,'ΑΠΑΛΛΑΓΗ' AS HENAME,2 AS HEVATSTATUS \r\n"+
									"UNION ALL\r\n"+
									"SELECT 4 as HEMIGRKEY,'4' AS HECODE,'ΕΝΤΟΣ Ε.Ε' AS HENAME,3 AS HEVATSTATUS \r\n"+
									"UNION ALL\r\n"+
									"SELECT 5 as HEMIGRKEY,'5' AS HECODE,'ΕΚΤΟΣ Ε.Ε.' AS HENAME,4 AS HEVATSTATUS \r\n"+
									"UNION ALL\r\n"+
									"SELECT 6 as HEMIGRKEY,'6' AS HECODE,'ΜΕΤΑΒΑΤΙΚΟ.' AS HENAME,5 AS HEVATSTATUS";
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
		}
	}
	#endregion
	#region Definition of Class sedfBankNoteCategories
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfBankNoteCategories")]
	public class sedfBankNoteCategories : sedfBankNoteCategBase
	{
		/// <summary>
		/// Each BLK row appears twice: once as type 1 with a 'C-' code and once as type 2 with a
		/// 'P-' code, both with the same ID as key. STR pads the ID to width 3 and the spaces
		/// become zeros, so ID 7 gives '  7', then 'C-007' and 'P-007'. HEMIGRKEY alone is
		/// therefore not unique in the result. Rows sort by type, then by key.
		/// </summary>
		protected override string GetStatement()
		{
			return "SELECT * FROM (\r\n"+
									"SELECT \r\n"+
									"ID AS HEMIGRKEY,\r\n"+
									"1 AS HEBNOTETYPE,\r\n"+
									"'ΕΙΣΠΡΑΚΤΕΑ' AS HEBNOTETYPEDESCR,\r\n"+
									"'C-' + REPLACE(STR(ID, 3), SPACE(1), '0') AS HECODE,\r\n"+
									"[NAME] AS HENAME\r\n"+
									"FROM EliteUser.BLK [BLK]\r\n"+
									"UNION ALL\r\n"+
									"SELECT \r\n"+
									"ID AS HEMIGRKEY,\r\n"+
									"2 AS HEBNOTETYPE,\r\n"+
									"'ΠΛΗΡΩΤΕΑ' AS HEBNOTETYPEDESCR,\r\n"+
									"'P-' + REPLACE(STR(ID, 3), SPACE(1), '0') AS HECODE,\r\n"+
									"[NAME] AS HENAME\r\n"+
									"FROM EliteUser.BLK [BLK]\r\n"+
									") AS BNOTECAT\r\n"+
									"ORDER BY HEBNOTETYPE,HEMIGRKEY";
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			this.Properties.Captions.Add("HEBNOTETYPE", seCaptions.sBankNoteType);
			this.Properties.Captions.Add("HEBNOTETYPEDESCR", seCaptions.sBankNoteTypeDesrc);
		}
	}
	#endregion
	#region Definition of Class sedfCreditCards
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfCreditCards")]
	public class sedfCreditCards : sedfCreditCardsBase
	{
		protected override string GetStatement()
		{
			return "SELECT\r\n"+
									"FUA.ID  AS HEMIGRKEY,\r\n"+
									"'Μ-' + REPLACE(STR(FUA.ID, 3), SPACE(1), '0')  AS HECODE,\r\n"+
									"FUA.[NAME]  AS HENAME, \r\n"+
									"CUR.ID AS HECURRID,\r\n"+
									"CUR.[NAME] AS HECURRENCYNAME,\r\n"+
									"BNK.ID AS HEBANKID,\r\n"+
									"BNK.[NAME]  AS HEBANKNAME\r\n"+
									"FROM \r\n" +
									"	EliteUser.FUA FUA \r\n" +
									"	INNER JOIN EliteUser.CUR CUR ON FUA.CURID = CUR.ID\r\n" +
									"	INNER JOIN EliteUser.BRA BRA ON FUA.BRAID = BRA.ID\r\n" +
									"	LEFT JOIN EliteUser.BNK BNK ON FUA.BNKID = BNK.ID\r\n" +
									"WHERE \r\n" +
									"	FUA.MEANING=2 AND FUA.COMID = @COMPANYID\r\n" +
									"ORDER BY HECODE";
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			this.Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
			this.Properties.Captions.Add("HECURRENCYNAME", seCaptions.sCurrDescr);
			this.Properties.Captions.Add("HEBANKID", seCaptions.sBankid);
			this.Properties.Captions.Add("HEBANKNAME", seCaptions.sBankName);
			
		}

	}
	#endregion
	#region Definition of Class sedfTransportPurposes
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfTransportPurposes")]
	public class sedfTransportPurposes : sedfTransportPurposesBase
	{
		/// <summary>
		/// HECODE pads the ID to four digits after the prefix, so ID 42 gives 'Μ-0042'. Sorting by
		/// that code matches ID order for IDs from 0 to 9999.
		/// </summary>
		protected override string GetStatement()
		{
			return "SELECT \t\r\n"+
									" ID  AS HEMIGRKEY \r\n"+
									",'Μ-' + REPLACE(STR(ID, 4), SPACE(1), '0')  AS HECODE\r\n"+
									",[NAME] AS HENAME\r\n"+
									"FROM EliteUser.TRP [TRP]\r\n"+
									"ORDER BY HECODE";
		}
		/// <summary>
		/// Like sedfPayModes, this pairs records on HENAME and sets ResolveDifferences to 0 after
		/// the base defaults.
		/// </summary>
		public override void Init()
		{
			base.Init();
			this.Properties.EntityMapping = new Tuple<string, string>("HENAME", "HENAME");
			this.Properties.ResolveDifferences = 0;
		}
		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			this.Properties.Captions.Add("HENAME", seCaptions.sName);
		}
	}
	#endregion
}
