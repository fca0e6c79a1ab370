/*
 * Has the same shape as sedfCheckEntityResult, but T must derive from sedfEntityProperties: a
 * serializable pair of an entity list and a poActionLogger.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Helpers
{
    [System.Serializable]
    public class sedfEntityResult<T> where T : sedfEntityProperties, new()
    {
        private List<T> _entities;
        private poActionLogger _logger;

        public List<T> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }

        public poActionLogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }


        /// <summary>
        /// Creates the logger and the list up front, so neither is null on a fresh result.
        /// </summary>
        public sedfEntityResult()
        {
            Logger = new poActionLogger();
            this.Entities = new List<T>();
        }
    }
}
