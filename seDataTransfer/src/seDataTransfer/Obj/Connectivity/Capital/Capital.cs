/*
 * Defines the migration items that read the Capital source database for the Hercules target:
 * additional document charges and composition specs. Each item returns a SQL query with
 * HE-prefixed aliases through GetStatement. Each also adds the columns it needs normalized to the
 * base list in SetNormalizedColumns.
 */
using Hercules.Obj.INF.DataObjects;
using paceCharge = Hercules.Obj.INF.DataObjects.Charges.paceChargeIINF.ChargeMethodType;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfAdditionDocCharges")]
    public class sedfAdditionDocCharges : sedfAdditionDocChargesBase
    {
        /// <summary>
        /// base.Init runs first, so the three properties cleared here and the provider string set
        /// here override what it configured.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.MapMode = null;
            Properties.DomainColumn = null;
            Properties.Domains = null;

            Properties.InitProvider($"Hercules;heAdditionDocCharges;Surcharges");
        }
        protected override string GetStatement()
        {
            // Sales expenses become type 1 and purchase expenses type 2. Single characters 2 to 11
            // of the flags string each become one flag column, and character 1 is not read. For
            // example, flags '01100000001' give HEKEPYOINCL '1', HEREVERCEFLAG '1' and HETAXCALC
            // '1'. A constant purchase row with id 999999 is appended. UNION removes rows that are
            // exact duplicates.
            return @"SELECT
							seFileIdNo AS HEEXPENCEID,
							seData AS HENAME,
							seExpense AS HEPEPCENTAGE,
							seVatType AS HEVATCODE,
							seVatUse AS HEVATKIND,
							SUBSTRING(seFlags, 2, 1) AS HEKEPYOINCL,
							SUBSTRING(seFlags, 3, 1) AS HEREVERCEFLAG,
							SUBSTRING(seFlags, 4, 1) AS HEALLOCBYVALUEFLAG,
							SUBSTRING(seFlags, 5, 1) AS HEALLOCBYQTYFLAG,
							SUBSTRING(seFlags, 6, 1) AS HEALLOCBYQTY2FLAG,
							SUBSTRING(seFlags, 7, 1) AS HEALLOCBYWEIGHTFLAG,
							SUBSTRING(seFlags, 8, 1) AS HEALLOCBYVOLUMEFLAG,
							SUBSTRING(seFlags, 9, 1) AS HEVALUEPLUSEXP1FLAG,
							SUBSTRING(seFlags, 10, 1) AS HENOFPAREDUCTION,
							SUBSTRING(seFlags, 11, 1) AS HETAXCALC,
							seFlags AS HEEXPFLAGS,
							seConstVal AS HEEXPFACTOR,
							seCalcType AS HEEXPCALCTYPE,
							1 AS HEEXPENCETYPE
						FROM SALESEXPEN
						UNION
						SELECT
							paFileIdNo AS HEEXPENCEID,
							paData AS HENAME,
							paExpense AS HEPEPCENTAGE,
							paVatType AS HEVATCODE,
							paVatUse AS HEVATKIND,
							SUBSTRING(paFlags, 2, 1) AS HEKEPYOINCL,
							SUBSTRING(paFlags, 3, 1) AS HEREVERCEFLAG,
							SUBSTRING(paFlags, 4, 1) AS HEALLOCBYVALUEFLAG,
							SUBSTRING(paFlags, 5, 1) AS HEALLOCBYQTYFLAG,
							SUBSTRING(paFlags, 6, 1) AS HEALLOCBYQTY2FLAG,
							SUBSTRING(paFlags, 7, 1) AS HEALLOCBYWEIGHTFLAG,
							SUBSTRING(paFlags, 8, 1) AS HEALLOCBYVOLUMEFLAG,
							SUBSTRING(paFlags, 9, 1) AS HEVALUEPLUSEXP1FLAG,
							SUBSTRING(paFlags, 10, 1) AS HENOFPAREDUCTION,
							SUBSTRING(paFlags, 11, 1) AS HETAXCALC,
							paFlags AS HEEXPFLAGS,
							paConstVal AS HEEXPFACTOR,
							paCalcType AS HEEXPCALCTYPE,
							2 AS HEEXPENCETYPE
						FROM PURCHEXPEN
						UNION
						SELECT
							999999 AS HEEXPENCEID,
							'Ε.Φ.Κ' AS HENAME,
							0 AS HEPEPCENTAGE,
							'' AS HEVATCODE,
							0 AS HEVATKIND,
							'1' AS HEKEPYOINCL,
							'0' AS HEREVERCEFLAG,
							'0' AS HEALLOCBYVALUEFLAG,
							'0' AS HEALLOCBYQTYFLAG,
							'0' AS HEALLOCBYQTY2FLAG,
							'0' AS HEALLOCBYWEIGHTFLAG,
							'0' AS HEALLOCBYVOLUMEFLAG,
							'0' AS HEVALUEPLUSEXP1FLAG,
							'0' AS HENOFPAREDUCTION,
							'1' AS HETAXCALC,
							'' AS HEEXPFLAGS,
							0 AS HEEXPFACTOR,
							0 AS HEEXPCALCTYPE,
							2 AS HEEXPENCETYPE";
        }
        /// <summary>
        /// HENAME and HEVATCODE are added after the base class's normalized columns.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();

            Properties.NormalizeColumns.Add("HENAME");
            Properties.NormalizeColumns.Add("HEVATCODE");
        }
    }								
										
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCompositionSpecs")]
	public class sedfCompositionSpecs : sedfCompositionSpecsBase
	{
		
		/// <summary>
		/// smsCode1 becomes the material item code and smsCode2 the item code of each composition
		/// line. smsFQuant gives the group quantity, and smsQuant and smsQuant2 give the two detail
		/// quantities.
		/// </summary>
		protected override string GetStatement()
		{
			return @"SELECT
							smsFileId AS HEGROUPID
							,smsCode1 AS HEMATERIALITEMCODE
							,smsCode2 AS HEITEMCODE
							,smsFQuant AS GROUPQTY
							,smsQuant  AS DETAILAQTY
							,smsQuant2 AS DETAILBQTY
							FROM SMSET";
		}

		/// <summary>
		/// Both item code columns are added to the normalized set after the base class's entries.
		/// </summary>
		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEMATERIALITEMCODE");
			Properties.NormalizeColumns.Add("HEITEMCODE");
		}
	}
}
