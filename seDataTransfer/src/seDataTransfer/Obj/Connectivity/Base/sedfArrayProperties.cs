/*
 * Holds the migration properties for array entities, which report themselves as base entities and
 * size automatically. InitProvider reads a three-part, semicolon-separated provider name. It sets
 * KeepSourceCode to 0 when the system parameters mark the target arrays as auto-coded, and to 1
 * otherwise.
 */
using System;
using System.Linq;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Db;
using Hercules.Libs;
using Hercules.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfArrayProperties : sedfEntityProperties
    {

        #region Properties

        public override bool BaseEntity
        {
            get
            {
                return true;
            }
        }

        private string autoCodeEntity;
        public virtual string AutoCodeEntity
        {
            get { return autoCodeEntity; }
            set { autoCodeEntity = value; }
        }

        /// <summary>
        /// The domains whose arrays take the auto-code option (cSaveAutoCodeOptions)
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> MasterCodeSetup => Domains;

        /// <summary>
        /// The array that takes the auto-code option when there are no domains
        /// </summary>
        public string Codification => AutoCodeEntity;

        #endregion

        public sedfArrayProperties()
            : base()
        {
            this.AutoSize = true;
        }

        /// <summary>
        /// A provider name that is null or doesn't split into exactly three parts clears
        /// AutoCodeEntity and keeps source codes. With Domains, each value's third part gets an
        /// 'he' prefix and is checked in turn; the loop stops at the first array that isn't
        /// auto-coded, so one such domain forces 1. Without Domains, the provider name's second
        /// part is checked, so 'a;Banks;c' checks 'Banks'.
        /// </summary>
        public override void InitProvider(string providerName)
        {
            base.InitProvider(providerName);
            this.ProviderName = providerName;

            if (poSys.IsNull(ProviderName) || ProviderName.Split(';').Count() != 3)
            {
                AutoCodeEntity = null;
                KeepSourceCode = 1;
                return;
            }

            if (!poSys.IsNull(Domains))
            {
                foreach (var item in Domains)
                {
                    var heDomain = "he" + item.Value.Split(';')[2];
                    KeepSourceCode = (short)(
                        AppContext.GetService<heSystemParams>().IsAutoCodeArray(heDomain)
                        ? 0 : 1);
                    if (KeepSourceCode == 1)
                        return;
                }
            }
            else if (!poSys.IsNull(ProviderName) && poSys.IsNull(Domains))
            {
                this.AutoCodeEntity = ProviderName.Split(';')[1];
                KeepSourceCode = (short)(
                    AppContext.GetService<heSystemParams>().IsAutoCodeArray(this.AutoCodeEntity)
                    ? 0 : 1);
            }
        }
    }
}
