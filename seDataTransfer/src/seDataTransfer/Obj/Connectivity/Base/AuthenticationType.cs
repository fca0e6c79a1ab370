namespace seDataTransfer.Obj.Connectivity.Base
{
    /* Enumerija AuthenticationType definise vrstu autentifikacije za određena sql kontrolera */

    public enum AuthenticationType
    {
        /// <summary>
        /// Values count from zero in this order, so reordering or inserting changes any stored
        /// numeric value.
        /// </summary>
        windows,
        sqlServer
    }
}
