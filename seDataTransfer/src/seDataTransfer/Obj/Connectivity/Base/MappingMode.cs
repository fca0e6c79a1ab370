/*
 * Lists the three mapping modes, Force, Allow and Ask, as a plain enum.
 */
namespace seDataTransfer.Obj.Connectivity.Base
{
    public enum MappingMode
    {
        Force,
        Allow,
        Ask
    }
}
