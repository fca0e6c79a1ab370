/*
 * Describes how bank note categories are read from the heBankNoteCategories source. Init fills the
 * shared Properties with name, description, provider, sizing, execution order and mapping
 * settings, and SetColumnCaptions attaches a display caption to each source column.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfBankNoteCategBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            // base.Init runs first, so every value assigned below is set after whatever the base
            // sets.
            base.Init();
            Properties.Name = "BankNoteCateg";
            Properties.Description = seResources.sBankNoteCategories;
            Properties.InitProvider("Hercules;heBankNoteCategories;default");
            Properties.AutoSize = true;
            // ExecOrder 100 places this entity after Countries (10) through VatExceptions (70) and
            // just before TraderBankAccount (102).
            Properties.ExecOrder = 100;
            Properties.ResolveDifferences = 0;
            Properties.MapMode = MappingMode.Force;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HENEMKINDID",seCaptions.sID);
            captions.Add("HENAME",seCaptions.sName);
            captions.Add("HECASHTYPEDESCR",seCaptions.sCashtype);
            captions.Add("HEBANKNOTETYPE",seCaptions.sBankNoteType);
            captions.Add("HETYPE",seCaptions.sType);
            captions.Add("HEPUBLISHERCATEGORY",seCaptions.sPublishertype);
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HEKIND",seCaptions.sKind);
            // HEBANKNOTETYPESNAME reuses the sBankNoteType caption already given to
            // HEBANKNOTETYPE, so both columns show the same header text.
            captions.Add("HEBANKNOTETYPESNAME",seCaptions.sBankNoteType);
            captions.Add("HEDRAWERCAT",seCaptions.sDrawerCaregory);
            captions.Add("HEPAYEECAT",seCaptions.sPayeeCategory);
            captions.Add("HEACCPREFIX01",seCaptions.sAccPrefix01);
            captions.Add("HEACCPREFIX02",seCaptions.sAccPrefix02);
            captions.Add("HEACCPREFIX03",seCaptions.sAccPrefix03);            
            Properties.Captions = captions;
        }
    }
}
