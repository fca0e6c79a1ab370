// Stands in for the Reeb.SqlOM library (SQL object model): SQLite spelling of names and literal values.
using System;
using System.Globalization;

namespace Reeb.SqlOM.Core
{
    public static class SqlFormat
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>A name in [brackets]; "*" stays as it is.</summary>
        public static string Identifier(string name) => name == "*" ? name : "[" + name + "]";

        public static string Literal(SqlDataType dataType, object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            switch (dataType)
            {
                case SqlDataType.Number:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                case SqlDataType.Date:
                    return Quote(Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString(DateFormat, CultureInfo.InvariantCulture));
                default:
                    return Quote(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        private static string Quote(string text) => "'" + text.Replace("'", "''") + "'";
    }
}
