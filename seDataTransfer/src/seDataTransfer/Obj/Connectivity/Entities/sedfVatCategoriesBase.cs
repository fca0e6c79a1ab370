/*
 * Configures the "VatCategories" entity on the heVATCategories provider in forced mapping mode,
 * and captions its staged VAT category columns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using Hercules.Libs.Base.Attributes;
using Hercules.Libs.Base.DataLayer;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Class: <b>sedfVatCategoriesBase</b>
    /// </summary>
    public class sedfVatCategoriesBase : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Initialize determination of object.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "VatCategories";
            Properties.Description = seResources.sVatCategories;
            Properties.InitProvider("Hercules;heVATCategories;default");
            // The staged FPANAME column is paired with the provider's DisplayName rather than a
            // HENAME field.
            Properties.EntityMapping = new Tuple<string, string>("FPANAME", "DisplayName");
            // ExecOrder 62 places it after VatClasses (60) and VATStatuses (61) among these
            // entities.
            Properties.ExecOrder = 62;
            Properties.ResolveDifferences = (byte)0;
            Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// Set column names.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // HEVATSTATUSESID and HEVATCLASSESID are captioned as the status and class IDs, which
            // link this entity to the other two VAT entities.
            captions.Add("HEVATCATEGORIESID", seCaptions.sID);
            captions.Add("HEVATSTATUSESID", seCaptions.sVatStatusID);
            captions.Add("HEVATCLASSESID", seCaptions.sVatClassesID);
            captions.Add("FPACODE", seCaptions.sCode);
            captions.Add("HEFPAPERC", seCaptions.sVatPerc);
            captions.Add("FPANAME", seCaptions.sName);

            Properties.Captions = captions;
        }
    }
}
