/*
 * Describes two master-data entities for the transfer, bank notes and banks, each a sedfEntityBase
 * over sedfMasterProperties. Each class overrides three methods, and all three write to the
 * Properties object the base exposes. Init sets the entity name and localized description. For
 * banks it also sets the data provider, the column mapping, the auto-size flag and the execution
 * order. InitEntityOptions sets the code-setup domain, the field and the entity logic name.
 * SetColumnCaptions builds a dictionary from column name to caption and assigns it to
 * Properties.Captions.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using System.Data.SqlClient;
using Poseidon.Libs.Client.Interfaces;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base;
using Reeb.SqlOM;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Db.QueryObjects;

namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for bank notes. It sets a name, a description, code-setup options and a
	/// long caption table, but no data provider of its own.
	/// </summary>
	public class sedfBankNotesBase : sedfEntityBase<sedfMasterProperties>
	{
		/// <summary>
		/// base.Init runs first, so the name and description set here are written after anything
		/// the base sets and override it.
		/// </summary>
		public override void Init()
		{
			base.Init();
			Properties.Name = "BankNotes";
			Properties.Description = seResources.sBankNotes;
		}
		/// <summary>
		/// Binds bank-note codes to the HEBANKNOTES code-setup domain, using BnntCdstID as the
		/// field and BanknoteParams as the entity logic. The base options are applied first, so
		/// these assignments override any values the base gives the same properties.
		/// </summary>
		public override void InitEntityOptions()
		{
			base.InitEntityOptions();
			Properties.KeepSourceCode = (short?)(poSys.IsNull(AppContext.GetService<Hercules.Libs.Base.heSystemParams>().Banknote.BanknoteCodeSetupID) ? 1 : 0);
			Properties.CdstDomain = "HEBANKNOTES";
			Properties.CdstField = "BnntCdstID";
			Properties.EntityLogic = "BanknoteParams";
			Properties.KeepSourceCode = (short?)1;
		}
		/// <summary>
		/// Runs the base caption setup first, then assigns a newly built dictionary to
		/// Properties.Captions. Any captions the base assigned are therefore replaced rather than
		/// merged.
		/// </summary>
		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			// Dictionary.Add throws ArgumentException on a repeated key, so each column name may
			// appear only once. Different columns may share one caption resource; HEBNOTECODE and
			// the later HECODE both use sCode, for example.
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HEBNOTEID", seCaptions.sID);
			captions.Add("HEBNOTECODE", seCaptions.sCode);
			captions.Add("HENEMKINDCASHTYPE", seCaptions.sCashtype);
			captions.Add("HEMOVEDATE", seCaptions.sMoveDate);
			captions.Add("HEBNOTENUMBER", seCaptions.sBnotenumber);
			captions.Add("HEBNOTEISSUEDATE", seCaptions.sBnoteissuedate);
			captions.Add("HEBNOTEGETDATE", seCaptions.sBnotegetdate);
			captions.Add("HEBNOTEDUEDATE", seCaptions.sBnoteduedate);
			captions.Add("HEBANKID", seCaptions.sBankid);
			captions.Add("HEBANCACCNO", seCaptions.sBancaccno);
			captions.Add("HEMOVEDOCUMENT", seCaptions.sMovedocument);
			captions.Add("HEMOVECURRCODE", seCaptions.sMovecurrcode);
			captions.Add("HEMOVEFCURRATE", seCaptions.sMovefcurrate);
			captions.Add("HEMOVECURRVALUE", seCaptions.sMovecurrvalue);
			captions.Add("HEMOVEVALUE", seCaptions.sMovevalue);
			captions.Add("HEMOVECOMMENT1", seCaptions.sMovecomment1);
			captions.Add("HEMOVECOMMENT2", seCaptions.sMovecomment2);
			captions.Add("HEMOVETRDRTYPE", seCaptions.sMovetrdrtype);
			captions.Add("HETRADERID", seCaptions.sTraderid);
			captions.Add("HEMOVETRDRNAME", seCaptions.sMovetrdrname);
			captions.Add("HEMOVETRDRADDR", seCaptions.sMovetrdraddr);
			captions.Add("HEMOVETRDRTEL", seCaptions.sMovetrdrtel);
			captions.Add("HEMOVETRDRVATNO", seCaptions.sMovetrdrvatno);
			captions.Add("HEMOVESTATUS", seCaptions.sMovestatus);
			captions.Add("HETRADERBRANCH", seCaptions.sTraderbranch);
			captions.Add("HEBNTCATEG", seCaptions.sBntcateg);
			captions.Add("HENEMKINDINTRATE", seCaptions.sNemkindintrate);
			captions.Add("HENEMKINDFREEDAYS", seCaptions.sNemkindfreedays);
			captions.Add("HEMOVESTATE", seCaptions.sMovestate);
			captions.Add("HEGLCODE", seCaptions.sBankNoteGlcode);
			captions.Add("HEGLNAME", seCaptions.sGlname);
			captions.Add("HEGLKEPYOEXCL", seCaptions.sGlkepyoexcl);
			captions.Add("HEGLFOREIGNCUR", seCaptions.sGlforeigncur);
			captions.Add("HEGLCOUNTRY", seCaptions.sGlcountry);
			captions.Add("HEGLAFM", seCaptions.sGlafm);
			captions.Add("HEGLADDRESS", seCaptions.sGladdress);
			captions.Add("HEGLPOSTALCODE", seCaptions.sGlpostalcode);
			captions.Add("HEGLAREANAME", seCaptions.sGlareaname);
			captions.Add("HEGLPHONE1", seCaptions.sGlphone1);
			captions.Add("HEGLPNONE2", seCaptions.sGlpnone2);
			captions.Add("HEGLDOYNAME", seCaptions.sGldoyname);
			captions.Add("HEGLDOYCODE", seCaptions.sGldoycode);
			captions.Add("HEGLNOKEPYOOBL", seCaptions.sGlnokepyoobl);
			captions.Add("HEGLKIND", seCaptions.sGlkind);
			captions.Add("HEPUBLISHERTYPE", seCaptions.sPublishertype);
			captions.Add("HEPUBLISHERID", seCaptions.sPublisherid);
			captions.Add("HEPUBLISHERNAME", seCaptions.sPublishername);
			captions.Add("HEPUBLISHERADDR", seCaptions.sPublisheraddr);
			captions.Add("HEPUBLISHERTEL", seCaptions.sPublishertel);
			captions.Add("HEPUBLISHERVATNO", seCaptions.sPublishervatno);
			captions.Add("HEMOVEGLDEBIT", seCaptions.sMovegldebit);
			captions.Add("HEMOVEGLCREDIT", seCaptions.sMoveglcredit);
			captions.Add("HEBNOTEOWVATNO", seCaptions.sBankNoteReceiverTIN);

			// A second group of column names follows. Its keys must not clash with the first
			// group, so HEBANKNOTENUM reuses sBnotenumber under a key distinct from HEBNOTENUMBER.
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HEBANKNOTENUM", seCaptions.sBnotenumber);
			captions.Add("HEBNNCID", seCaptions.sBntcateg);
			captions.Add("HECURRID", seCaptions.sCurrencyID);
			captions.Add("HEVALUE", seCaptions.sValue);
			captions.Add("HECOBAID", seCaptions.sBankAccountID);
			captions.Add("HEBANKACCT", seCaptions.sBancaccno);
			captions.Add("HEKIND", seCaptions.sKind);
			captions.Add("HEISSUEDT", seCaptions.sBnoteissuedate);
			captions.Add("HEDUEDT", seCaptions.sBnoteduedate);
			captions.Add("HERECEIVEDATE", seCaptions.sReceivedate);
			captions.Add("HECOMMENTS", seCaptions.sComments);
			captions.Add("HEDRAWERID", seCaptions.sDrawerID);
			captions.Add("HEDRAWERNAME", seCaptions.sDrawerName);
			captions.Add("HEBANKNOTESTATUSESHECODE", seCaptions.sBankNoteStatusesCode);
			captions.Add("HEBANKNOTESTATUSESHENAME", seCaptions.sBankNoteStatusesName);
			captions.Add("HEPAYOUTVALUE", seCaptions.sPayoutValue);
			captions.Add("HESALESMANID", seCaptions.sSalesmanid);
			captions.Add("HECOMPANYBRANCH", seCaptions.sCompanyBranch);
			captions.Add("HECURENTBNKSTATE", seCaptions.sBankNoteState);
			captions.Add("HEAMOUNTPAYEDBNK", seCaptions.sPaymentValue);
			captions.Add("HEDATEPAYEDBNK", seCaptions.sPaymentDate);

			this.Properties.Captions = captions;
		}
	}
}
namespace seDataTransfer.Obj.Connectivity.Entities
{
	/// <summary>
	/// Entity description for banks. It has its own lookup provider, a description-to-name mapping
	/// and an early execution order.
	/// </summary>
	public class sedfBanksBase : sedfEntityBase<sedfMasterProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "Banks";
			Properties.Description = seResources.sBanks;
			// The provider string has three semicolon-separated parts, built here by
			// concatenation: Hercules, heBanks and lookup.
			Properties.InitProvider("Hercules;heBanks" + ";lookup");
			// Pairs the HEBANKDESCR column with HENAME as the entity mapping.
			Properties.EntityMapping = new System.Tuple<string, string>("HEBANKDESCR", "HENAME");
			Properties.AutoSize = true;
			// ExecOrder 10 is lower than the 141 used by the charge groups and transport means
			// entities elsewhere in this program.
			Properties.ExecOrder = 10;
		}
		
		/// <summary>
		/// Follows the bank-note pattern, binding codes to the HEBANKS domain with BankCdstID as
		/// the field and BankParams as the entity logic.
		/// </summary>
		public override void InitEntityOptions()
		{
			base.InitEntityOptions();
			Properties.KeepSourceCode = (short?)(poSys.IsNull(AppContext.GetService<Hercules.Libs.Base.heSystemParams>().Bank.BankCodeSetupID) ? 1 : 0);
			Properties.CdstDomain = "HEBANKS";
			Properties.CdstField = "BankCdstID";
			Properties.EntityLogic = "BankParams";
			Properties.KeepSourceCode = (short?)1;
		}

		/// <summary>
		/// Unlike bank notes, this does not call base.SetColumnCaptions. The three captions become
		/// the whole of Properties.Captions.
		/// </summary>
		protected override void SetColumnCaptions()
		{
			Dictionary<string, string> captions = new Dictionary<string, string>();
			captions.Add("HEBANKID", seCaptions.sID);
			captions.Add("HEBANKDESCR", seCaptions.sDescription);
			captions.Add("HEBANKGLCODE", seCaptions.sGLCode);
			this.Properties.Captions = captions;
		}
	}
}
