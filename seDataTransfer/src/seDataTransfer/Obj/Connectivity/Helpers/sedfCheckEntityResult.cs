/*
 * Bundles a list of T entities with a poActionLogger in one serializable result object, where T
 * derives from sedfEntityBase and has a parameterless constructor.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Helpers
{
    [System.Serializable]
    public class sedfCheckEntityResult<T> where T : sedfEntityBase, new()
    {
        private List<T> _entities;
        private poActionLogger _Logger;

        public List<T> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }

        public poActionLogger Logger
        {
            get { return _Logger; }
            set { _Logger = value; }
        }


        /// <summary>
        /// Both members start non-null, so callers can add entities and log right away.
        /// </summary>
        public sedfCheckEntityResult()
        {
            this.Entities = new List<T>();
            Logger = new poActionLogger();
        }
    }
}
