/*
 * Reads expense-charge groups from the Atlantis source and loads them into two Hercules domains,
 * sales and purchases, chosen per row by the HEDOMAIN column. Init sets the entity metadata and
 * the domain table. SetColumnCaptions labels the grid columns, and GetStatement returns a group
 * once for each domain it qualifies for.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfAdditionDocChargesSuppliersGroups")]
    public class sedfAdditionDocChargesGroups : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "AdditionDocChargesGroups";
            Properties.DomainColumn = "HEDOMAIN";
            Properties.Description = seResources.sAdditionDocChargesGroups;
            // Keys must equal the HEDOMAIN values the statement emits: rows with 0 go to the sales
            // target and rows with 1 go to the purchases target.
            Properties.Domains = new Dictionary<int, string>
            {
                {0,  $"{nameof(Hercules)};heAddDocChargesGroups;SalesAddDocChargesGroups"},
                {1,  $"{nameof(Hercules)};heAddDocChargesGroups;PurchasesAddDocChargesGroups"}
            };
            Properties.StorePylonID = true;
            Properties.ExecOrder = 142;
            Properties.ResolveDifferences = sedfResolveDifferences.ForceMove;
            Properties.MapMode = MappingMode.Force;

        }

        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string, string>
            {
                { "GROUPID"                , seCaptions.sGroupID                  },
                { "HECODE"                  , seCaptions.sCode                  },
                { "HENAME"                  , seCaptions.sName                  },
                { "HESPXGROUPID"                  , seCaptions.sGroupID                  },
            };
            Properties.Captions = captions;
        }


        protected override string GetStatement()
        {
            // Both halves filter on @CompanyId and keep a group only if spexplines has lines for
            // its codeid. They differ only in the joined table. For example, a group whose codeid
            // matches a customer's speid but no supplier's gives one row with HEDOMAIN 0. If both
            // match, UNION ALL keeps two rows, one per domain.
            return $@"select 
                 0 as HEDOMAIN,
                 spexpgroup.id hespxgroupid
                ,spexpgroup.codeid hecode
                ,spexpgroup.descr hename
                from spexpgroup 
                where spexpgroup.comid = @CompanyId
                AND Exists(SELECt 1 FROM spexplines  
	                inner join customer on customer.speid =spexpgroup.codeid and customer.comid=spexpgroup.comid
	                WHERE spexplines.comid=spexpgroup.comid and spexplines.speid=spexpgroup.codeid)
                UNION ALL 
                 select 
                 1 as HEDOMAIN,
                 spexpgroup.id hespxgroupid
                ,spexpgroup.codeid hecode
                ,spexpgroup.descr hename
                from spexpgroup 
                where spexpgroup.comid = @CompanyId
                AND EXISTS (SELECT 1
		                FROM spexplines  
		                inner join supplier on supplier.speid =spexpgroup.codeid and supplier.comid=spexpgroup.comid
		                WHERE spexplines.comid=spexpgroup.comid and spexplines.speid=spexpgroup.codeid)";


        }

    }
}
