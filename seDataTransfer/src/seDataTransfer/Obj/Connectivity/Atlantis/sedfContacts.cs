/*
 * Builds one flat list of the contact persons belonging to one company's suppliers and customers.
 * GetStatement returns the SQL that unions the two kinds of contact. SetColumnCaptions adds a
 * caption for each returned column to the map the base call builds. Init adds auto-sizing and a
 * description on top of the base setup. Each override calls its base method before adding its own
 * settings.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Client;
using Reeb.Libs.Base;
using Reeb.SqlOM.Core;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItemAttribute("Hercules", sedfSystemType.Atlantis, "sedfContacts")]
    public class sedfContacts : sedfContactsBase
    {
        protected override string GetStatement()
        {
            // Each union branch fills exactly one of supplierid and customerid and leaves the
            // other null, so which one is set tells the owner type. union all keeps both sets
            // without removing duplicates. The outer filter then drops persons with a null name
            // from either side, but an empty-string name still passes.
            return @"select * from
                (
                select 
                    spersons.id
                ,spersons.email
                ,spersons.mobile
                ,[spersons].[name]
                ,spersons.privatephone
                ,spersons.remarks
                ,splr.id supplierid
                ,null customerid
                    from [supprespperson] spersons
                    inner join supplier splr on splr.id=spersons.perid
                    where splr.comid=@CompanyId
                union all
                select 
                    cpersons.id
                ,cpersons.email
                ,cpersons.mobile
                ,[cpersons].[name]
                ,cpersons.privatephone
                ,cpersons.remarks
                ,null supplierid
                ,cstm.id customerid
                    from [custrespperson] cpersons
                    inner join customer cstm on cstm.id=cpersons.perid
                    where cstm.comid=@CompanyId
                ) restp
                where name is not null";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Keys are the query's column names in upper case. They are added on top of whatever
            // entries the base call left in Properties.Captions.
            this.Properties.Captions.Add("ID", seCaptions.sID);
            this.Properties.Captions.Add("EMAIL", seCaptions.sEmail);
            this.Properties.Captions.Add("MOBILE", seCaptions.sMobilephone);
            this.Properties.Captions.Add("NAME", seCaptions.sCustomerName);
            this.Properties.Captions.Add("PRIVATEPHONE", seCaptions.sPhone1);
            this.Properties.Captions.Add("REMARKS", seCaptions.sRemarks);
            this.Properties.Captions.Add("SUPPLIERID", seCaptions.sSupplierid);
            this.Properties.Captions.Add("CUSTOMERID", seCaptions.sCustomerid);
        }

        public override void Init()
        {
            base.Init();
            this.Properties.AutoSize = true;
            this.Properties.Description = seResources.sCustContacts;
        }
    }
}
