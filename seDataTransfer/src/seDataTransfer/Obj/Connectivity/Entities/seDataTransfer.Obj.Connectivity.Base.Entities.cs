/*
 * Declares the stock, pricing and contact entity descriptors used by the data-transfer layer. Each
 * entity class derives from sedfEntityBase<sedfMasterProperties>, and all but one carry a
 * sedfEntityLink attribute naming a HER schema type with Counter 100 and LevelNo 1. Each Init
 * override calls base.Init and then writes the shared Properties object: a fixed Name, a localized
 * Description from seResources and, for some, AutoSize or ExecOrder. Each SetColumnCaptions
 * override builds a new dictionary from column name to seCaptions text and assigns it to
 * Properties.Captions. sedfItemProperties extends the master properties to add a service code
 * setup, and the contacts entity also overrides InitEntityOptions to set its code-setup options.
 */
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using seDataTransfer.Obj.Connectivity.Base;
using HER = Hercules.Obj.INF.DataObjects;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Διατήρηση Σειριακά
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemSerialNums))]
    public class sedfItemSerialNumsBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Parameterless constructor with an empty body; the entity's Properties are filled in
        /// Init, not here.
        /// </summary>
        public sedfItemSerialNumsBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization runs first, so the assignments below come after it and replace
            // any Name or Description it may have set.
            base.Init();

            // Name is a fixed literal, while Description is read from the localized resource
            // class.
            Properties.Name = "ItemSerialNums";
            Properties.Description = seResources.sItemSerialNums;
        }

        /// <summary>
        /// Builds the map from source column name to display caption. The dictionary is created
        /// here and assigned at the end, replacing Properties.Captions rather than merging into it.
        /// Dictionary.Add throws ArgumentException on a repeated key, so each column name may
        /// appear only once in the list.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            // Keys are upper-case column names of the serial-number schema. The default Dictionary
            // comparer is ordinal and case-sensitive, so each key must match the column name
            // letter for letter.
            c.Add("HESERIALID", seCaptions.sID);
            c.Add("HEEITEMID", seCaptions.sItemID);
            c.Add("HECODE", seCaptions.sCode);
            c.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
            c.Add("HESUPPLIERNAME", seCaptions.sSupplierCode);
            // HETEXTID and HELINECOMMENT both map to sComment, so these two columns show the same
            // heading.
            c.Add("HETEXTID", seCaptions.sComment);
            c.Add("HELINECOMMENT", seCaptions.sComment);
            c.Add("HEBUYINVOICE", seCaptions.sBuyinvoice);
            c.Add("HEBYMOVECODE", seCaptions.sBymovecode);
            c.Add("HEBUYWAREHOUSE", seCaptions.sBuywarehouse);
            c.Add("HEBUYDATE", seCaptions.sBuydate);
            c.Add("HESALEINVOICE", seCaptions.sSaleinvoice);
            c.Add("HESELLERCODE", seCaptions.sSellercode);
            c.Add("HESELLERNAME", seCaptions.sSellername);
            c.Add("HESALEDATE", seCaptions.sSaledate);
            c.Add("HESALEMOVECODE", seCaptions.sSalemovecode);
            c.Add("HESALEWAREHOUSE", seCaptions.sSalewarehouse);
            c.Add("HELASTMOVEINVOICE", seCaptions.sLastmoveinvoice);
            c.Add("HELASTPERSCODE", seCaptions.sLastperscode);
            c.Add("HELASTPERSNAME", seCaptions.sLastpersname);
            c.Add("HELASTMOVEDATE", seCaptions.sLastmovedate);
            c.Add("HELASTMOVEKIND", seCaptions.sLastmovekind);
            c.Add("HELASTMOVEWAREHOUSE", seCaptions.sLastmovewarehouse);
            // STFLAGS and the ITEM columns below have no HE prefix; they are keyed exactly as
            // written.
            c.Add("STFLAGS", seCaptions.sFlags);
            c.Add("HENEGATIVE", seCaptions.sNegative);
            c.Add("HEINMOVE", seCaptions.sInmove);
            c.Add("HEOUTMOVE", seCaptions.sOutmove);
            c.Add("ITEMID", seCaptions.sItemID);
            c.Add("ITEMCODE", seCaptions.sItemCode);
            c.Add("ITEMNAME", seCaptions.sItemName);
            c.Add("USERDEFTEXT01", seCaptions.sUserdeftext01);
            c.Add("USERDEFTEXT02", seCaptions.sUserdeftext02);
            // Assigning swaps the whole Captions reference; nothing adds to the local dictionary
            // after this point.
            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Εντολή Διαστάσεων
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemSizes))]
    public class sedfItemSizesBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfItemSizesBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization runs first; the Name and Description written below take effect
            // after it.
            base.Init();

            Properties.Name = "ItemSizes";
            Properties.Description = seResources.sItemSizes;
        }

        /// <summary>
        /// Captions for the size-list schema: a pointer ID, a description, then twenty numbered
        /// size-code columns.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HESIZEPOINTER", seCaptions.sID);
            c.Add("HESIZELISTDESCR", seCaptions.sDescription);
            // Generates the keys HESIZECODE1 through HESIZECODE20. The key uses the bare loop
            // number, but the caption argument is that number with a leading "0". For example, i =
            // 1 gives key HESIZECODE1 with sSizeCode formatted using "01", and i = 9 gives
            // HESIZECODE9 with "09".
            for (int i = 1; i <= 20; i++)
            {
                // string.Format shows the number only if the sSizeCode resource contains a {0}
                // placeholder. A placeholder index above {0} would throw FormatException, since
                // only one argument is passed.
                c.Add(string.Format("HESIZECODE{0}", i), string.Format(seCaptions.sSizeCode, string.Format("0{0}", i)));
            }

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Barcodes
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.Barcodes))]
    public class sedfBarcodesBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfBarcodesBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; the Name, Description and AutoSize set below follow it.
            base.Init();

            Properties.Name = "Barcodes";
            Properties.Description = seResources.sBarcodes;
            // AutoSize is set true here, as it also is for Charges, ItemStockTaking and
            // SuppStockTaking. CustStockTaking sets it false explicitly, and the other entities
            // here leave it as base.Init left it.
            Properties.AutoSize = true;
        }

        /// <summary>
        /// Captions for barcode rows: ID, item code, barcode text, quantity, and colour and size
        /// positions.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEBARCODEID", seCaptions.sID);
            c.Add("HEITEMCODE", seCaptions.sItemCode);
            c.Add("HEBARCODE", seCaptions.sBarcode);
            c.Add("HEQTY", seCaptions.sQuantity);
            c.Add("HECOLORPOS", seCaptions.sFiller);
            c.Add("HESIZEPOS", seCaptions.sName);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Sub ID's
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemAlterCodes))]
    public class sedfItemAlterCodesBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name and Description follow.
            base.Init();

            Properties.Name = "ItemAlterCodes";
            Properties.Description = seResources.sItemAlterCodes;
        }

        /// <summary>
        /// This override does not call base.SetColumnCaptions, so the base step does not run for
        /// this entity. Only the sixteen columns listed here are mapped.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HEBRCDID", seCaptions.sID);
            c.Add("HECODE", seCaptions.sCode);
            c.Add("HELCTPID", seCaptions.sAlterCodeTypeID);
            c.Add("HEAQUANTITY", seCaptions.sQtyA);
            c.Add("HEBQUANTITY", seCaptions.sQtyB);
            c.Add("HESALESPROPQUAN", seCaptions.sSalesPropQuan);
            c.Add("HEPURPROPQUAN", seCaptions.sPurPropQuan);
            c.Add("HEMSNTID", seCaptions.sMeasurementUnitID);
            c.Add("HEITEMCODE", seCaptions.sItemCode);
            c.Add("HEITEMNAME", seCaptions.sItemName);
            c.Add("HEITEMALTERCODE", seCaptions.sItemAlterCode);
            c.Add("HEITEMALTERNAME", seCaptions.sItemAlterName);
            c.Add("HECOLORCODE", seCaptions.sColorCode);
            c.Add("HESIZEPOS", seCaptions.sSizePos);
            c.Add("HESIZESID", seCaptions.sSizeId);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Μετατροπή Μον.Αποθήκ.
    /// </summary>
    public class sedfItemAlterMeasurementUnitsBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // This class has no sedfEntityLink attribute, so no schema class, counter or level is
            // attached to it through one. Its Init otherwise follows the same base-first pattern.
            base.Init();

            Properties.Name = "ItemAlterMeasurementUnits";
            Properties.Description = seResources.sItemAlterMeasurementUnits;
        }

        /// <summary>
        /// With no base call and only two entries, just the item ID and item code columns get
        /// captions from this method.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HEITEMCODE", seCaptions.sItemCode);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Εξαρτήματα Σύνθεσης
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.CompositionSpecs))]
    public class sedfCompositionSpecsBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name and Description follow.
            base.Init();

            Properties.Name = "CompositionSpecs";
            Properties.Description = seResources.sCompositionSpecs;
        }

        /// <summary>
        /// No base call here either; the six composition columns below make up the whole map.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEGROUPID", seCaptions.sGroupID);
            c.Add("HEMATERIALITEMCODE", seCaptions.sMaterialItemCode);
            c.Add("HEITEMCODE", seCaptions.sItemCode);
            // GROUPQTY, DETAILAQTY and DETAILBQTY carry no HE prefix and are keyed exactly as
            // written.
            c.Add("GROUPQTY", seCaptions.sGroupQuantity);
            c.Add("DETAILAQTY", seCaptions.sDetailAQuantity);
            c.Add("DETAILBQTY", seCaptions.sDetailBQuantity);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Charges
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.Charges))]
    public class sedfChargesBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfChargesBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; the Name, Description and AutoSize set below follow it.
            base.Init();

            Properties.Name = "Charges";
            Properties.Description = seResources.sCharges;
            Properties.AutoSize = true;
        }

        /// <summary>
        /// Charges map four columns: code, name, active flag and classification.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HECODE", seCaptions.sCode);
            c.Add("HENAME", seCaptions.sName);
            c.Add("HEACTIVE", seCaptions.sActive);
            c.Add("HECLASSIFICATION", seCaptions.sClassification);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Master-properties subclass that adds a services code setup on top of the standard master
    /// code setup.
    /// </summary>
    public class sedfItemProperties : sedfMasterProperties
    {
        /// <summary>
        /// Base setup always runs first. If the properties are not dirty, the method stops after
        /// it, so the service code setup is redone only when IsDirty is true.
        /// </summary>
        public override void SetMasterCodeSetup()
        {
            base.SetMasterCodeSetup();

            if (!IsDirty) { return; }

            // The three strings follow the same pattern as the contacts entity's EntityLogic,
            // CdstField and CdstDomain values. The last argument is true only when KeepSourceCode
            // equals 1; 0 or any other value gives false.
            SetMasterCodeCore("ServiceParams", "ServiceCdstID", "HESERVICES", (KeepSourceCode == 1));
        }
    }

    /// <summary>
    /// Αριθμοί Παρτίδας
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.LotNumbers))]
    public class sedfLotNumbersBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name and Description follow.
            base.Init();

            Properties.Name = "LotNumbers";
            Properties.Description = seResources.sLotNumbers;
        }

        /// <summary>
        /// No base call; the seven lot-number columns below form the whole caption map.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HELOTID", seCaptions.sID);
            c.Add("HECODE", seCaptions.sBankNoteType);
            c.Add("HENAME", seCaptions.sName);
            c.Add("HEITEMID", seCaptions.sBranchID);
            c.Add("HECOMMENTS", seCaptions.sComments);
            c.Add("HEEXPIRATIONDATE", seCaptions.sExpirationdate);
            c.Add("HEPRODUCTIONDATE", seCaptions.sProductiondate);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// SalesPriceListDates
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.SalesPriceListDates))]
    public class sedfSalesPriceListDatesBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfSalesPriceListDatesBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name, Description and ExecOrder follow.
            base.Init();

            Properties.Name = "SalesPriceListDates";
            Properties.Description = seResources.sPriceListDates;
            // ExecOrder 501 places this entity between Pricelists (500) and PriceListPrices (502).
            // Keep these three values in the same relative order if any of them changes.
            Properties.ExecOrder = 501;
        }

        /// <summary>
        /// No base call; the six columns map ID, currency, date range, name and domain.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEPRICELISTSID", seCaptions.sID);
            c.Add("HECOINID", seCaptions.sCoinID);
            c.Add("HEFROMDATE", seCaptions.sFromDate);
            c.Add("HETODATE", seCaptions.sToDate);
            c.Add("HENAME", seCaptions.sName);
            c.Add("HEDOMAIN", seCaptions.sDomain);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Τιμές Τιμοκαταλόγου
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.PriceListPrices))]
    public class sedfPriceListPricesBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name, Description and ExecOrder follow.
            base.Init();

            Properties.Name = "PriceListPrices";
            Properties.Description = seResources.sPriceListPrices;
            // ExecOrder 502 is the highest of the three price-list entities, after Pricelists at
            // 500 and SalesPriceListDates at 501.
            Properties.ExecOrder = 502;
        }

        /// <summary>
        /// No base call. HEPRICELISTSID, HECOINID and HEFROMDATE are also keys in the
        /// SalesPriceListDates map, but with different captions here (sPricelistID and sCurrencyID
        /// instead of sID and sCoinID).
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEPRICELISTSID", seCaptions.sPricelistID);
            c.Add("HECOINID", seCaptions.sCurrencyID);
            c.Add("HEFROMDATE", seCaptions.sFromDate);
            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HEPRICE", seCaptions.sPrice);
            c.Add("HERETAILPRICE", seCaptions.sRetailprice);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// StockTok Entity
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemStockTaking))]
    public class sedfItemStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfItemStockTakingBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; the Name, Description and AutoSize set below follow it.
            base.Init();

            Properties.Name = "ItemStockTaking";
            Properties.Description = seResources.sItemStockTaking;
            Properties.AutoSize = true;
        }

        /// <summary>
        /// Four stock-taking columns: item, warehouse, and primary and secondary quantities.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HEWAREHOUSEID", seCaptions.sWarehouse);
            c.Add("HEPRIMARYQTY", seCaptions.sQtyA);
            c.Add("HESECONDARYQTY", seCaptions.sQtyB);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// StockTok Entity
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemSzClrStockTaking))]
    public class sedfItemSzClrStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name and Description follow.
            base.Init();

            Properties.Name = "ItemSzClrStockTaking";
            Properties.Description = seResources.sItemSzClrStockTaking;
        }

        /// <summary>
        /// Captions for the size-and-colour stock grid: record ID, item, stock space, size position
        /// and twenty-four colour columns.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HERECORDID", seCaptions.sID);
            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HESTOCKSPACEID", seCaptions.sWarehouse);
            // SIZEPOS has no HE prefix, unlike the other fixed keys in this map.
            c.Add("SIZEPOS", seCaptions.sSizePos);
            // Generates HECOLOR1 through HECOLOR24. Unlike the size loop, the integer itself is
            // the format argument, so i = 3 gives key HECOLOR3 and sColor formatted with 3.
            for (int i = 1; i <= 24; i++)
            {
                // sColor needs a {0} placeholder to show the number; a higher placeholder index
                // would throw FormatException.
                c.Add(string.Format("HECOLOR{0}", i), string.Format(seCaptions.sColor, i));
            }

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// ItemSerialNumStockTaking ENTITY
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemSerialNumStockTaking))]
    public class sedfItemSerialNumStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name and Description follow.
            base.Init();

            Properties.Name = "ItemSerialNumStockTaking";
            Properties.Description = seResources.sItemSerialNumStockTaking;
        }

        /// <summary>
        /// Three columns for serial-number stock taking: item code, item ID and serial code.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEITEMCODE", seCaptions.sItemCode);
            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HECODE", seCaptions.sCode);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// ItemLotNumStockTaking ENTITY
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.ItemLotNumStockTaking))]
    public class sedfItemLotNumStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; the Name below is a literal that ends in "Base".
            base.Init();

            Properties.Name = "ItemLotNumStockTakingBase";
            Properties.Description = seResources.sItemLotNumStockTaking;
        }

        /// <summary>
        /// Six columns for lot stock taking, including lot code, official date, and warehouse ID
        /// and name.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEITEMCODE", seCaptions.sItemCode);
            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HELOTCODE", seCaptions.sLotCode);
            c.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            // Keys are kept exactly as the column names are spelled in the schema.
            c.Add("HEWHAREHOUSEID", seCaptions.sWarehouseID);
            c.Add("HEWHAREHOUSENAME", seCaptions.sWarehouse);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// SuppStockTaking ENTITY
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.SuppStockTaking))]
    public class sedfSuppStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfSuppStockTakingBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; the Name, Description and AutoSize set below follow it.
            base.Init();

            Properties.Name = "SuppStockTaking";
            Properties.Description = seResources.sSuppStockTaking;
            Properties.AutoSize = true;
        }

        /// <summary>
        /// Supplier balance columns for stock taking: movement and document data, debit and credit
        /// values, currency, dates, fiscal year and supplier identity.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HESUPPLIERID", seCaptions.sSupplierid);
            c.Add("HECOMMENT", seCaptions.sComment);
            c.Add("HEMOVEDATE", seCaptions.sMoveDate);
            c.Add("HEDOCUNUM", seCaptions.sDocNum);
            c.Add("HEDEBITVAL", seCaptions.sDebit);
            c.Add("HECREDITVAL", seCaptions.sCredit);
            c.Add("HEBRANCHCODE", seCaptions.sBranchCode);
            c.Add("HEFOREIGNCURCODE", seCaptions.sCurrCode);
            c.Add("HEDAYSPASSED", seCaptions.sDaysPassed);
            c.Add("HEDATE", seCaptions.sDate);
            c.Add("HEINVDATE", seCaptions.sInventoryDate);
            c.Add("HEFOREIGNCURVAL", seCaptions.sForeignCurVal);
            // FISCYEARID has no HE prefix and is keyed exactly as written.
            c.Add("FISCYEARID", seCaptions.sFiscalYearId);
            c.Add("HEDATETRANS", seCaptions.sTransDate);
            c.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
            c.Add("HESUPPLIERNAME", seCaptions.sSuppliername);
            c.Add("HESUPPLIERBRANCHID", seCaptions.sSupplierBranchID);
            // HECREDIT and HEDEBIT map to the same sCredit and sDebit captions as HECREDITVAL and
            // HEDEBITVAL above, so both pairs show the same headings.
            c.Add("HECREDIT", seCaptions.sCredit);
            c.Add("HEDEBIT", seCaptions.sDebit);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// CustStockTaking ENTITY
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.CustStockTaking))]
    public class sedfCustStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        public sedfCustStockTakingBase()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; the Name, Description and AutoSize set below follow it.
            base.Init();

            Properties.Name = "CustStockTaking";
            Properties.Description = seResources.sCustStockTaking;
            // AutoSize is set false explicitly, unlike SuppStockTaking, which sets it true.
            Properties.AutoSize = false;
        }

        /// <summary>
        /// Mirrors the supplier map with customer ID, code and branch columns; it has no
        /// supplier-name counterpart.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HECUSTOMERID", seCaptions.sCustomerid);
            c.Add("HECOMMENT", seCaptions.sComment);
            c.Add("HEMOVEDATE", seCaptions.sMoveDate);
            c.Add("HEDOCUNUM", seCaptions.sDocNum);
            c.Add("HEDEBITVAL", seCaptions.sDebit);
            c.Add("HECREDITVAL", seCaptions.sCredit);
            c.Add("HEBRANCHCODE", seCaptions.sBranchCode);
            c.Add("HEFOREIGNCURCODE", seCaptions.sCurrCode);
            c.Add("HEDAYSPASSED", seCaptions.sDaysPassed);
            c.Add("HEDATE", seCaptions.sDate);
            c.Add("HEINVDATE", seCaptions.sInventoryDate);
            c.Add("HEFOREIGNCURVAL", seCaptions.sForeignCurVal);
            c.Add("FISCYEARID", seCaptions.sFiscalYearId);
            c.Add("HEDATETRANS", seCaptions.sTransDate);
            c.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
            c.Add("HEDEBIT", seCaptions.sDebit);
            c.Add("HECUSTOMERBRANCHID", seCaptions.sCustomerbranchId);
            c.Add("HECREDIT", seCaptions.sCredit);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// BankNotesStockTaking ENTITY
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.BankNotesStockTaking))]
    public class sedfBankNotesStockTakingBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name and Description follow.
            base.Init();

            Properties.Name = "BankNotesStockTaking";
            Properties.Description = seResources.sBankNotesStockTaking;
        }

        /// <summary>
        /// Three columns for bank-note stock taking: item code, item ID and code.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEITEMCODE", seCaptions.sItemCode);
            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HECODE", seCaptions.sCode);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Πρωτόκολλα Τιμοκαταλόγων
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.Pricelists))]
    public class sedfPricelistsBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name, Description and ExecOrder follow.
            base.Init();

            Properties.Name = "Pricelists";
            Properties.Description = seResources.sPricelists;
            // ExecOrder 500 is the lowest of the three price-list entities, ahead of
            // SalesPriceListDates (501) and PriceListPrices (502).
            Properties.ExecOrder = 500;
        }

        /// <summary>
        /// Twenty-two pricelist columns covering ownership (item, supplier, customer), currency,
        /// pricing, discounts and exclusivity.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEKEFID", seCaptions.sID);
            c.Add("HECOINID", seCaptions.sCoinID);
            c.Add("HECODE", seCaptions.sCode);
            c.Add("HENAME", seCaptions.sName);
            c.Add("HEDOMAIN", seCaptions.sDomain);
            c.Add("HEITEMID", seCaptions.sItemID);
            c.Add("HESUPPLIERID", seCaptions.sSupplierid);
            c.Add("HECUSTOMERID", seCaptions.sCustomerid);
            c.Add("HEFOREIGNCURID", seCaptions.sForeigncurency);
            c.Add("HECOMMENT", seCaptions.sComment);
            c.Add("HESUPPLIERCUSTID", seCaptions.sSuppliercustid);
            c.Add("HEMODE", seCaptions.sMode);
            c.Add("HEPRICE", seCaptions.sPrice);
            c.Add("HEMINQUANT", seCaptions.sMinquant);
            c.Add("HESCPLEADTIME", seCaptions.sScpleadtime);
            c.Add("HERELITEMCODE", seCaptions.sRelitemcode);
            c.Add("HESTARTDATE", seCaptions.sStartdate);
            c.Add("HERTLPRICE", seCaptions.sRtlprice);
            c.Add("HEDISCPERC", seCaptions.sDiscperc);
            c.Add("HEDISCVAL", seCaptions.sDiscount);
            c.Add("HEISEXCLUSIVE", seCaptions.sIsexclusive);
            c.Add("HEDISCPERC2", seCaptions.sDiscperc2);

            Properties.Captions = c;
        }
    }

    /// <summary>
    /// Επαφές ενός προσώπου (πελάτη, προμηθευτή)
    /// </summary>
    [sedfEntityLink(Counter = 100, LevelNo = 1, SchemaClass = typeof(HER.Contacts))]
    public class sedfContactsBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Init()
        {
            // Base initialization first; Name, Description and ExecOrder follow.
            base.Init();

            Properties.Name = "Contacts";
            Properties.Description = seResources.sContacts;
            // ExecOrder 20 is well below the 500 to 502 range used by the price-list entities.
            Properties.ExecOrder = 20;
        }

        /// <summary>
        /// Init Entity Options
        /// </summary>
        public override void InitEntityOptions()
        {
            // Base options are set first; the code-setup options for contacts are then written
            // over them.
            base.InitEntityOptions();

            // Fetches heSystemParams through the IpoObjectServices service lookup. The cast throws
            // InvalidCastException if AppContext does not implement that interface. The result is
            // 1 when poSys.IsNull reports the contact code-setup ID as null, and 0 otherwise.
            Properties.KeepSourceCode = poSys.IsNull(((IpoObjectServices)AppContext).GetService<heSystemParams>().Contact.ContactsCodeSetupID) ? (short)1 : (short)0;
            // Domain, field and entity logic follow the same pattern as the values
            // sedfItemProperties passes to SetMasterCodeCore for services.
            Properties.CdstDomain = "HECONTACTS";
            Properties.CdstField = "CntcCdstID";
            Properties.EntityLogic = "ContactParams";
            Properties.KeepSourceCode = 0;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            base.SetColumnCaptions();

            // Ten contact columns: ID, supplier and customer owner, primary-contact flag, filler,
            // name, two phones, email and a line comment.
            var c = new System.Collections.Generic.Dictionary<string, string>();

            c.Add("HEKEFID", seCaptions.sID);
            c.Add("HESUPPLIERID", seCaptions.sSupplierid);
            c.Add("HECUSTOMERID", seCaptions.sCustomerid);
            c.Add("HEPRIMARYCONTACT", seCaptions.sPrimaryContact);
            c.Add("HEFILLER", seCaptions.sFiller);
            c.Add("HENAME", seCaptions.sName);
            c.Add("HEPHONE1", seCaptions.sPhone1);
            c.Add("HEPHONE2", seCaptions.sPhone2);
            c.Add("HEEMAIL", seCaptions.sEmail);
            c.Add("HELINECOMMENT", seCaptions.sComment);

            // Replaces Properties.Captions with this map after the base calls have run.
            Properties.Captions = c;
        }
    }
}
