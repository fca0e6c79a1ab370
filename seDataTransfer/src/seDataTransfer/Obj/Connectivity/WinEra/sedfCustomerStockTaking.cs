/*
 * Defines a WinEra migration item, registered for "Hercules", that supplies an SQL query over
 * PL_Customer_Stock_Taking_Prev. It also adds captions for the columns that query selects, on top
 * of the captions its base class sets.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, nameof(sedfCustomerStockTaking))]
    public class sedfCustomerStockTaking : sedfCustStockTakingBase
    {
        protected override string GetStatement()
        {
            // Selects ten columns with no filter, so every row of the source table is returned.
            // The names used here are the keys that the captions below must match.
            return $@"SELECT HEOPENITEMDATE
                                 ,HECMBRID
                                 ,HECURRID
                                 ,HECUSTOMERCODE
                                 ,HECUSTOMERNAME
                                 ,HECOMMENTS
                                 ,HEDOCCODE
                                 ,HEDEBIT
                                 ,HECREDIT
                                 ,HEFIRSTINV
                           FROM PL_Customer_Stock_Taking_Prev";
        }

        /// <summary>
        /// Set all the base columns and the rest manualy
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Base captions are added first. Seven of the selected columns then get captions here,
            // while HECUSTOMERCODE, HEDEBIT and HECREDIT are given none in this method.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEOPENITEMDATE", seCaptions.sOpenItemDate);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECUSTOMERNAME", seCaptions.sCustomerName);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Properties.Captions.Add("HEFIRSTINV", seCaptions.sFirtsInv);
        }
    }
}
