// Stands in for the Hercules ERP's heSys: helpers over loggers, DataRows and DataSets.
using System;
using System.Data;
using System.Linq;
using Poseidon.Libs.Base;

namespace Hercules.Libs.Base
{
	public static class heSys
	{
		/// <summary>Adds the exception's messages to the logger as errors about signature.</summary>
		public static void AddFromException(poActionLogger logger, Exception ex, string signature)
		{
			for (Exception e = ex; e != null; e = e.InnerException)
				logger.AddError(e.Message, signature);
		}

		public static bool ColumnExists(DataRow row, string columnName)
		{
			return row.Table.Columns.Contains(columnName);
		}

		/// <summary>The rows of the first table; 0 when there is none.</summary>
		public static int Count(DataSet dataSet)
		{
			return dataSet == null || dataSet.Tables.Count == 0 ? 0 : Count(dataSet.Tables[0]);
		}

		public static int Count(DataTable table)
		{
			return table == null ? 0 : table.Rows.Count;
		}

		public static bool In<T>(T value, params T[] values)
		{
			return values.Contains(value);
		}

		public static bool IsNullOrEmpty(string value)
		{
			return string.IsNullOrEmpty(value);
		}
	}
}
