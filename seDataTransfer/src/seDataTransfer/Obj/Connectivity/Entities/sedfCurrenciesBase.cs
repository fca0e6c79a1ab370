/*
 * Describes the Currencies entity read from heCurrencies, pairing HECURRDESCR with HENAME and
 * using Force mapping mode. Unlike Countries, it leaves the base MappingProperties unchanged.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfCurrenciesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "Currencies";
            Properties.Description = seResources.sCurrencies;
            Properties.InitProvider("Hercules;heCurrencies;default");
            Properties.EntityMapping = new System.Tuple<string, string>("HECURRDESCR","HENAME");
            Properties.ExecOrder=20;
            // ResolveDifferences is 0 here, while Countries, Cities, VatExceptions and PayModes
            // use 1.
            Properties.ResolveDifferences = 0;
            Properties.MapMode = MappingMode.Force;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HECURRID",seCaptions.sID);
            // HECODE and HECURRCODE both receive the sCode caption, so two columns can show the
            // same header.
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HECURRCODE",seCaptions.sCode);
            captions.Add("HEISOSYMBOL",seCaptions.sISOSymbol);
            captions.Add("HECURRDESCR",seCaptions.sName);
            captions.Add("HEPRICEDECS",seCaptions.sPriceDecs);
            captions.Add("HEVALUEDECS",seCaptions.sValueDecs);
            Properties.Captions = captions;
        }
    }
}
