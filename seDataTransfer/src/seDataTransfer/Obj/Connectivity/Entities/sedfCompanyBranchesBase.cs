/*
 * Defines the "CompanyBranches" transfer entity. Init sets its provider, order and mapping flags,
 * and SetColumnCaptions gives display captions to the staged columns. AutoResolveChanges reads the
 * staged branch rows and matches each one to a branch of the current company, creating a branch
 * when nothing matches. It then saves the company and writes each branch ID back into the staged
 * row's HEPYLONNAME. When the app is not running as the server, a facility limit on the number of
 * branches can stop the save with a warning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Hercules.Libs.Base;
using Hercules.Libs.Base.Attributes;
using Hercules.Libs.Base.DataLayer;
using Hercules.Libs.Base.Interfaces;
using Hercules.Obj.INF;
using Hercules.Obj.INF.DataObjects.Companies;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Class: <b>sedfCompanyBranchesBase</b>
    /// </summary>
    public class sedfCompanyBranchesBase : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Initialize determination of object.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "CompanyBranches";
            Properties.Description = seResources.sCompanyBranches;
            Properties.InitProvider("Hercules;heCompanyBranches;default");
            Properties.AutoCodeEntity = null;
            // At 85, this is the highest ExecOrder among the entities in this document, whose
            // other values run from 30 to 62.
            Properties.ExecOrder = 85;
            Properties.StorePylonID = true;
            Properties.ResolveDifferences = 2;
            Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// Set column names.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Keys are staged column names and must be unique, because Dictionary.Add throws on a
            // duplicate key. Different columns such as HEPHONE1 and PHONE1 may share one caption.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("HECOMPANYBRANCHESID", seCaptions.sID);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HECOMPID", seCaptions.sCompanyID);
            captions.Add("HEPRIMARY", seCaptions.sPrimary);
            captions.Add("HESTREET", seCaptions.sStreet);
            captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            captions.Add("HEPHONE1", seCaptions.sPhone1);
            captions.Add("HEPHONE2", seCaptions.sPhone2);
            captions.Add("HEFAX", seCaptions.sFax);
            captions.Add("HEEMAIL", seCaptions.sEmail);
            captions.Add("HEWEBSITE", seCaptions.sWebsite);
            captions.Add("HECITY", seCaptions.sCity);
            captions.Add("HEWHAREHOUSECODE", seCaptions.sWarehouse);
            captions.Add("HEDEFCUSTCODE", seCaptions.sRetailCustomer);
            captions.Add("HEDEFWHLSALESDOCSER", seCaptions.sSaleSerie);
            captions.Add("HEDEFRTLSALESDOCSER", seCaptions.sRetailSerie);
            captions.Add("HEDEFORDSALESDOCSER", seCaptions.sOrderSerie);
            captions.Add("DOYID", seCaptions.sDoyID);
            captions.Add("ZIPCODE", seCaptions.sPostalcode);
            captions.Add("PHONE1", seCaptions.sPhone1);
            captions.Add("PHONE2", seCaptions.sPhone2);
            captions.Add("CNTID", seCaptions.sCountryID);
            captions.Add("HEVATSTATUS", seCaptions.sVatstatus);
            captions.Add("COUNTRYCODE", seCaptions.sCountrycode);
            captions.Add("COUNTRYNAME", seCaptions.sCountry);

            Properties.Captions = captions;
        }

        /// <summary>
        /// This method is used for reseting deleted dependent tables which return in some update back.
        /// </summary>
        public override poActionLogger AutoResolveChanges()
        {
            poActionLogger logger = new poActionLogger();
            // The value -1 means no limit. It stays -1 on the server, so the branch-count check
            // after the loop is skipped there.
            int maxBranches = -1;

            if (!AppContext.IsServer)
            {
                maxBranches = AppContext.GetService<IheFacilities>().GetMaxBranches();
            }

            // Staged rows with a null HENAME are never selected, so they are neither matched nor
            // given a HEPYLONNAME.
            var query = new Poseidon.Libs.Base.SqlOM.poSelectQuery("sedfCompanyBranches", "cobr");
            query.WherePhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateIsNotNull(Reeb.SqlOM.SqlExpression.Field("HENAME")));
            query.AddColumns(query.BaseTable, new string[] { "*"});
            DataSet existingData = AppContext.Db.SqlOmExecuteResultSet(query);
            // When nothing is staged, the method returns an empty logger before any company data
            // is loaded.
            if (existingData == null || existingData.Tables.Count == 0 || existingData.Tables[0].Rows.Count == 0)
            {
                return logger;
            }

            // The path is filtered on the current company ID, so only that company is loaded and
            // only its branches are matched against.
            poDataObjectsGetPath path = AppContext.CallObjectMethod<poDataObjectsGetPath>("Hercules", "Companies", "GetPath");
            path.Filters.Add(new poDataObjectsGetPathFilter(poDataObjectsGetPathFilterKind.Equals, "ID", AppContext.GetService<heSystemParams>().CurrentCompanyID));
            poDataObjectsStorage objectsStorage = AppContext.CallObjectMethod<poDataObjectsStorage>("Hercules", "Companies", "Get", path);
            heCompaniesCollection companies = objectsStorage.CreateCollection<heCompaniesCollection>(AppContext);
            if (companies == null || companies.DataObjects.Count == 0)
            {
                return logger;
            }
            // Constraints on the company collection are turned off before its branch list is
            // edited in the loop.
            companies.Logic.DisableConstraints();

            // Only the first returned company is used as the target for every staged row.
            heCompaniesDataObject destinyCompanyRow = companies.DataObjects[0];

            foreach (DataRow row in existingData.Tables[0].Rows)
            {
                heCompanyBranchesDataObject companyBranch = null;
                // A staged row marked primary (HEPRIMARY = 1) is mapped straight onto the
                // company's existing primary branch, without looking at its code or name.
                if (existingData.Tables[0].Columns.Contains("HEPRIMARY") && Convert.ToInt16(row["HEPRIMARY"]) == 1)
                {
                    companyBranch = destinyCompanyRow.CompanyBranches.Where(p => p.Primary.Value == 1).FirstOrDefault();
                }
                else
                {
                    // Non-primary rows are matched by code first, then by name, both ignoring
                    // case.
                    if (existingData.Tables[0].Columns.Contains("HECODE"))
                    {
                        companyBranch = destinyCompanyRow.CompanyBranches.Where(p => p.Code.Equals(Convert.ToString(row["HECODE"]), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    }
                    if (companyBranch == null)
                    {
                        companyBranch = destinyCompanyRow.CompanyBranches.Where(p => p.Name.Equals(Convert.ToString(row["HENAME"]), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    }
                    // This fallback counts the whole staged table, not the current row. With
                    // exactly one staged row that matched neither by code nor by name, that row
                    // updates the primary branch instead of creating a new one.
                    if (companyBranch == null && existingData.Tables[0].Rows?.Count == 1)
                    {
                        companyBranch = destinyCompanyRow.CompanyBranches.Where(p => p.Primary.Value == 1).FirstOrDefault();
                    }
                }

                if (companyBranch == null)
                {
                    // With no match, a new branch is created and added to the company, so it is
                    // counted by the limit check below.
                    companyBranch = destinyCompanyRow.CompanyBranches.New();
                    destinyCompanyRow.CompanyBranches.Add(companyBranch);
                }

                // Name and CompID are overwritten on every matched or new branch, before
                // MappingProperties is applied to the row.
                companyBranch.Name = poSys.ConvertToStringOrNull(row["HENAME"]);
                companyBranch.CompID = destinyCompanyRow.ID;

                MappingProperties(companyBranch, row);
                companyBranch.EndEdit();

                // The branch ID reaches the database only through SaveDataSet below, and only if
                // the company save succeeds.
                row["HEPYLONNAME"] = companyBranch.ID;
            }

            // The count covers existing and added branches. For example, with a limit of 3, two
            // existing branches and two new staged ones give 4 > 3, so a warning is returned and
            // neither the company nor the staged rows are saved.
            if (maxBranches != -1 && destinyCompanyRow.CompanyBranches.Count() > maxBranches)
            {
                logger.AddWarning(string.Format(seResources.sMsg0009, maxBranches), null);
                return logger;
            }

            poDataObjectsSavePath parameter = AppContext.CallObjectMethod<poDataObjectsSavePath>("Hercules", "Companies", "SavePath");

            try
            {
                logger.Merge(AppContext.CallObjectMethod<poActionLogger>("Hercules", "Companies", "Save", companies.Storage, parameter));
                if (!logger.HasErrors())
                {
                    // MappedCount grows by the number of branches left in the Inserted or Modified
                    // state after the save.
                    Properties.MappedCount += destinyCompanyRow.CompanyBranches.Where(p => heSys.In(p.DataObjectState, poDataObjectState.Inserted, poDataObjectState.Modified)).Count();
                    // The table is renamed to the entity's table and keyed on heID before
                    // SaveDataSet writes the HEPYLONNAME values back.
                    existingData.Tables[0].TableName = Properties.TableName;
                    existingData.Tables[0].PrimaryKey = new DataColumn[] { existingData.Tables[0].Columns["heID"] };
                    AppContext.Db.SaveDataSet(existingData);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the save are turned into logger entries instead of propagating
                // to the caller.
                logger.Merge(poActionLogger.CreateFromException(ex));
            }

            return logger;
        }
    }
}
