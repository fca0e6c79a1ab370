/*
 * Supplies the DocRelationsEntries export item: a name, a description, captions for its result
 * columns and a SQL query that pairs each fintransform row with its source and destination
 * fintrade documents. Init, SetColumnCaptions and GetStatement each extend or override
 * sedfEntityBase members, and the query expects @dateFrom and @CompanyId to be bound.
 */
using System.Collections.Generic;
using Reeb.SqlOM;
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfDocRelationsEntries")]
    public class sedfDocRelationsEntries : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            // Assigned after base.Init(), so these are the values this method leaves in place.
            Properties.Name = "DocRelationsEntries";
            Properties.Description = seResources.sDocRelationsEntries;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // Keys are the upper-cased aliases of the select list; relstlid gets no caption here.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("SOURCEID", seCaptions.sSourceId);
            captions.Add("DESTID", seCaptions.sDestId);
            captions.Add("DOMAINTYPE", seCaptions.sDomainType);
            captions.Add("SOURCEDOMAIN", seCaptions.sSourceDomain);
            captions.Add("SOURCETYPE", seCaptions.sSourceType);
            captions.Add("SOURCETRADECODE", seCaptions.sSourceTradeCode);
            captions.Add("DESTDOMAIN", seCaptions.sDestDomain);
            captions.Add("DESTTYPE", seCaptions.sDestType);
            captions.Add("DESTTRADECODE", seCaptions.sDestTradeCode);

            Properties.Captions = captions;
        }

        protected override string GetStatement()
        {
            // The storetradelines join can yield one row per store line of the destination
            // document, and a transform with none still appears with relstlid null. Only a lower
            // date bound applies, and either side may satisfy the date and company tests, so a
            // transform whose source belongs to another company still passes when its destination
            // is in @CompanyId.
            return @"select 
                 tra.sourceid
                ,tra.destid
                ,tra.domaintype
                ,stl.relstlid
                ,sourcefin.domaintype sourcedomain
                ,sourcefin.atype sourcetype
                ,sourcefin.tradecode sourcetradecode
                ,destfin.domaintype destdomain
                ,destfin.atype desttype
                ,destfin.tradecode desttradecode
                from fintransform tra
                left join storetradelines stl on ( stl.ftrid=tra.destid ) and relstlid is not null
                left join fintrade sourcefin on sourcefin.id=tra.sourceid
                left join fintrade destfin on destfin.id=tra.destid
                where 
                tra.DESTDATE >= @dateFrom and
                (sourcefin.ftrdate >= @dateFrom or destfin.ftrdate >=@dateFrom ) and
                (sourcefin.comid = @CompanyId or destfin.comid = @CompanyId )";
        }
    }
}
