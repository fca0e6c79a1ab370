/*
 * Array properties for tree entities that add nothing, so AutoSize, BaseEntity and InitProvider
 * behave as in the array class.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Db;
using Hercules.Libs;
using Hercules.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfTreesProperties : sedfArrayProperties
    {
        public sedfTreesProperties()
            : base()
        {
        }
    }
}
