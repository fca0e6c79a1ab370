/*
 * Keeps a document-series row only when its heIsCancelling value converts to 0 and its heActive
 * value converts to 1.
 */
#region

using System;
using System.Data;
using seDataTransfer.Obj.Connectivity.Base;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfDocSeriesProperties : sedfArrayProperties
    {
        public override bool FilterRaw(DataRow row)
        {
            // The && short-circuits, so heActive is not read when heIsCancelling is nonzero. A
            // DBNull in a column that is read makes Convert.ToInt16 throw.
            return Convert.ToInt16(row["heIsCancelling"]) == 0 && Convert.ToInt16(row["heActive"]) == 1;
        }
    }
}
