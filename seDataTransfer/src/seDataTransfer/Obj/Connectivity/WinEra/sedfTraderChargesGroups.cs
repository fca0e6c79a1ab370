/*
 * Collects the distinct charge groups attached to WinEra customers and suppliers. Init sends
 * customer groups to the sales charge-group provider and supplier groups to the purchases
 * charge-group provider.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using System.Collections.Generic;
using Connectivity.Base;

[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfTraderChargesGroups")]
public class sedfTraderChargesGroups : sedfEntityBase<sedfArrayProperties>
{
    #region Methods

    protected override string GetStatement()
    {

        // The key prefixes the charge code with the trader flag, so a charge A used by both kinds
        // of trader yields 3-A and 5-A as separate rows. DISTINCT collapses traders that share a
        // charge, and a flag other than 3 or 5 gives a null hedomain.
        string strStatement = $@"Select distinct 
 cast( customer.cust_flag as varchar(1))+'-'+ charges.charge_c as hemigrkey,
 charges.charge_c as hecode,
 charges.charge_desc as hename,
 case customer.cust_flag  when  3 then 0 when 5 then 1 else null end as hedomain
 from customer 
 Inner join charges on charges.charge_c = customer.charge_c";

        return strStatement;
    }

    public override void Init()
    {
        base.Init();

        Properties.Name = "TraderChargesGroups";
        Properties.Description = seResources.sTraderChargesGroups;

        Properties.DomainColumn = "HEDOMAIN";
        // Domain 0 (flag 3) targets SalesAddDocChargesGroups, and domain 1 (flag 5) targets
        // PurchasesAddDocChargesGroups.
        Properties.Domains = new Dictionary<int, string> { { 0, "Hercules;heAddDocChargesGroups;SalesAddDocChargesGroups" }, { 1, "Hercules;heAddDocChargesGroups;PurchasesAddDocChargesGroups" } };
        Properties.StorePylonID = true;
        Properties.ExecOrder = 142;
        Properties.ResolveDifferences = sedfResolveDifferences.Delete;
        Properties.MapMode = MappingMode.Force;
    }

    protected override void SetColumnCaptions()
    {
        Dictionary<string, string> strHeadings = new();

        strHeadings.Add("hecode", seCaptions.sCode);
        strHeadings.Add("hename", seCaptions.sName);
        strHeadings.Add("hemigrkey", seCaptions.sMigKey);
        strHeadings.Add("hedomain", seCaptions.sDomain);

        Properties.Captions = strHeadings;
    }

    #endregion
}
