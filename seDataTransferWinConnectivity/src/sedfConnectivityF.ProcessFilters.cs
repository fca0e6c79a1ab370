/*
 * Defines the wizard step identifiers for the connectivity form and three row predicates that
 * classify transfer records by system type, completion flag and company.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Forms;
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using System;
using System.Data;
using System.Windows.Forms;
using Hercules.Win.Framework.AppImports;
using DevExpress.XtraGrid.Views.Card;

namespace seDataTransfer.Win.Connectivity
{
    public partial class sedfConnectivityF : poBaseF
    {
        /// <summary>
        /// Values are explicit and spaced (1, 10, 20, 30), so casting a step to int yields these
        /// numbers, not 0 to 3.
        /// </summary>
        public enum Steps
        {
            poPrecheckPage = 1,
            poCommonDtPage = 10,
            poEntitiesPage = 20,
            poImportPage = 30,
        }

        /// <summary>
        /// Only HECOMPLETED equal to 1 counts as completed. Field&lt;short&gt; throws on a DBNull
        /// value, since short is not nullable.
        /// </summary>
        private bool IsForeignSystemCompleted(DataRow row) =>
            row.Field<short>("HESYSTEMTYPE") != (short)TransferSetup.SystemType &&
               row.Field<short>("HECOMPLETED") == 1;

        /// <summary>
        /// This is the same test as IsForeignSystemCompleted, except that the system type must
        /// match the setup's.
        /// </summary>
        private bool IsTargetApp(DataRow row) =>
            row.Field<short>("HESYSTEMTYPE") == (short)TransferSetup.SystemType &&
               row.Field<short>("HECOMPLETED") == 1;

        /// <summary>
        /// Equals is called on the row's HECOMPID, so a null there throws. The comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        private bool IsCompletedForCurrentCompany(DataRow row) =>
            row.Field<short>("HESYSTEMTYPE") == (short)TransferSetup.SystemType &&
             row.Field<short>("HECOMPLETED") == 1 &&
             row.Field<string>("HECOMPID").Equals(AppContext.GetService<heSystemParams>().CurrentCompanyID);
    }
}
