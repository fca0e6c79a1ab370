/*
 * Configures the "VatClasses" entity on the heVATClasses provider, and captions its staged VAT
 * class columns, including the two special-rate columns.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using Hercules.Libs.Base.Attributes;
using Hercules.Libs.Base.DataLayer;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Class: <b>sedfVatClassesBase</b>
    /// </summary>
    public class sedfVatClassesBase : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Initialize determination of object.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "VatClasses";
            Properties.Description = seResources.sVatClasses;
            Properties.InitProvider("Hercules;heVATClasses;default");
            // EntityMapping is set explicitly to null, so no staged column is paired with a
            // provider field for this entity.
            Properties.EntityMapping = null;
            // At 60, this is the lowest ExecOrder of the three VAT entities.
            Properties.ExecOrder = 60;
            Properties.ResolveDifferences = (byte)0;
            Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// Set column names.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("HEKEFID", seCaptions.sID);
            // FPACODE and HECODE are both captioned as codes.
            captions.Add("FPACODE", seCaptions.sCode);
            captions.Add("HEFPAPERC", seCaptions.sVatPerc);
            captions.Add("HESPECIALFPA1", seCaptions.sSpecialVat1);
            captions.Add("HESPECIALFPA2", seCaptions.sSpecialVat2);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);

            Properties.Captions = captions;
        }
    }
}
