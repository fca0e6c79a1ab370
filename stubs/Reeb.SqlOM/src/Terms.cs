// Stands in for the Reeb.SqlOM library (SQL object model): select columns, group/order terms, update terms.
using System.Collections.Generic;

namespace Reeb.SqlOM
{
    /// <summary>A column of the select list: a field (optionally aggregated) or an expression, with an optional alias.</summary>
    public class SelectColumn
    {
        internal SqlExpression Expression { get; }
        internal string Alias { get; }

        public SelectColumn(string fieldName, FromTerm table) : this(fieldName, table, null, SqlAggregationFunction.None)
        {
        }

        public SelectColumn(string fieldName, FromTerm table, string alias) : this(fieldName, table, alias, SqlAggregationFunction.None)
        {
        }

        public SelectColumn(string fieldName, FromTerm table, string alias, SqlAggregationFunction function)
        {
            var field = SqlExpression.Field(fieldName, table);
            Expression = function == SqlAggregationFunction.None ? field : SqlExpression.Function(function, field);
            Alias = alias;
        }

        public SelectColumn(SqlExpression expression, string alias)
        {
            Expression = expression;
            Alias = alias;
        }
    }

    public class SelectColumnCollection : List<SelectColumn>
    {
    }

    public class GroupByTerm
    {
        internal SqlExpression Expression { get; }

        public GroupByTerm(string fieldName) : this(fieldName, null)
        {
        }

        public GroupByTerm(string fieldName, FromTerm table)
        {
            Expression = SqlExpression.Field(fieldName, table);
        }

        public GroupByTerm(SqlExpression expression)
        {
            Expression = expression;
        }
    }

    public class GroupByTermCollection : List<GroupByTerm>
    {
    }

    /// <summary>An ascending ORDER BY term.</summary>
    public class OrderByTerm
    {
        internal SqlExpression Expression { get; }

        public OrderByTerm(string fieldName) : this(fieldName, null)
        {
        }

        public OrderByTerm(string fieldName, FromTerm table)
        {
            Expression = SqlExpression.Field(fieldName, table);
        }
    }

    public class OrderByTermCollection : List<OrderByTerm>
    {
    }

    /// <summary>"field = value" of an UPDATE, or a column/value pair of an INSERT.</summary>
    public class UpdateTerm
    {
        public string FieldName { get; }
        public SqlExpression Value { get; }

        public UpdateTerm(string fieldName, SqlExpression value)
        {
            FieldName = fieldName;
            Value = value;
        }
    }

    public class UpdateTermCollection : List<UpdateTerm>
    {
    }
}
