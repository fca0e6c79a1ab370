// Stands in for the Reeb.SqlOM library (SQL object model): WHERE / HAVING / join conditions.
using System.Collections.Generic;
using Reeb.SqlOM.QueryFilters;

namespace Reeb.SqlOM
{
    public enum WhereClauseRelationship
    {
        And,
        Or
    }

    /// <summary>
    /// Only Equal and Like exist here; the library's CompareOperator also has others, such as
    /// NotEqual and Greater.
    /// </summary>
    public enum CompareOperator
    {
        Equal,
        Like
    }

    /// <summary>A list of predicates joined by AND or OR.</summary>
    public class WhereClause
    {
        public WhereClauseRelationship Relationship { get; }
        public WhereTermCollection Terms { get; } = new WhereTermCollection();

        public WhereClause() : this(WhereClauseRelationship.And)
        {
        }

        public WhereClause(WhereClauseRelationship relationship)
        {
            Relationship = relationship;
        }
    }

    public class WhereTermCollection : List<WhereTerm>
    {
    }

    /// <summary>One predicate; built only through the static factories.</summary>
    public class WhereTerm
    {
        internal WhereTermType Type { get; private set; }
        internal SqlExpression Left { get; private set; }
        internal SqlExpression Right { get; private set; }
        internal SqlExpression Upper { get; private set; }
        internal CompareOperator Operator { get; private set; }
        internal SqlConstantCollection Values { get; private set; }

        private WhereTerm(WhereTermType type, SqlExpression left)
        {
            Type = type;
            Left = left;
        }

        public static WhereTerm CreateCompare(SqlExpression left, SqlExpression right, CompareOperator op) =>
            new WhereTerm(WhereTermType.Compare, left) { Right = right, Operator = op };

        public static WhereTerm CreateIsNull(SqlExpression expr) => new WhereTerm(WhereTermType.IsNull, expr);

        public static WhereTerm CreateIsNotNull(SqlExpression expr) => new WhereTerm(WhereTermType.IsNotNull, expr);

        public static WhereTerm CreateIn(SqlExpression expr, SqlConstantCollection values) =>
            new WhereTerm(WhereTermType.In, expr) { Values = values };

        public static WhereTerm CreateBetween(SqlExpression expr, SqlExpression lower, SqlExpression upper) =>
            new WhereTerm(WhereTermType.Between, expr) { Right = lower, Upper = upper };
    }
}

namespace Reeb.SqlOM.QueryFilters
{
    /// <summary>The kind of a WhereTerm.</summary>
    public enum WhereTermType
    {
        Compare,
        IsNull,
        IsNotNull,
        In,
        Between
    }
}
