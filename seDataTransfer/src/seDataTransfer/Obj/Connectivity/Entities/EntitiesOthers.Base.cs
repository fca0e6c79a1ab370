/*
 * Describes four array-type entities for the transfer, each a sedfEntityBase over
 * sedfArrayProperties: addition document charges, their groups, bank-note statuses and bank-note
 * transaction types. Init sets the name, localized description and data provider, plus mapping
 * options such as MapMode, ResolveDifferences and StorePylonID. SetColumnCaptions builds a caption
 * dictionary keyed by column name and assigns it to Properties.Captions. Only the charges entity
 * uses DomainColumn and Domains, which tie values of its HETYPE column to three providers.
 */
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Client.Interfaces;
using Poseidon.Libs.Db;
using Poseidon.Libs.Db.QueryObjects;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;


namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for document surcharges, taxes and retentions, which are held in one
	/// entity and told apart by HETYPE.
	/// </summary>
	public class sedfAdditionDocChargesBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "AdditionDocCharges";
			Properties.Description = seResources.sAdditionDocCharges;
			Properties.DomainColumn = "HETYPE";
			// Domains maps HETYPE values 0, 1 and 2 to the Surcharges, Taxes and Retentions
			// providers of heAdditionDocCharges. No other HETYPE value has an entry.
			Properties.Domains = new Dictionary<int, string>() { { 0, "Hercules;heAdditionDocCharges;Surcharges" }, { 1, "Hercules;heAdditionDocCharges;Taxes" }, { 2, "Hercules;heAdditionDocCharges;Retentions" } };
			// InitProvider receives the same string that Domains holds under key 0.
			Properties.InitProvider("Hercules;heAdditionDocCharges;Surcharges");
			Properties.StorePylonID = true;
			Properties.ResolveDifferences = 0;
			// Uses Force mapping with ResolveDifferences 0. BankNoteTransType and TransportMeans
			// use Ask instead.
			Properties.MapMode = MappingMode.Force;
		}

		/// <summary>
		/// The caption table covers the charge columns plus HECODE and HETYPE. A repeated key would
		/// make Dictionary.Add throw.
		/// </summary>
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HEEXPENCEID", seCaptions.sExpenseID);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEPEPCENTAGE", seCaptions.sPercentage);
			captions.Add("HEVATCODE", seCaptions.sVatCode);
			captions.Add("HEVATKIND", seCaptions.sVatKind);
			captions.Add("HEKEPYOINCL", seCaptions.sIncludeKEPYO);
			captions.Add("HEREVERCEFLAG", seCaptions.sReverceFlag);
			captions.Add("HEALLOCBYVALUEFLAG", seCaptions.sAllocByValueFlag);
			captions.Add("HEALLOCBYQTYFLAG", seCaptions.sAllocByQtyFlag);
			captions.Add("HEALLOCBYQTY2FLAG", seCaptions.sAllocByQtyFlag2);
			captions.Add("HEALLOCBYWEIGHTFLAG", seCaptions.sAllocByWeightFlag);
			captions.Add("HEALLOCBYVOLUMEFLAG", seCaptions.sAllocByVolumeFlag);
			captions.Add("HEVALUEPLUSEXP1FLAG", seCaptions.sValuePlusExpFlag);
			captions.Add("HENOFPAREDUCTION", seCaptions.sNoFpaReduction);
			captions.Add("HETAXCALC", seCaptions.sTaxCalc);
			captions.Add("HEEXPFLAGS", seCaptions.sExpenseFlags);
			captions.Add("HEEXPFACTOR", seCaptions.sExpenseFactor);
			captions.Add("HEEXPCALCTYPE", seCaptions.sExpenseCalcType);
			captions.Add("HEEXPENCETYPE", seCaptions.sExpenseType);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HETYPE", seCaptions.sType);
			
			// Three more captions. EFKMODE and EFKMODEDESCR are the only keys here without the HE
			// prefix.
			captions.Add("HECALCMETHODNAME", seCaptions.sEfkMethod);
			captions.Add("EFKMODE", seCaptions.sEfkMode);
			captions.Add("EFKMODEDESCR", seCaptions.sEfkDescr);
			this.Properties.Captions = captions;
		}
	}
}

namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for sales charge groups. Each group is identified by code and name.
	/// </summary>
	public class sedfAdditionDocChargesGroupsBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "AdditionDocChargesGroups";
			Properties.Description = seResources.sAdditionDocChargesGroups;
			Properties.InitProvider("Hercules;heAddDocChargesGroups;SalesAddDocChargesGroups");
			Properties.StorePylonID = true;
			// Like TransportMeans, this pairs HEDESCR with HENAME, uses ExecOrder 141 and sets
			// ResolveDifferences to 1.
			Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HENAME");
			Properties.ExecOrder = 141;
			Properties.ResolveDifferences = 1;
			Properties.MapMode = MappingMode.Force;
		}

		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for bank-note statuses. The extra caption columns cover the first,
	/// pending and last bank-note move flags.
	/// </summary>
	public class sedfBankNoteStatusesBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "BankNoteStatuses";
			Properties.Description = seResources.sBankNoteStatuses;
			// Reads from the default provider of heBanknoteStatuses and uses Force mapping without
			// resolving differences.
			Properties.InitProvider("Hercules;heBanknoteStatuses;default");
			Properties.ResolveDifferences = 0;
			Properties.MapMode = MappingMode.Force;
		}

		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HEBANKNOTESTATUSESID", seCaptions.sID);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEFIRSTBNNTMOVE", seCaptions.sFirstBankNoteMove);
			captions.Add("HEPENDING", seCaptions.sPending);
			captions.Add("HELASTBNNTMOVE", seCaptions.sLastBankNoteMove);

			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for bank-note transaction types, captioned by code and name only.
	/// </summary>
	public class sedfBankNoteTransTypeBase : sedfEntityBase<sedfArrayProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "BankNoteTransType";
			Properties.Description = seResources.sBankNoteTransTypeBase;
			Properties.InitProvider("Hercules;heBanknoteTransTypes;default");
			Properties.ResolveDifferences = 0;
			// This is the only entity in this file whose mapping mode is Ask rather than Force.
			Properties.MapMode = MappingMode.Ask;
		}

		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);

			this.Properties.Captions = captions;
		}
	}
}
