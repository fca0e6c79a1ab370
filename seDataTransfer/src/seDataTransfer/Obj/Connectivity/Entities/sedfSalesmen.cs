/*
 * Base classes for four master-data migration entities: salesmen, debtors, creditors and agents.
 * Each Init names the entity and sets its description resource and an ExecOrder value (50, 60, 70
 * or 80). InitEntityOptions reads the heSystemParams service and sets the code-setup domain, field
 * and entity-logic names. SetColumnCaptions replaces the caption map with one that covers that
 * entity's columns. None of the four overrides GetStatement.
 */
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Config;
using Poseidon.Libs.Config.Database;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.ModuleDev;
using Hercules.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Entities
{
	#region Definition of Class sedfSalesmenBase
	public class sedfSalesmenBase : sedfEntityBase<sedfMasterProperties>
	{

		public override void Init()
		{
			base.Init();
			this.Properties.Name = "SalesMen";
			this.Properties.Description = seResources.sSalesmen;
			this.Properties.ExecOrder = 50;
		}

		/// <summary>
		/// Salesmen share AgntCdstID, AgentParams and the Agent code-setup parameter with
		/// sedfAgentsBase; only CdstDomain differs, with HESALESMEN here and HEAGENTS there.
		/// </summary>
		public override void InitEntityOptions()
		{
			base.InitEntityOptions();

			this.Properties.KeepSourceCode = Convert.ToInt16(poSys.IsNull(AppContext.GetService<heSystemParams>().Agent.AgentsCodeSetupID) ? 1 : 0);
			this.Properties.CdstDomain = "HESALESMEN";
			this.Properties.CdstField = "AgntCdstID";
			this.Properties.EntityLogic = "AgentParams";
			
			this.Properties.KeepSourceCode = 1;
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();

			// This map is assigned at the end, so anything base.SetColumnCaptions put into
			// Properties.Captions is replaced, not extended.
			var captions = new Dictionary<string, string>();

			captions.Add("HESALESMANID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEFIRSTNAME", seCaptions.sFirstName);
			captions.Add("HESPOUSENAME", seCaptions.sSpouseName);
			captions.Add("HETIN", seCaptions.sTIN);
			captions.Add("HEIDENTITYCARDNUMBER", seCaptions.sIdentityCardNum);
			captions.Add("HEBIRTHDATE", seCaptions.sBirthDate);
			captions.Add("HECOMMENT", seCaptions.sComment);
			captions.Add("HEADDRESS", seCaptions.sAddress);
			captions.Add("HESELAREACODE", seCaptions.sAreaCode);
			captions.Add("HESELAREANAME", seCaptions.sAreaname);
			captions.Add("HECITY", seCaptions.sCity);
			captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
			// HEPHONETYPE1 and HEPHONETYPE2 share one caption text; only the keys must differ,
			// because Dictionary.Add throws on a repeated key.
			captions.Add("HEPHONETYPE1", seCaptions.sPhoneType);
			captions.Add("HEPHONE", seCaptions.sPhone);
			captions.Add("HEPHONETYPE2", seCaptions.sPhoneType);
			captions.Add("HEMOBILE", seCaptions.sMobilephone);
			captions.Add("HEEMAIL", seCaptions.sEmail);
			// Adds twenty commission columns, HECOMMISIONSALES1 to HECOMMISIONSALES20. The caption
			// template gets the number with one '0' in front, so i = 7 passes '07'.
			for(int i=1;i<=20;i++)
			{
				captions.Add($"HECOMMISIONSALES{i}", String.Format(seCaptions.sSalesCommission, $"0{i}"));
			}

			captions.Add("HEMANAGERID", seCaptions.sManagerid);
			captions.Add("HELEVELCODE", seCaptions.sLevelcode);
			captions.Add("HELEVELNAME", seCaptions.sLevelname);
			captions.Add("HEGROUPCODE", seCaptions.sGroupcode);
			captions.Add("HEGROUPDESCR", seCaptions.sGroupdescr);
			captions.Add("HEINCHARGEFOR", seCaptions.sInchargefor);
			captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
			captions.Add("HESELLPERC", seCaptions.sSellperc);
			captions.Add("HESELLPERCSALES", seCaptions.sSellpercsales);
			captions.Add("HEKIND", seCaptions.sKind);
			captions.Add("HEISSALESMAN", seCaptions.sIsSalesman);
			captions.Add("HETYPE", seCaptions.sType);
			this.Properties.Captions = captions;
		}


	}
	#endregion
	#region Definition of Class sedfDebtorsBase
	public class sedfDebtorsBase : sedfEntityBase<sedfMasterProperties>
	{

		public override void Init()
		{
			base.Init();
			this.Properties.Name = "Debtors";
			this.Properties.Description = seResources.sDebtors;
			// Debtors and creditors set AutoSize to false, while salesmen and agents leave it as
			// the base set it.
			this.Properties.AutoSize = false;
			this.Properties.ExecOrder = 60;
		}

		public override void InitEntityOptions()
		{
			// Debtors use the Debtor code-setup parameter, the HEDEBTORS domain and the DbtrCdstID
			// field; creditors follow the same pattern with their own Creditor values.
			base.InitEntityOptions();

			this.Properties.KeepSourceCode = Convert.ToInt16(poSys.IsNull(AppContext.GetService<heSystemParams>().Debtor.DebtorsCodeSetupID) ? 1 : 0);
			this.Properties.CdstDomain = "HEDEBTORS";
			this.Properties.CdstField = "DbtrCdstID";
			this.Properties.EntityLogic = "DebtorParams";
			
			this.Properties.KeepSourceCode = 1;
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();

			// Holds the same keys as the creditor map, except for the ID key and HESALESMENCODE,
			// which creditors replace with HEDEALERCODE; HEYPOLOIPO carries the balance caption.
			var captions = new Dictionary<string, string>();

			captions.Add("HEDEBTORID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEPAYCODE", seCaptions.sPaycode);
			captions.Add("HEDOYCODE", seCaptions.sDoycode);
			captions.Add("HEDOYNAME", seCaptions.sDoyname);
			captions.Add("HEAFM", seCaptions.sAfm);
			captions.Add("HEADDRESS", seCaptions.sAddress);
			captions.Add("HEAREANAME", seCaptions.sAreaname);
			captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
			captions.Add("HECITY", seCaptions.sCity);
			captions.Add("HEPHONE1", seCaptions.sPhone1);
			captions.Add("HEPHONE2", seCaptions.sPhone2);
			captions.Add("HEEMAIL", seCaptions.sEmail);
			captions.Add("HEBANK1", seCaptions.sBank1);
			captions.Add("HEFAX", seCaptions.sFax);
			captions.Add("HEJOBCODE", seCaptions.sJobCode);
			captions.Add("HESALESMENCODE", seCaptions.sSalesmanCode);
			captions.Add("HEYPOLOIPO", seCaptions.sBalance);
			captions.Add("HETRACID", seCaptions.sTracID);
			captions.Add("HEVTSTID", seCaptions.sVtstID);
			captions.Add("HEKEPYOSTATUS", seCaptions.sKepyoStatus);
			captions.Add("HECNTCCODE", seCaptions.sCntcCode);
			captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
			captions.Add("HECOMMENTS", seCaptions.sComments);
			this.Properties.Captions = captions;
		}


	}
	#endregion
	#region Definition of Class sedfCreditorsBase
	public class sedfCreditorsBase : sedfEntityBase<sedfMasterProperties>
	{

		public override void Init()
		{
			base.Init();
			this.Properties.Name = "Creditors";
			this.Properties.Description = seResources.sCreditors;
			this.Properties.AutoSize = false;
			this.Properties.ExecOrder = 70;
		}

		public override void InitEntityOptions()
		{
			base.InitEntityOptions();

			this.Properties.KeepSourceCode = Convert.ToInt16(poSys.IsNull(AppContext.GetService<heSystemParams>().Creditor.CreditorsCodeSetupID) ? 1 : 0);
			this.Properties.CdstDomain = "HECREDITORS";
			this.Properties.CdstField = "CrdrCdstID";
			this.Properties.EntityLogic = "CreditorParams";
			
			this.Properties.KeepSourceCode = 1;
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();

			// Like the debtor map, this replaces whatever the base call put into
			// Properties.Captions.
			var captions = new Dictionary<string, string>();

			captions.Add("HECREDITORID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEPAYCODE", seCaptions.sPaycode);
			captions.Add("HEDOYCODE", seCaptions.sDoycode);
			captions.Add("HEDOYNAME", seCaptions.sDoyname);
			captions.Add("HEAFM", seCaptions.sAfm);
			captions.Add("HEADDRESS", seCaptions.sAddress);
			captions.Add("HEAREANAME", seCaptions.sAreaname);
			captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
			captions.Add("HECITY", seCaptions.sCity);
			captions.Add("HEPHONE1", seCaptions.sPhone1);
			captions.Add("HEPHONE2", seCaptions.sPhone2);
			captions.Add("HEEMAIL", seCaptions.sEmail);
			captions.Add("HEBANK1", seCaptions.sBank1);
			captions.Add("HEFAX", seCaptions.sFax);
			captions.Add("HEJOBCODE", seCaptions.sJobCode);
			captions.Add("HEDEALERCODE", seCaptions.sDealerCode);
			captions.Add("HEYPOLOIPO", seCaptions.sBalance);
			captions.Add("HETRACID", seCaptions.sTracID);
			captions.Add("HEVTSTID", seCaptions.sVtstID);
			captions.Add("HEKEPYOSTATUS", seCaptions.sKepyoStatus);
			captions.Add("HECNTCCODE", seCaptions.sCntcCode);
			captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
			captions.Add("HECOMMENTS", seCaptions.sComments);
			this.Properties.Captions = captions;
		}


	}
	#endregion
	#region Definition of Class sedfAgentsBase
	public class sedfAgentsBase : sedfEntityBase<sedfMasterProperties>
	{

		public override void Init()
		{
			base.Init();
			this.Properties.Name = "Agents";
			this.Properties.Description = seResources.sAgents;
			this.Properties.ExecOrder = 80;
		}

		public override void InitEntityOptions()
		{
			base.InitEntityOptions();

			this.Properties.KeepSourceCode = Convert.ToInt16(poSys.IsNull(AppContext.GetService<heSystemParams>().Agent.AgentsCodeSetupID) ? 1 : 0);
			this.Properties.CdstDomain = "HEAGENTS";
			this.Properties.CdstField = "AgntCdstID";
			this.Properties.EntityLogic = "AgentParams";
			
			this.Properties.KeepSourceCode = 1;
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();

			// Agents get captions only for their ID and name, and the new map drops any caption
			// set by base.SetColumnCaptions.
			var captions = new Dictionary<string, string>();

			captions.Add("HEAGENTID", seCaptions.sID);
			captions.Add("HEAGENTNAME", seCaptions.sName);
			
			this.Properties.Captions = captions;
		}


	}
	#endregion
}
