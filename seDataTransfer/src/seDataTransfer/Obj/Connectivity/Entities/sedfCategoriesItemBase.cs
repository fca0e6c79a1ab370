/*
 * Configures the CategoriesItem transfer entity as a source split by domain: the HEDOMAIN column
 * value selects one of four provider strings. SetColumnCaptions labels the ID, name, code and
 * domain columns.
 */
using System.Collections.Generic;

using Poseidon.Libs.Base;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfCategoriesItemBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "CategoriesItem";
            Properties.DomainColumn = "HEDOMAIN";
            // Domain values 0 to 3 map to provider strings that differ only in their last segment;
            // for example, HEDOMAIN 2 is keyed to CategoriesItem03.
            Properties.Domains = new Dictionary<int, string>()
            {
                { 0, "Hercules;heCategoriesItem;CategoriesItem01" },
                { 1, "Hercules;heCategoriesItem;CategoriesItem02" },
                { 2, "Hercules;heCategoriesItem;CategoriesItem03" },
                { 3, "Hercules;heCategoriesItem;CategoriesItem04" }
            };
            Properties.Description = seResources.sCategoriesItem;
            // The default provider is the same string as the one for domain 0.
            Properties.InitProvider("Hercules;heCategoriesItem;CategoriesItem01");        
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HECATID", seCaptions.sID);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HEDOMAIN", seCaptions.sDomain);

            Properties.Captions = captions;
        }
    }
}
