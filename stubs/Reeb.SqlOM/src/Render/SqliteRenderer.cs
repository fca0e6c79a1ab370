// Stands in for the Reeb.SqlOM library (SQL object model): renders the queries as SQLite SQL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Reeb.SqlOM.Core;
using Reeb.SqlOM.QueryFilters;

namespace Reeb.SqlOM.Render
{
    public class SqliteRenderer
    {
        public string RenderSelect(SelectQuery query) => Select(query, query.Top, 0);

        /// <summary>SELECT COUNT(*) over the rows the query returns.</summary>
        public string RenderRowCount(SelectQuery query) => "SELECT COUNT(*) FROM (" + RenderSelect(query) + ") [RowCountQuery]";

        /// <summary>One page (zero-based pageIndex) of the query's rows, in the query's order.</summary>
        public string RenderPage(int pageIndex, int pageSize, int totalRowCount, SelectQuery query)
        {
            int offset = pageIndex * pageSize;
            int limit = query.Top >= 0 ? Math.Max(0, Math.Min(pageSize, query.Top - offset)) : pageSize;
            return Select(query, limit, offset);
        }

        public string RenderUpdate(UpdateQuery query)
        {
            var sql = new StringBuilder("UPDATE ").Append(SqlFormat.Identifier(query.TableName)).Append(" SET ");
            sql.Append(string.Join(", ", query.Terms.Select(t => SqlFormat.Identifier(t.FieldName) + " = " + RenderExpression(t.Value))));
            AppendClause(sql, " WHERE ", query.WhereClause);
            return sql.ToString();
        }

        public string RenderInsert(InsertQuery query)
        {
            return "INSERT INTO " + SqlFormat.Identifier(query.TableName)
                + " (" + string.Join(", ", query.Terms.Select(t => SqlFormat.Identifier(t.FieldName))) + ")"
                + " VALUES (" + string.Join(", ", query.Terms.Select(t => RenderExpression(t.Value))) + ")";
        }

        public string RenderDelete(DeleteQuery query)
        {
            var sql = new StringBuilder("DELETE FROM ").Append(SqlFormat.Identifier(query.TableName));
            AppendClause(sql, " WHERE ", query.WhereClause);
            return sql.ToString();
        }

        public string RenderExpression(SqlExpression expr)
        {
            switch (expr.Kind)
            {
                case SqlExpressionKind.Field:
                    var field = SqlFormat.Identifier((string)expr.Value);
                    return expr.Table == null ? field : SqlFormat.Identifier(expr.Table.RefName) + "." + field;
                case SqlExpressionKind.Constant:
                    var constant = (SqlConstant)expr.Value;
                    return SqlFormat.Literal(constant.DataType, constant.Value);
                case SqlExpressionKind.Function:
                    return expr.Aggregation.ToString().ToUpperInvariant() + "(" + RenderExpression(expr.Argument) + ")";
                default:
                    return (string)expr.Value;
            }
        }

        public string RenderWhere(WhereClause clause)
        {
            if (clause.Terms.Count == 0)
                return "";
            var text = string.Join(clause.Relationship == WhereClauseRelationship.Or ? " OR " : " AND ", clause.Terms.Select(RenderTerm));
            return clause.Terms.Count > 1 ? "(" + text + ")" : text;
        }

        private string Select(SelectQuery query, int limit, int offset)
        {
            var sql = new StringBuilder("SELECT ");
            if (query.Distinct)
                sql.Append("DISTINCT ");
            sql.Append(query.Columns.Count == 0 ? "*" : string.Join(", ", query.Columns.Select(RenderColumn)));
            sql.Append(" FROM ").Append(RenderSource(query.FromClause.BaseTable));
            foreach (var join in query.FromClause.Joins)
            {
                sql.Append(join.Type == JoinType.Left ? " LEFT JOIN " : " INNER JOIN ").Append(RenderSource(join.RightTable)).Append(" ON ");
                sql.Append(join.Condition != null ? RenderWhere(join.Condition)
                    : RenderExpression(SqlExpression.Field(join.LeftField, join.LeftTable)) + " = " + RenderExpression(SqlExpression.Field(join.RightField, join.RightTable)));
            }
            AppendClause(sql, " WHERE ", query.WherePhrase);
            if (query.GroupByTerms.Count > 0)
                sql.Append(" GROUP BY ").Append(string.Join(", ", query.GroupByTerms.Select(t => RenderExpression(t.Expression))));
            AppendClause(sql, " HAVING ", query.HavingPhrase);
            if (query.OrderByTerms.Count > 0)
                sql.Append(" ORDER BY ").Append(string.Join(", ", query.OrderByTerms.Select(t => RenderExpression(t.Expression))));
            if (limit >= 0 || offset > 0)
                sql.Append(" LIMIT ").Append(limit);
            if (offset > 0)
                sql.Append(" OFFSET ").Append(offset);
            return sql.ToString();
        }

        private string RenderColumn(SelectColumn column) =>
            RenderExpression(column.Expression) + (column.Alias == null ? "" : " AS " + SqlFormat.Identifier(column.Alias));

        private string RenderSource(FromTerm term)
        {
            var source = term.Query != null ? "(" + RenderSelect(term.Query) + ")" : SqlFormat.Identifier(term.TableName);
            return term.Alias == null ? source : source + " " + SqlFormat.Identifier(term.Alias);
        }

        private string RenderTerm(WhereTerm term)
        {
            var left = RenderExpression(term.Left);
            switch (term.Type)
            {
                case WhereTermType.Compare:
                    // Every compare operator other than Like renders as "=" in this stub, unlike
                    // Reeb.SqlOM, which renders each compare operator as its own SQL operator.
                    return left + (term.Operator == CompareOperator.Like ? " LIKE " : " = ") + RenderExpression(term.Right);
                case WhereTermType.IsNull:
                    return left + " IS NULL";
                case WhereTermType.IsNotNull:
                    return left + " IS NOT NULL";
                case WhereTermType.In:
                    return left + " IN (" + string.Join(", ", term.Values.Select(v => SqlFormat.Literal(v.DataType, v.Value))) + ")";
                default:
                    return left + " BETWEEN " + RenderExpression(term.Right) + " AND " + RenderExpression(term.Upper);
            }
        }

        private void AppendClause(StringBuilder sql, string keyword, WhereClause clause)
        {
            if (clause.Terms.Count > 0)
                sql.Append(keyword).Append(RenderWhere(clause));
        }
    }
}
