/*
 * Sets up the bank-branch import entity on master properties. Init runs the base setup first, then
 * sets name, description, auto-size and run order. SetColumnCaptions pairs each imported HE column
 * with the caption shown for it.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Imported bank branches. No provider is set here, unlike the array entities.
    /// </summary>
    public class sedfBankBranchesBase : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "BankBranches";
            Properties.Description = seResources.sBankBranches;
            Properties.AutoSize = true;
            // Runs at 11, the same order as cities.
            Properties.ExecOrder = 11;
        }
        protected override void SetColumnCaptions()
        {
            // Add throws on a repeated key, so each imported column can be captioned only once.
            // The finished dictionary then replaces Properties.Captions whole, and a column not
            // listed here gets no caption from this method.
            Dictionary<string,string> captions = new Dictionary<string,string>();
            captions.Add("HEBANKID",seCaptions.sID);
            captions.Add("HENAME",seCaptions.sName);
            captions.Add("HEBKBRID",seCaptions.sBranchID);
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HESTREET",seCaptions.sStreet);
            captions.Add("HEPOSTALCODE",seCaptions.sPostalcode);
            captions.Add("HEREGION",seCaptions.sRegion);
            captions.Add("HEPHONE1",seCaptions.sPhone1);
            captions.Add("HEFAX",seCaptions.sFax);
            captions.Add("HECOMMENTS",seCaptions.sComments);
            Properties.Captions = captions;
        }
    }
}
