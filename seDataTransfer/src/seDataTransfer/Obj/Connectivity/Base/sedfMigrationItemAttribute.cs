/*
 * Two class attributes register a type as a schema item tied to a source system type, and both
 * store that system type in NamedArgs under "SystemType". The item attribute prefixes the
 * registered name with the system type, while the check attribute registers the name unchanged.
 */
using System;


using Poseidon.Libs.Base.Schema;


namespace seDataTransfer.Obj.Connectivity.Base
{
	/// <summary>
	/// Inherited lets subclasses of a marked class keep the registration, and AllowMultiple false
	/// allows one registration per class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public class sedfMigrationItemAttribute : poRegisterSchemaItemAttribute
	{
        /// <summary>
        /// Registers the item as "&lt;System&gt;.&lt;name&gt;" and stores the system type as the named argument SystemType.
        /// </summary>
        public sedfMigrationItemAttribute(string domain, seDataTransfer.Obj.Connectivity.Base.sedfSystemType systemType, string name)
            : base(domain, systemType + "." + name)
        {
            this.NamedArgs["SystemType"] = systemType;
        }

        protected override void Init(poSchemaItem item, System.Type t)
        {
            base.Init(item, t);
        } 
	}

   

    public class sedfMigrationCheckItemAttribute : poRegisterSchemaItemAttribute
    {
        /// <summary>
        /// The name goes to the base unprefixed, so the system type is kept only in NamedArgs.
        /// </summary>
        public sedfMigrationCheckItemAttribute(string domain, seDataTransfer.Obj.Connectivity.Base.sedfSystemType systemType, string name)
            : base(domain, name)
        {
            this.NamedArgs["SystemType"] = systemType;
        }

        protected override void Init(Poseidon.Libs.Base.Schema.poSchemaItem item, System.Type t)
        {
            base.Init(item, t);
        }
    }
}
