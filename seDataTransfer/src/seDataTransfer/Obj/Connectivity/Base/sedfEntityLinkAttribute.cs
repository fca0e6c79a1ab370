using System;

namespace seDataTransfer.Obj.Connectivity.Base
{
    /// <summary>
    /// Links an entity class to the host schema class it fills.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class sedfEntityLinkAttribute : Attribute
    {
        public int Counter { get; set; }
        public int LevelNo { get; set; }
        public Type SchemaClass { get; set; }
    }
}
