namespace seDataTransfer.Obj.Connectivity.Base
{
    /// <summary>
    /// Values of sedfEntityProperties.ResolveDifferences. The code reads only two of them:
    /// 0 turns off creating or resolving target objects (sedfEntityBase.AutoResolveChanges) and
    /// 1 resolves differences automatically after mapping (sedfDataTransfer, the details form).
    /// </summary>
    public static class sedfResolveDifferences
    {
        public const int Manual = 0;
        public const int Automatically = 1;
        public const int Delete = 2;
        public const int ForceMove = 3;
        public const int TakeBusiness = 4;
        public const int TakeConnect = 5;
        public const int Object = 6;
    }
}
