// Stands in for the Reeb.SqlOM library (SQL object model): the SELECT / UPDATE / INSERT / DELETE queries.
using Reeb.SqlOM.Queries;

namespace Reeb.SqlOM
{
    public class SelectQuery
    {
        public FromClause FromClause { get; } = new FromClause();
        public SelectColumnCollection Columns { get; } = new SelectColumnCollection();
        public WhereClause WherePhrase { get; } = new WhereClause(WhereClauseRelationship.And);
        public GroupByTermCollection GroupByTerms { get; } = new GroupByTermCollection();
        public WhereClause HavingPhrase { get; } = new WhereClause(WhereClauseRelationship.And);
        public OrderByTermCollection OrderByTerms { get; } = new OrderByTermCollection();

        /// <summary>Maximum number of rows; -1 for no limit.</summary>
        public int Top { get; set; } = -1;
        public bool Distinct { get; set; }
    }

    public class UpdateQuery : TableQuery
    {
        public UpdateTermCollection Terms { get; } = new UpdateTermCollection();
        public WhereClause WhereClause { get; } = new WhereClause(WhereClauseRelationship.And);

        public UpdateQuery(string tableName) : base(tableName)
        {
        }
    }

    public class InsertQuery : TableQuery
    {
        public UpdateTermCollection Terms { get; } = new UpdateTermCollection();

        public InsertQuery(string tableName) : base(tableName)
        {
        }
    }

    public class DeleteQuery : TableQuery
    {
        public WhereClause WhereClause { get; } = new WhereClause(WhereClauseRelationship.And);

        public DeleteQuery(string tableName) : base(tableName)
        {
        }
    }
}

namespace Reeb.SqlOM.Queries
{
    /// <summary>Base of the queries that act on one table (UPDATE, INSERT, DELETE).</summary>
    public abstract class TableQuery
    {
        public string TableName { get; set; }

        protected TableQuery(string tableName)
        {
            TableName = tableName;
        }
    }
}
