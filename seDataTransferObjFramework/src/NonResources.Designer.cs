namespace seDataTransfer.Obj.Framework {
    /// <summary>
    ///   Μια κλάση με δυνατότητα αναζήτησης για ανάμειξη συμβολοσειρών, κλπ.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class NonResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

		internal NonResources() {
        }
        
        /// <summary>
        ///   Επιστρέφει το στιγμιότυπο ResourceManager που χρησιμοποιείται από την κλάση.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("seDataTransfer.Obj.Framework.NonResources", typeof(NonResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Αντικαθιστά την ιδιότητα CurrentUICulture του τρέχοντος νήματος για όλες
        ///   αυτές τις αναζητήσεις πόρων που χρησιμοποιούν αυτήν την προεπιλεγμένη κλάση και ορισμού.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Vendor_Licence__se__21150701 {
            get {
                return ResourceManager.GetString("Vendor_Licence__se__21150701", resourceCulture);
            }
        }
    }
}
