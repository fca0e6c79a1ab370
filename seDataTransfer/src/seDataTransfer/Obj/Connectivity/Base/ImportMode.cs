/*
 * Lists the two import modes, Aggregated and Detailed, as a plain enum.
 */
namespace seDataTransfer.Obj.Connectivity.Base
{
    public enum ImportMode
    {
        Aggregated,
        Detailed
    }
}
