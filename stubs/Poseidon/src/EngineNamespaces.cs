// Stands in for namespaces of the Poseidon framework and the Hercules ERP that the engine
// (seDataTransfer) imports but takes nothing from (C# needs each imported namespace to exist), and
// for the types that its using-aliases name without using them.
namespace Hercules.Base.Framework { internal static class Marker { } }
namespace Hercules.Base.Localization { internal static class Marker { } }
namespace Hercules.Libs.Base.AppHost { internal static class Marker { } }
namespace Hercules.Libs.Base.Attributes { internal static class Marker { } }
namespace Hercules.Libs.Base.Catalog { internal static class Marker { } }
namespace Hercules.Libs.Base.DataLayer { internal static class Marker { } }
namespace Hercules.Libs.Base.DataObjects { internal static class Marker { } }
namespace Hercules.Libs.Base.Enums { internal static class Marker { } }
namespace Hercules.Obj.INF.DataObjects.MasterData._BusinessRule { internal static class Marker { } }
namespace Hercules.Obj.INF.DataObjects.Masters { internal static class Marker { } }
namespace Hercules.Obj.INF.DataObjects.StDb { internal static class Marker { } }
namespace Hercules.Obj.INF.DataObjects.Stocks { internal static class Marker { } }
namespace Hercules.Obj.INF.DataObjects.Sys { internal static class Marker { } }
namespace Hercules.Obj.INF.DataObjects.Traders { internal static class Marker { } }
namespace Hercules.Obj.STH.DataObjects.DataRecords { internal static class Marker { } }
namespace Hercules.Obj.STH.DataObjects.Items { internal static class Marker { } }
namespace Poseidon.BL { internal static class Marker { } }
namespace Poseidon.BO { internal static class Marker { } }
namespace Poseidon.Base.Framework.BaseObjects { internal static class Marker { } }
namespace Poseidon.Base.System { internal static class Marker { } }
namespace Poseidon.Client { internal static class Marker { } }
namespace Poseidon.Common { internal static class Marker { } }
namespace Poseidon.DB { internal static class Marker { } }
namespace Poseidon.Reports { internal static class Marker { } }
namespace Poseidon.Libs.Base.Actions { internal static class Marker { } }
namespace Poseidon.Libs.Base.Attributes { internal static class Marker { } }
namespace Poseidon.Libs.Base.ClassObjects.RichText { internal static class Marker { } }
namespace Poseidon.Libs.Base.DataObjects.Base { internal static class Marker { } }
namespace Poseidon.Libs.Base.DataOutcome { internal static class Marker { } }
namespace Poseidon.Libs.Base.Db { internal static class Marker { } }
namespace Poseidon.Libs.Base.Enums { internal static class Marker { } }
namespace Poseidon.Libs.Base.ModuleDev { internal static class Marker { } }
namespace Poseidon.Libs.Base.Resources { internal static class Marker { } }
namespace Poseidon.Libs.Base.Schema.SchemaObjects { internal static class Marker { } }
namespace Poseidon.Libs.Client.App { internal static class Marker { } }
namespace Poseidon.Libs.Client.Helpers { internal static class Marker { } }
namespace Poseidon.Libs.Client.Interfaces { internal static class Marker { } }
namespace Poseidon.Libs.Client.Resources { internal static class Marker { } }
namespace Poseidon.Libs.Config.Database { internal static class Marker { } }
namespace Poseidon.Libs.Config.XMLSettings { internal static class Marker { } }
namespace Poseidon.Libs.Config.v4 { internal static class Marker { } }
namespace Poseidon.Libs.DataBaseAccess { internal static class Marker { } }
namespace Poseidon.Libs.Db.Base { internal static class Marker { } }
namespace Poseidon.Libs.Db.Models { internal static class Marker { } }
namespace Poseidon.Libs.Db.Objects { internal static class Marker { } }
namespace Poseidon.Libs.Db.QueryObjects { internal static class Marker { } }
namespace Poseidon.Libs.Db.Services.Interfaces { internal static class Marker { } }
namespace Poseidon.Libs.Local { internal static class Marker { } }
namespace Poseidon.Libs.Web { internal static class Marker { } }

namespace Poseidon.Libs.Base
{
	/// <summary>Named by the aliases ActionHandlers, Routine and Conversions, which nothing uses.</summary>
	public static class ActionHandlers { }
	public static class Routine { }
	public static class Conversions { }
}

namespace Poseidon.Libs.Client
{
	/// <summary>Named by the alias dbManager, which nothing uses.</summary>
	public static class dbManager { }
}

namespace Hercules.Libs.Base
{
	/// <summary>Named by the aliases sErrors/sError and iErrors, which nothing uses.</summary>
	public static class sErrors { }
	public static class iErrors { }
}
