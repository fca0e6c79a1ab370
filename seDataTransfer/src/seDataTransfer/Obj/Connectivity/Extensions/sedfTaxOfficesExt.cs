/*
 * Adds a lookup named TaxOffices.WinEra to the heTaxOffices schema table. The lookup lists active
 * tax offices by code, name and remarks, keys on heID, displays and sorts by heCode, and edits an
 * entry through the TaxOffices form.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;
namespace seDataTransfer.Obj.Connectivity.Extensions
{
    [poExtension("Hercules.*","Hercules","heTaxOffices","Poseidon.SchemaDbTable","{AA5AA61E-A755-45A1-8565-F1652E9D32B5}")]
    public class sedfTaxOfficesExt : poExtensionSchemaDbTable
    {
        protected override void RegisterLookUps(Dictionary<string,Type> lookUps)
        {
            base.RegisterLookUps(lookUps);
            // Dictionary.Add throws ArgumentException if base.RegisterLookUps already put this key
            // into the dictionary.
            lookUps.Add("TaxOffices.WinEra",typeof(TaxOfficesWinEraLookUp));

        }
        private class TaxOfficesWinEraLookUp : poDbTableLookUpArray
        {
            /// <summary>
            /// Opens the TaxOffices form in edit mode on the given key value.
            /// </summary>
            public override void OpenEditForm(object EditValue)
            {
                var FormArgs = new poFormArgs();
                FormArgs.OpenMode = poFormOpenMode.Edit;
                FormArgs.EditValue = EditValue;
                AppContext.GetService<IpoActionsFactory>().FormShow("Hercules","TaxOffices",FormArgs);
            }
            protected override void Init()
            {
                base.Init();
                IsFiltered = true;
                Columns.AddRange(new List<string>(){
                    "heCode",
                    "heName",
                    "heRemarks"});
                DisplayField = "heCode";
                KeyField = "heID";
                LogicalObjectName = "TaxOffices";
                SortField = "heCode";
            }
            public override poSelectQuery SelectQuery()
            {
                var selectQ = new poSelectQuery("heTaxOffices");
                selectQ.AddColumns("heID","heCode","heName","heRemarks");
                // Only rows whose HEACTIVE equals 1 are returned; the 1 is passed as a 16-bit
                // query parameter rather than written into the SQL text.
                selectQ.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEACTIVE"),selectQ.ParameterValue(Convert.ToInt16(1)),CompareOperator.Equal));
                return selectQ;
            }
        }
    }
}
