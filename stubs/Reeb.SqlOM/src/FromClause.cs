// Stands in for the Reeb.SqlOM library (SQL object model): FROM sources and joins.
using System.Collections.Generic;

namespace Reeb.SqlOM
{
    public enum JoinType
    {
        Inner,
        InnerJoin,
        Left
    }

    /// <summary>A table or sub-query in the FROM clause.</summary>
    public class FromTerm
    {
        public string TableName { get; private set; }
        public SelectQuery Query { get; private set; }
        public string Alias { get; private set; }

        /// <summary>The name other parts of the query use for this source: the alias, else the table name.</summary>
        public string RefName => Alias ?? TableName;

        public static FromTerm Table(string tableName) => Table(tableName, null);

        public static FromTerm Table(string tableName, string alias) => new FromTerm { TableName = tableName, Alias = alias };

        public static FromTerm SubQuery(SelectQuery query, string alias) => new FromTerm { Query = query, Alias = alias };
    }

    /// <summary>One join: either on leftField = rightField, or on a condition.</summary>
    internal class JoinTerm
    {
        public JoinType Type { get; set; }
        public FromTerm LeftTable { get; set; }
        public FromTerm RightTable { get; set; }
        public string LeftField { get; set; }
        public string RightField { get; set; }
        public WhereClause Condition { get; set; }
    }

    public class FromClause
    {
        public FromTerm BaseTable { get; set; }
        internal List<JoinTerm> Joins { get; } = new List<JoinTerm>();

        public void Join(JoinType type, FromTerm leftTable, FromTerm rightTable, string leftField, string rightField)
        {
            Joins.Add(new JoinTerm { Type = type, LeftTable = leftTable, RightTable = rightTable, LeftField = leftField, RightField = rightField });
        }

        public void Join(JoinType type, FromTerm leftTable, FromTerm rightTable, WhereClause condition)
        {
            Joins.Add(new JoinTerm { Type = type, LeftTable = leftTable, RightTable = rightTable, Condition = condition });
        }
    }
}
