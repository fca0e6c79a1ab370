/*
 * Lists WinEra customers and suppliers whose VAT-exempt status lacks data the target needs, so
 * they can be corrected during migration. GetStatement unions two checks over customer, each
 * tagged with a hedomain value, and keeps only traders with recent warehouse-backed transactions.
 * Init routes each row by that value to a countries or a VAT-exemption provider, and
 * SetColumnCaptions supplies headings for every selected column.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using System.Collections.Generic;
using Connectivity.Base;

[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfFixTraders")]
public class sedfFixTraders : sedfEntityBase<sedfArrayProperties>
{
    #region Methods

    protected override string GetStatement()
    {

                // Only tax_cstatus_c = 3 rows qualify. The first branch flags a missing
                // cust_iso_country with hedomain 0, and the second flags a missing
                // legal_vatExemptionCategory with hedomain 1. UNION ALL keeps both, so a code-3
                // customer missing both fields appears twice, once per domain. The outer EXISTS
                // requires an inform_trans row joined to ware_trans and dated on or after the
                // latest period start before now. If no period started before now, MAX returns
                // null, the comparison fails and no rows are returned.
                string strStatement = $@"select * from (
select   
case cust_flag     
when 3 then 'Πελάτης'    
 when 5 then 'Προμηθευτής'    
 else 'Unknown'  end CustSup,  
 customer.cust_c as HECODE,  
 cust_name as HENAME,  
 tax_cstatus_c as TaxStatus,
 case  tax_cstatus_c
 when 1 then 'Κανονικό Καθεστώς'
 when 2 then 'Ειδικό Καθεστώς'
 when 3 then 'Απαλλαγή'
end as HEVATSTATUS,
cust_company_city as HECITY,
cust_company_address as HESTREET,
cust_company_zip_c as HEPOSTALCODE,
cust_tax_file_number as HETIN,
case when tax_cstatus_c = 3 and cust_iso_country is null  then 'Δέν έχει συμπληρωθεί Xώρα ISO' else null end message1,
0 as hedomain
From customer  
where
( tax_cstatus_c = 3 and  cust_iso_country is null )
union all 
select   
case cust_flag     
when 3 then 'Πελάτης'    
 when 5 then 'Προμηθευτής'    
 else 'Unknown'  end CustSup,  
 customer.cust_c as HECODE,  
 cust_name as HENAME,  
 tax_cstatus_c as TaxStatus,
 case  tax_cstatus_c
 when 1 then 'Κανονικό Καθεστώς'
 when 2 then 'Ειδικό Καθεστώς'
 when 3 then 'Απαλλαγή'
end as HEVATSTATUS,
cust_company_city as HECITY,
cust_company_address as HESTREET,
cust_company_zip_c as HEPOSTALCODE,
cust_tax_file_number as HETIN,
case when tax_cstatus_c = 3 and legal_vatExemptionCategory is null  then 'Δέν έχει συμπληρωθεί Διάταξη Απαλλαγής' else null end message1, 
1 as hedomain
From customer  
where
( tax_cstatus_c = 3 and   legal_vatExemptionCategory is null) 
) tmp
where  exists ( select 
                     I.cust_c  from inform_trans I 
					 inner JOIN ware_trans W ON I.itran_id = W.itran_id 
					 where 
					 i.cust_c = tmp.hecode AND I.itran_d >= (SELECT max(P.period_start_date) 
                   FROM period_of_company P 
 								  WHERE P.period_start_date < getdate())  )
order by hecode
";
        return strStatement;
    }

    public override void Init()
    {
        base.Init();

        Properties.Name = "FixTrades";
        Properties.Description = seResources.sFixTraders;
        Properties.DomainColumn = "HEDOMAIN";
        // A row with hedomain 0 goes to heCountries and a row with 1 goes to heVATExemptions,
        // matching the two query branches.
        Properties.Domains = new Dictionary<int, string> { { 0, "Hercules;heCountries;default" }, { 1, "Hercules;heVATExemptions;default" } };
        Properties.StorePylonID = true;
        Properties.ResolveDifferences = sedfResolveDifferences.Delete;
        Properties.MapMode = MappingMode.Force;
    }

    protected override void SetColumnCaptions()
    {
        // Builds a new dictionary and replaces Captions instead of calling the base method, so
        // only these eleven headings remain.
        Dictionary<string, string> strHeadings = new();

        strHeadings.Add("CustSup", seCaptions.sCustSup);
        strHeadings.Add("HECODE", seCaptions.sCode);
        strHeadings.Add("HENAME", seCaptions.sName);
        strHeadings.Add("TaxStatus", seCaptions.sTaxStatus);
        strHeadings.Add("HEVATSTATUS", seCaptions.sVatstatus);
        strHeadings.Add("HECITY", seCaptions.sCity);
        strHeadings.Add("HESTREET", seCaptions.sStreet);
        strHeadings.Add("HEPOSTALCODE", seCaptions.sPostalcode);
        strHeadings.Add("HETIN", seCaptions.sTIN);
        strHeadings.Add("message1", seCaptions.sMessage);
        strHeadings.Add("hedomain", seCaptions.sDomain);

        Properties.Captions = strHeadings;
    }

    #endregion
}
