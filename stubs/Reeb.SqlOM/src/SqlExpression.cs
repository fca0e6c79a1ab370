// Stands in for the Reeb.SqlOM library (SQL object model): scalar expressions and constants.
using System.Collections.Generic;

namespace Reeb.SqlOM
{
    /// <summary>
    /// This stub defines only Count, Min and Max, while Reeb.SqlOM also has Sum and Avg.
    /// </summary>
    public enum SqlAggregationFunction
    {
        None,
        Count,
        Min,
        Max
    }

    public enum SqlDataType
    {
        String,
        Number,
        Date
    }

    /// <summary>A scalar SQL expression; built only through the static factories.</summary>
    public class SqlExpression
    {
        internal SqlExpressionKind Kind { get; private set; }
        internal object Value { get; private set; }
        internal FromTerm Table { get; private set; }
        internal SqlAggregationFunction Aggregation { get; private set; }
        internal SqlExpression Argument { get; private set; }

        private SqlExpression(SqlExpressionKind kind, object value)
        {
            Kind = kind;
            Value = value;
        }

        public static SqlExpression Field(string fieldName) => Field(fieldName, null);

        public static SqlExpression Field(string fieldName, FromTerm table) =>
            new SqlExpression(SqlExpressionKind.Field, fieldName) { Table = table };

        public static SqlExpression String(string value) => new SqlExpression(SqlExpressionKind.Constant, new SqlConstant(SqlDataType.String, value));

        public static SqlExpression Number(int value) => new SqlExpression(SqlExpressionKind.Constant, new SqlConstant(SqlDataType.Number, value));

        /// <summary>SQL text inserted as written.</summary>
        public static SqlExpression Raw(string sql) => new SqlExpression(SqlExpressionKind.Raw, sql);

        /// <summary>A named parameter ("@p0"); rendered as the name, the value is bound by the caller.</summary>
        public static SqlExpression Parameter(string name) => new SqlExpression(SqlExpressionKind.Raw, name);

        public static SqlExpression Function(SqlAggregationFunction function, SqlExpression argument) =>
            new SqlExpression(SqlExpressionKind.Function, null) { Aggregation = function, Argument = argument };
    }

    internal enum SqlExpressionKind
    {
        Field,
        Constant,
        Raw,
        Function
    }

    public class SqlConstant
    {
        public SqlDataType DataType { get; }
        public object Value { get; }

        public SqlConstant(SqlDataType dataType, object value)
        {
            DataType = dataType;
            Value = value;
        }
    }

    public class SqlConstantCollection : List<SqlConstant>
    {
        public static SqlConstantCollection FromList(IEnumerable<string> values)
        {
            var list = new SqlConstantCollection();
            foreach (var value in values)
                list.Add(new SqlConstant(SqlDataType.String, value));
            return list;
        }
    }
}
