// Stands in for the Reeb.SqlOM library (SQL object model): namespaces the project imports but takes
// no type from. C# needs each imported namespace to exist, so each holds this one small type.
namespace Reeb.Libs.Base
{
    /// <summary>Marks the Reeb.Libs.Base namespace of this stand-in.</summary>
    public static class ReebLibsBaseNamespace
    {
    }
}

namespace Reeb.SqlOM.Sql
{
    /// <summary>Marks the Reeb.SqlOM.Sql namespace of this stand-in.</summary>
    public static class ReebSqlNamespace
    {
    }
}

namespace Reeb.SqlOM.Queries.Sql2005
{
    /// <summary>Marks the Reeb.SqlOM.Queries.Sql2005 namespace of this stand-in.</summary>
    public static class ReebQueriesSql2005Namespace
    {
    }
}

namespace Reeb.SqlOM.Commands.Sql2005
{
    /// <summary>Marks the Reeb.SqlOM.Commands.Sql2005 namespace of this stand-in.</summary>
    public static class ReebCommandsSql2005Namespace
    {
    }
}
