namespace seDataTransfer.Obj.Connectivity.Base
{
    /* Enumerija odabira tipa baze podataka */

    public enum sedfSystemType
    {
        /// <summary>
        /// Numeric values follow declaration order; append new systems at the end to keep existing
        /// numbers.
        /// </summary>
        Capital,
        Manager,
        Business,
        Atlantis,
        WinEra,
        Control,
        Prelude
    }
}
