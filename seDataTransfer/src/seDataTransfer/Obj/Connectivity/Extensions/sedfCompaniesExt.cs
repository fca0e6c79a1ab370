/*
 * Hooks the Companies object logic so that, after sDoAfterGet, the current company in a
 * heCompaniesCollection is overlaid with values from the sedfCompany table. GetCompanyDSet reads
 * that table, left joined through sedfTaxOfficeReplacements to heTaxOffices to obtain a tax office
 * ID. AfterInvokeMethod copies the first row onto the first data object, checking optional columns
 * before reading them. GetLookUpId turns a profession name into a Professions ID, adding and
 * saving a record when none matches. Other methods, other companies, or a missing sedfCompany
 * table pass straight to the base unchanged.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Hercules.Libs.Base;
using Hercules.Obj.INF.DataObjects.Companies;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Db;
using System;
using Poseidon.Libs.Db.Interfaces;
using System.Linq;
using System.Data;
using Reeb.SqlOM;

namespace seDataTransfer.Obj.Connectivity.Extensions
{
    [poExtension("Hercules.*","Hercules","Companies","Poseidon.ObjectLogicMethod","{AA5AA61E-A755-45A1-8565-F1652E9D32B5}")]
    public class sedfCompaniesExt : poExtensionObjectLogic
    {
        protected override object AfterInvokeMethod(object sender, string methodName, object[] methodArgs, object result)
        {
            new poActionLogger();
            if(methodName == "sDoAfterGet" 
                && AppContext.Db.Services.GetService<IpoDbSchema>().ExistsInDB("sedfCompany", null)
                && !poSys.IsNull(methodArgs) && methodArgs.Count() > 0 
                && methodArgs[0] is heCompaniesCollection)
            {
                var heCompaniesCollection = methodArgs[0] as heCompaniesCollection;
                if(heCompaniesCollection != null && heCompaniesCollection.DataObjects.Count > 0)
                {
                    // Only the first company in the collection is examined; any further companies
                    // stay as loaded.
                    var heCompanyObj = heCompaniesCollection.DataObjects[0];
                    if(heCompanyObj.ID != AppContext.GetService<heSystemParams>().CurrentCompanyID)
                        return base.AfterInvokeMethod(sender, methodName, methodArgs, result);
                    var dset = GetCompanyDSet();
                    if(dset != null && dset.Tables.Count > 0 && dset.Tables[0].Rows.Count > 0)
                    {
                        var row = dset.Tables[0].Rows[0];
                        // The ?? keeps the loaded value when the converted source value is null.
                        // HENAME, HEDISTINCTIVETITLE, TAXOFFICEID and HETIN are read without
                        // Columns.Contains, so the result must contain them or the DataRow indexer
                        // throws ArgumentException.
                        heCompanyObj.Name = poSys.ConvertToStringOrNull(row["HENAME"]) ?? heCompanyObj.Name;
                        heCompanyObj.DistinctiveTitle = poSys.ConvertToStringOrNull(row["HEDISTINCTIVETITLE"]) ?? heCompanyObj.DistinctiveTitle;
                        // TAXOFFICEID is the heTaxOffices heID from GetCompanyDSet. It is null
                        // when the left joins find no match, and then the loaded TffcID stays.
                        heCompanyObj.TffcID = poSys.ConvertToStringOrNull(row["TAXOFFICEID"]) ?? heCompanyObj.TffcID;
                        if(dset.Tables[0].Columns.Contains("HEPRIMARYBRANCHPRFSID"))
                        {
                            // This lookup may create and save a Professions record; when the
                            // column value is null, PrimaryBranchPrfsID is set to null.
                            heCompanyObj.PrimaryBranchPrfsID = GetLookUpId("Professions", poSys.ConvertToStringOrNull(row["HEPRIMARYBRANCHPRFSID"]));
                        }
                        // Runs after the TffcID overlay, so the primary branch gets the final tax
                        // office whether it came from the row or was kept.
                        heCompanyObj.PrimaryBranchTffcID = heCompanyObj.TffcID;
                        if(dset.Tables[0].Columns.Contains("HESTARTDATE"))
                        {
                            heCompanyObj.StartDate = !poSys.IsNull(row["HESTARTDATE"]) ? poSys.ConvertToDateOrMinVal(row["HESTARTDATE"]) : heCompanyObj.StartDate;
                        }
                        heCompanyObj.TIN = poSys.ConvertToStringOrNull(row["HETIN"]) ?? heCompanyObj.TIN;
                        // Only the street column is checked, yet city and postal code are read
                        // too, so all three must appear together. These assignments and the phone
                        // use no ??, so null source values overwrite loaded ones.
                        if(dset.Tables[0].Columns.Contains("HEPRIMARYBRANCHSTREET"))
                        {
                            heCompanyObj.PrimaryBranchStreet = poSys.ConvertToStringOrNull(row["HEPRIMARYBRANCHSTREET"]);
                            heCompanyObj.PrimaryBranchCity = poSys.ConvertToStringOrNull(row["HEPRIMARYBRANCHCITY"]);
                            heCompanyObj.PrimaryBranchPostalCode = poSys.ConvertToStringOrNull(row["HEPRIMARYBRANCHPOSTALCODE"]);
                        }
                        if(dset.Tables[0].Columns.Contains("HEPRIMARYBRANCHPHONE1"))
                        {
                            heCompanyObj.PrimaryBranchPhone1 = poSys.ConvertToStringOrNull(row["HEPRIMARYBRANCHPHONE1"]);
                        }
                        if(dset.Tables[0].Columns.Contains("HELEGALTYPE"))
                        {
                            heCompanyObj.LegalType = (heCompaniesDataObject.LegalTypeEnum)poSys.ConvToInt32OrZero(row["HELEGALTYPE"]);
                        }
                    }
                }

            }
            return base.AfterInvokeMethod(sender, methodName, methodArgs, result);
        }

        /// <summary>
        /// Selects comp.* plus txOfc.heID, read back as TAXOFFICEID. Company HEDOYNAME joins to
        /// replacements, and replacement HEPYLONNAME joins to tax office HENAME. Left joins keep
        /// unmatched companies; several replacement rows for one name yield several rows, and the
        /// caller uses only the first.
        /// </summary>
        private DataSet GetCompanyDSet()
        {
            var selectQ = new poSelectQuery("sedfCompany","comp");
            var taxOfficesRep = FromTerm.Table("sedfTaxOfficeReplacements","tax");
            selectQ.FromClause.Join(JoinType.Left,selectQ.BaseTable,taxOfficesRep,"HEDOYNAME","HEDOYNAME");
            var taxOffices = FromTerm.Table("heTaxOffices","txOfc");
            selectQ.FromClause.Join(JoinType.Left,taxOfficesRep,taxOffices,"HEPYLONNAME","HENAME");
            selectQ.AddColumns(selectQ.BaseTable,"*");
            selectQ.AddColumns(taxOffices,"heID;TAXOFFICEID");
            return AppContext.Db.SqlOmExecuteResultSet(selectQ);
        }
        /// <summary>
        /// Returns null when objName is null by poSys.IsNull. Otherwise it loads the logical
        /// object's collection and returns the ID of the first entry whose Name equals objName,
        /// compared ordinally and case-sensitively; if none matches, it adds, saves and returns a
        /// new entry. For example, an existing Name "Accountant" with ID "7" returns "7" for
        /// "Accountant", while "accountant" creates a record.
        /// </summary>
        private string GetLookUpId(string LogicalObjName, string objName)
        {
            string profId = null;
            if(poSys.IsNull(objName))
                return profId;
            using(IpoObject objObject = AppContext.CreateObject("Hercules",LogicalObjName))
            {
                var path = objObject.InvokeMethod<poDataObjectsGetPath>("GetPath");
                var DataObjectsCollection = objObject.InvokeMethod<poDataObjectsStorage>("Get",path).CreateCollection(AppContext);
                if(DataObjectsCollection == null)
                {  
                    return null;
                }
                profId = DataObjectsCollection.DataObjects
                        .Where(p=>p.GetValue<string>("Name").Equals(objName))
                        .Select(p=>p.GetValue<string>("ID"))
                        .FirstOrDefault();
                if(!poSys.IsNull(profId))
                {
                    return profId;
                }
                var NewobjObject = DataObjectsCollection.BaseNew();
                NewobjObject.SetValue("Name",objName);
                DataObjectsCollection.BaseAdd(NewobjObject);
                // A failing Save is passed to SilentException and not rethrown, and the ID is then
                // read from the new object whether or not it was stored.
                try
                {
                    objObject.InvokeMethod("Save",DataObjectsCollection.Storage,null);
                }
                catch(Exception E)
                {
                    poSys.SilentException(E);
                }
                profId = NewobjObject.GetValue<string>("ID");
            }
            return profId;
        }
    }
}
