/*
 * Describes system entities for the transfer: company bank accounts, transport means, users,
 * segments, credit cards, and the customer and supplier trees. Each class overrides Init to set a
 * name and localized description. Each also sets a data provider, a DomainColumn with a Domains
 * table, or both. Each overrides SetColumnCaptions to assign a new caption dictionary keyed by
 * column name. TransportMeans also overrides MappingProperties to copy row values onto a
 * poDataObject. The two tree classes use sedfTreesProperties; the rest use sedfArrayProperties.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Poseidon.Libs.Client.Interfaces;
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using Poseidon.Libs.Base.DataObjects;
using System.Data;
using Poseidon.Libs.Db.QueryObjects;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for company bank accounts. The captioned columns cover company, branch,
	/// bank, bank branch, currency, name, account number and IBAN.
	/// </summary>
	public class sedfCompanyBankAccountsBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "CompanyBankAccounts";
			Properties.Description = seResources.sCompanyBankAccounts;
			Properties.InitProvider("Hercules;heCompanyBnkAccounts;default");
			// HEACCOUNTNUMBER is paired with itself, so the account number column appears on both
			// sides of the entity mapping.
			Properties.EntityMapping = new Tuple<string, string>("HEACCOUNTNUMBER", "HEACCOUNTNUMBER");
			Properties.MapMode = MappingMode.Force;
		}

		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HECOMPANYBANKACCOUNTSID", seCaptions.sID);
			captions.Add("HECOMPID", seCaptions.sCompanyID);
			captions.Add("HECMBRID", seCaptions.sCompBranchID);
			captions.Add("HEBANKID", seCaptions.sBankid);
			captions.Add("HEBKBRID", seCaptions.sBankBranchID);
			captions.Add("HECURRID", seCaptions.sCurrencyID);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
			captions.Add("HEIBAN", seCaptions.sIban);
			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for transport means. It has a custom row-to-object mapping for name and
	/// code.
	/// </summary>
	public class sedfTransportMeansBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "TransportMeans";
			Properties.Description = seResources.sTransportMeans;
			Properties.InitProvider("Hercules;heTransportMeans;TransportMeans");
			// Pairs HEDESCR with HENAME, shares ExecOrder 141 with the charge groups entity and
			// sets ResolveDifferences to 1 with Ask mapping.
			Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HENAME");
			Properties.ExecOrder = 141;
			Properties.ResolveDifferences = 1;
			Properties.MapMode = MappingMode.Ask;
		}
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HEBSNID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HEDESCR", seCaptions.sName);
			captions.Add("HEIDENTITY", seCaptions.sIdentity);
			captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
			captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
			captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
			captions.Add("CUSTOMERID", seCaptions.sCustomerid);
			captions.Add("SUPPLIERID", seCaptions.sSupplierid);
			captions.Add("HEVOLUME", seCaptions.sVolume);

			this.Properties.Captions = captions;
		}
		/// <summary>
		/// Copies two row values onto the data object, each converted with
		/// poSys.ConvertToStringOrNull. HEDESCR becomes Name, matching the HEDESCR-to-HENAME entity
		/// mapping, and HECODE becomes Code. No other column is set here.
		/// </summary>
		protected override void MappingProperties(poDataObject dtobejct, DataRow row)
		{
			dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HEDESCR"]));
			dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for users. Its captions include the password and active columns.
	/// </summary>
	public class sedfUsersBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "Users";
			Properties.Description = seResources.sUsers;
			// This is the only provider in this file taken from Poseidon rather than Hercules. The
			// mapping pairs HEUSERNAME with USERNAME.
			Properties.InitProvider("Poseidon;poUsers;default");
			Properties.EntityMapping = new Tuple<string, string>("HEUSERNAME", "USERNAME");
		}

		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HEUSERID", seCaptions.sID);
			captions.Add("HEUSERCODE", seCaptions.sCode);
			captions.Add("HEUSERNAME", seCaptions.sName);
			captions.Add("HEPASSWORD", seCaptions.sPassword);
			captions.Add("HEACTIVE", seCaptions.sActive);
			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for segments, split into two domains by the HEDOMAIN column.
	/// </summary>
	public class sedfSegmentsBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name =  "Segments";
			// HEDOMAIN value 0 maps to Segm01 and 1 maps to Segm02. No other value has an entry.
			Properties.DomainColumn = "HEDOMAIN";
			Properties.Domains = new Dictionary<int, string>
			{
				{ 0 , "Hercules;heSegments;Segm01"},
				{ 1 , "Hercules;heSegments;Segm02"},
			};
			Properties.Description = seResources.sSegments;
			// InitProvider receives the same string that Domains holds under key 0.
			Properties.InitProvider("Hercules;heSegments;Segm01");
		}
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HESEGMID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEDOMAIN", seCaptions.sDomain);
			captions.Add("HEORDER", seCaptions.sOrderSerie);
			captions.Add("HEBUSID", seCaptions.sBusinessId);
			captions.Add("PURCHASEWARNING", seCaptions.sPurchaseWarning);
			captions.Add("SALESWARNING", seCaptions.sSalesWarning);
			captions.Add("ISACTIVE", seCaptions.sActive);
			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for credit cards. The provider string is built by concatenation as
	/// Hercules, heCreditCards and default.
	/// </summary>
	public class sedfCreditCardsBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "CreditCards";
			Properties.Description = seResources.sCreditCards;
			Properties.InitProvider("Hercules;heCreditCards" + ";default");
		}
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HECRCDID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Customer tree entity using sedfTreesProperties. Rows carry a parent ID alongside ID, name,
	/// code and domain.
	/// </summary>
	public class sedfTreesCstmBase : sedfEntityBase<sedfTreesProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "TreesCstm";
			// HEDOMAIN 0 and 1 map to the TreesCstm01 and TreesCstm02 providers. No InitProvider
			// call is made in this Init.
			Properties.DomainColumn = "HEDOMAIN";
			Properties.Domains = new Dictionary<int, string>
			{
				{ 0 , "Hercules;heTreesCstm;TreesCstm01"},
				{ 1 , "Hercules;heTreesCstm;TreesCstm02"},
			};
			Properties.Description = seResources.sTreesCstm;
		}
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HETREESID", seCaptions.sID);
			captions.Add("HEPARENTID", seCaptions.sParentID);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HEDOMAIN", seCaptions.sDomain);
			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Supplier tree entity built like the customer tree, using the heTreesSplr providers.
	/// </summary>
	public class sedfTreesSplrBase : sedfEntityBase<sedfTreesProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "TreesSplr";
			Properties.DomainColumn = "HEDOMAIN";
			// HEDOMAIN 0 and 1 map to TreesSplr01 and TreesSplr02.
			Properties.Domains = new Dictionary<int, string>
			{
				{ 0 , "Hercules;heTreesSplr;TreesSplr01"},
				{ 1 , "Hercules;heTreesSplr;TreesSplr02"},
			};
			Properties.Description = seResources.sTreesSplr;
		}
		/// <summary>
		/// The caption keys match the customer tree exactly, so both tree entities present the same
		/// five columns.
		/// </summary>
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HETREESID", seCaptions.sID);
			captions.Add("HEPARENTID", seCaptions.sParentID);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HEDOMAIN", seCaptions.sDomain);
			this.Properties.Captions = captions;
		}
	}
}
