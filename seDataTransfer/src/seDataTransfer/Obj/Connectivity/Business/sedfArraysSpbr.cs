/*
 * Defines the ArraysSpbr migration item directly on sedfEntityBase. GetStatement reads the sysKind
 * 2 rows of AM_Free, Init fills the shared Properties with name, domain routing and provider, and
 * SetColumnCaptions labels the result columns. The HEDOMAIN value of each row is the key that
 * selects a Domains entry.
 */
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfArraysSpbr")]
    public class sedfArraysSpbr : sedfEntityBase<sedfArrayProperties>
    {
        protected override string GetStatement()
        {
            // lovKind - 1 yields the zero-based keys used in Init; lovKind 3, for example, gives
            // HEDOMAIN 2 and routes to ArraysSpbr03.
            return @"Select 
						IDFree HEARRAYSSPBRID,
						cd HECODE,
						Dscr HENAME,
						lovKind - 1 HEDOMAIN from AM_Free where sysKind = 2";
        }
        public override void Init()
        {
            // The base setup runs first, so the values assigned below are the ones left in
            // Properties afterwards.
            base.Init();
            Properties.Name = "ArraysSpbr";
            Properties.DomainColumn = "HEDOMAIN";
            // Keys 0 to 4 cover the expected HEDOMAIN values. A row whose domain has no key here
            // has no entry to route to.
            Properties.Domains = new Dictionary<int, string>()
            {
                { 0, "Hercules;heArraysSpbr;ArraysSpbr01" },
                { 1, "Hercules;heArraysSpbr;ArraysSpbr02" },
                { 2, "Hercules;heArraysSpbr;ArraysSpbr03" },
                { 3, "Hercules;heArraysSpbr;ArraysSpbr04" },
                { 4, "Hercules;heArraysSpbr;ArraysSpbr05" },
            };
            Properties.Description = seResources.sArraysSpbr;
            Properties.InitProvider("Hercules;heArraysSpbr;ArraysSpbr01");
            Properties.ExecOrder = 181;
        }

        protected override void SetColumnCaptions()
        {
            // Each key must equal a column alias in GetStatement, otherwise the caption matches no
            // result column.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("HEARRAYSSPBRID", seCaptions.sID);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HEDOMAIN", seCaptions.sDomain);
            Properties.Captions = captions;
        }
    }
}
