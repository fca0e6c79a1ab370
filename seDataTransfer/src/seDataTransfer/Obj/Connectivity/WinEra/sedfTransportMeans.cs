/*
 * Supplies a migration item for the rows of PL_TransportMeans. GetStatement selects nine fixed
 * columns followed by twenty-five user-defined ones. Init names the item, sets its description and
 * switches AutoSize off. SetColumnCaptions labels all thirty-four selected columns, using keys
 * identical to the column names. The query and the caption list follow the same order, so the two
 * can be checked line by line whenever either changes.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using System.ComponentModel;
namespace seDataTransfer.Obj.Connectivity.WinEra
{
        #region TransportMeans /  Τροποι Μεταφοράς
        /// <summary>
        /// Derives directly from the generic sedfEntityBase&lt;sedfMasterProperties&gt;. Everything
        /// beyond the name, description, AutoSize, query and captions comes from that base.
        /// </summary>
        [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfTransportMeans")]
        public class sedfTransportMeans : sedfEntityBase<sedfMasterProperties>
        {
            protected override string GetStatement()
            {


                // An unfiltered read of every row. The user-defined fields form five runs of 01 to
                // 05: text, number, date, array code and array name.
                return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEOWNERTYPE
                                 ,HEIDENTITY
                                 ,HETRDRID
                                 ,HEVOLUME
                                 ,HEWEIGHT
                                 ,HEIFAISTOSTRANSTYPE
                                 ,HEUSERDEFTEXT01
                                 ,HEUSERDEFTEXT02
                                 ,HEUSERDEFTEXT03
                                 ,HEUSERDEFTEXT04
                                 ,HEUSERDEFTEXT05
                                 ,HEUSERDEFNUM01
                                 ,HEUSERDEFNUM02
                                 ,HEUSERDEFNUM03
                                 ,HEUSERDEFNUM04
                                 ,HEUSERDEFNUM05
                                 ,HEUSERDEFDATE01
                                 ,HEUSERDEFDATE02
                                 ,HEUSERDEFDATE03
                                 ,HEUSERDEFDATE04
                                 ,HEUSERDEFDATE05
                                 ,HEUSERDEFARRAY01CODE
                                 ,HEUSERDEFARRAY01NAME
                                 ,HEUSERDEFARRAY02CODE
                                 ,HEUSERDEFARRAY02NAME
                                 ,HEUSERDEFARRAY03CODE
                                 ,HEUSERDEFARRAY03NAME
                                 ,HEUSERDEFARRAY04CODE
                                 ,HEUSERDEFARRAY04NAME
                                 ,HEUSERDEFARRAY05CODE
                                 ,HEUSERDEFARRAY05NAME
                           FROM PL_TransportMeans";
            }

            public override void Init()
            {
                // Base setup runs first, so the three assignments below override it.
                base.Init();
                this.Properties.Name = "TransportMeans";
                this.Properties.Description = seResources.sTransportMeans;
                // Among the items here, only this one sets AutoSize to false. TraderCharges and
                // TraderItems leave it at whatever their base sets.
                this.Properties.AutoSize = false;
            }

            /// <summary>
            /// Registers a caption for every selected column after the base ones. Keys are
            /// uppercase, matching the column names in the SELECT list.
            /// </summary>
            protected override void SetColumnCaptions()
            {
                base.SetColumnCaptions();

                // The first nine keys cover the fixed columns, from HEMIGRKEY through
                // HEIFAISTOSTRANSTYPE. HETRDRID uses the same sTraderid caption that TraderCharges
                // uses for hetraderid.
                this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
                this.Properties.Captions.Add("HECODE", seCaptions.sCode);
                this.Properties.Captions.Add("HENAME", seCaptions.sName);
                this.Properties.Captions.Add("HEOWNERTYPE", seCaptions.sOwnerType);
                this.Properties.Captions.Add("HEIDENTITY", seCaptions.sIdentity);
                this.Properties.Captions.Add("HETRDRID", seCaptions.sTraderid);
                this.Properties.Captions.Add("HEVOLUME", seCaptions.sVolume);
                this.Properties.Captions.Add("HEWEIGHT", seCaptions.sWeight);
                this.Properties.Captions.Add("HEIFAISTOSTRANSTYPE", seCaptions.sIfaistosTransType);
                // The text, number and date fields follow as three runs of 01 to 05. Each maps to
                // its own numbered seCaptions member rather than a formatted template like the
                // branch loops for suppliers.
                this.Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
                this.Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
                this.Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
                this.Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
                this.Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
                this.Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
                this.Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
                this.Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
                this.Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
                this.Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
                this.Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
                this.Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
                this.Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
                this.Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
                this.Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
           
                // Array fields are captioned in code/name pairs for 01 to 05, so all ten array
                // columns get a label. The seCaptions members use the UserDeff spelling as they
                // stand.
                this.Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
                this.Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
                this.Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code); 
                this.Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
                this.Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
                this.Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
                this.Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
                this.Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
                this.Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
                this.Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);

            }

        }
        #endregion TransportMeans
}
