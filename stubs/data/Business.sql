-- Builds the sample source database of Business for the SQL Server stand-in (stubs/SqlServer):
-- `sqlite3 Business.db < Business.sql`. It holds every table and column read by the Business
-- statements of the project (entities and pre-checks in seDataTransfer/.../Connectivity/Business and
-- sedfSalesDocSeries.cs, the database and version check of sedfBusinessTransferF), empty where the
-- sample needs no rows. Columns carry SQL Server type names; DATETIME columns hold
-- 'YYYY-MM-DD HH:MM:SS'. sedfItemEntries also calls the database function
-- dbo.I_MmCost$GetItemPrice, which a SQLite file cannot hold.

CREATE TABLE AH_Persn (
	IDPersn INT, ADT NVARCHAR(50), AFM NVARCHAR(50), AHF_dscr NVARCHAR(100), Birth DATETIME, Cmnt NVARCHAR(255),
	Dscr NVARCHAR(100), EMail NVARCHAR(100), HusbandName NVARCHAR(100), IDDOY INT, Mbl NVARCHAR(50),
	Phone NVARCHAR(50)
);
CREATE TABLE AI_Barcode (
	IDBarcode INT, barcode NVARCHAR(50), IDMsr INT, IDPrdct INT, kind SMALLINT, Qty DECIMAL(18,6),
	QtyBuy DECIMAL(18,6)
);
CREATE TABLE AI_Lot (
	idlot INT, cd NVARCHAR(50), Dscr NVARCHAR(100), dt DATETIME, DtProd DATETIME, IDPrdct INT
);
CREATE TABLE AI_Prdct (
	IDPrdct INT, Buy SMALLINT, cd NVARCHAR(50), Cmnt NVARCHAR(255), Conv DECIMAL(18,6), CostModel SMALLINT,
	CustomDate1 DATETIME, CustomDate2 DATETIME, CustomDecimal1 DECIMAL(18,2), CustomDecimal2 DECIMAL(18,2),
	CustomDscr1 NVARCHAR(100), CustomDscr2 NVARCHAR(100), CustomDscr3 NVARCHAR(100), CustomDscr4 NVARCHAR(100),
	CustomInt1 INT, CustomInt2 INT, Discount DECIMAL(18,2), Dscr NVARCHAR(100), Dscr_Uk NVARCHAR(100), IDFML INT,
	IDFree1 INT, IDFree2 INT, IDFree3 INT, IDFree4 INT, IDGrp INT, IDGrpSub INT, IDILedg INT, IDMainSplr INT,
	IDMsr INT, IDScMsr INT, IDTree1 INT, IDTree2 INT, IDTree3 INT, IDTree4 INT, IDTree5 INT, IDVCls INT,
	LotCls SMALLINT, PrdctKind SMALLINT, PrdTp SMALLINT, Sale SMALLINT, SNCls SMALLINT, spCode NVARCHAR(50),
	sts SMALLINT, VarWeight SMALLINT
);
CREATE TABLE AI_PrdctMsr (
	IDMsr INT, IDPrdct INT
);
CREATE TABLE AI_Set (
	IDPrdct INT
);
CREATE TABLE AI_SetItems (
	IDItem INT, IDPrdct INT
);
CREATE TABLE AIC_ChGp (
	IDChGp INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AIC_ChVl (
	IDChVl INT, cd NVARCHAR(50), Dscr NVARCHAR(100), Dscr_Uk NVARCHAR(100), IDChGp INT, Ord INT
);
CREATE TABLE AIC_FML (
	IDFML INT, cd NVARCHAR(50), IDVCls INT
);
CREATE TABLE AIO_Cat (
	IDCat INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AIO_CatSub (
	IDCatSub INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AIO_Grp (
	IDGrp INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AIO_GrpSub (
	IDGrpSub INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AIO_Tree (
	IDTree INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDParent INT, internalCode NVARCHAR(50),
	treeCode NVARCHAR(50), treetype SMALLINT
);
CREATE TABLE AM_Base (
	CDt DATETIME, Cnt INT, dt DATETIME, GlbCff DECIMAL(18,6), IDDcTp INT, IDDoc INT, IDDocGrp INT, IDSrl INT,
	IDUsr INT
);
CREATE TABLE AM_Cncl (
	IDCncl INT, IDDoc INT
);
CREATE TABLE AM_DcTp (
	IDDcTp INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDSys INT, IsCnc SMALLINT, IsRetail SMALLINT, PrdTp SMALLINT,
	RDONLY SMALLINT, Trans SMALLINT
);
CREATE TABLE AM_Free (
	IDFree INT, cd NVARCHAR(50), Dscr NVARCHAR(100), lovKind SMALLINT, sysKind SMALLINT
);
CREATE TABLE AM_Grp (
	cd NVARCHAR(50), Dscr NVARCHAR(100), grpType SMALLINT, IDDocGrp INT
);
CREATE TABLE AM_Sys (
	IDSys INT, cd NVARCHAR(50)
);
CREATE TABLE AM_Use (
	DtFrom DATETIME, DtTo DATETIME, IDCoin INT, IDCost INT
);
CREATE TABLE AM_XLAT (
	IDDoc INT, IDInit INT, IDOrg INT
);
CREATE TABLE AMO_Mv (
	IDDcTp INT, IDSrl INT
);
CREATE TABLE AMO_RsTrans (
	IDRsTrans INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AMO_ShpmntW (
	IDSHPMNTW INT, cd NVARCHAR(50), Dscr NVARCHAR(100), intrst SMALLINT
);
CREATE TABLE AMO_Srl (
	IDSrl INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDSite INT, ISAuth SMALLINT, ISHand SMALLINT
);
CREATE TABLE AMO_TrMed (
	IDTrMed INT, cd NVARCHAR(50), Dscr NVARCHAR(100), ICarNo NVARCHAR(50)
);
CREATE TABLE AP_BCls (
	IDBCls INT, LglCls SMALLINT
);
CREATE TABLE AP_Cat (
	IDCat INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AP_CatAcc (
	CdLedg NVARCHAR(50), IDCat INT, kind SMALLINT
);
CREATE TABLE AP_DOY (
	IDDOY INT, cd NVARCHAR(50), Cmnt NVARCHAR(255), Dscr NVARCHAR(100), isActive SMALLINT, Phn NVARCHAR(50),
	StrNm NVARCHAR(100), Strt NVARCHAR(100)
);
CREATE TABLE AP_GRP (
	IDGrp INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AP_GrpSub (
	IDGrpSub INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDGrp INT
);
CREATE TABLE AP_Occupation (
	IDOccupation INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE AP_Party (
	IDParty INT, AccountNumIBAN NVARCHAR(100), AFM NVARCHAR(50), cd NVARCHAR(50), Cmnt NVARCHAR(255),
	CustomDate1 DATETIME, CustomDate2 DATETIME, CustomDecimal1 DECIMAL(18,2), CustomDecimal2 DECIMAL(18,2),
	CustomDscr1 NVARCHAR(100), CustomDscr2 NVARCHAR(100), CustomDscr3 NVARCHAR(100), CustomDscr4 NVARCHAR(100),
	CustomDscr5 NVARCHAR(100), CustomInt1 INT, CustomInt2 INT, Dscr NVARCHAR(100), IDBank INT, IDBCls INT,
	IDDOY INT, IDGrp INT, IDOccupation INT, IDPWay INT, IDSMan INT, Titl_1 NVARCHAR(100)
);
CREATE TABLE AP_PartyCnct (
	IDDOY INT
);
CREATE TABLE APA_ADDS (
	IDAdds INT, ADDTP SMALLINT, cd NVARCHAR(50), CdLedg NVARCHAR(50), CustomDate1 DATETIME, CustomDate2 DATETIME,
	CustomDecimal1 DECIMAL(18,2), CustomDecimal2 DECIMAL(18,2), CustomDscr1 NVARCHAR(100),
	CustomDscr2 NVARCHAR(100), CustomDscr3 NVARCHAR(100), CustomDscr4 NVARCHAR(100), CustomDscr5 NVARCHAR(100),
	CustomInt1 INT, CustomInt2 INT, Discount DECIMAL(18,2), Dscr NVARCHAR(100), EMail NVARCHAR(100),
	FAX NVARCHAR(50), IDArea INT, IDCITY INT, IDCNTR INT, IDCoin INT, IDDOY INT, IDExm INT, IDFree1 INT,
	IDFree2 INT, IDFree3 INT, IDFree4 INT, idmessage INT, IDParty INT, IDSHPMNTW INT, IDSMan INT, IDTZon INT,
	PHONE1 NVARCHAR(50), PHONE2 NVARCHAR(50), Strt NVARCHAR(100), StrtN NVARCHAR(50), WebSite NVARCHAR(100),
	ZIP NVARCHAR(50)
);
CREATE TABLE APA_Area (
	IDArea INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDCITY INT
);
CREATE TABLE APA_City (
	IDCITY INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDPrfct INT
);
CREATE TABLE APA_Cntr (
	IDCNTR INT, cd NVARCHAR(50), Dscr NVARCHAR(100), ShCut NVARCHAR(50)
);
CREATE TABLE APA_Message (
	idmessage INT, Dscr NVARCHAR(100)
);
CREATE TABLE APA_Prfct (
	IDPrfct INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDSector INT
);
CREATE TABLE APA_Sector (
	IDSector INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDCNTR INT
);
CREATE TABLE APA_TZon (
	IDTZon INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE BP_Hd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), dt DATETIME, IDAdds INT, IDCoin INT, IDDAdds INT, IDDoc INT,
	IDDSplr INT, IDExm INT, IDMAdds INT, IDPWay INT, IDRsTrans INT, IDSHPMNTW INT, IDSplr INT, IDTrMed INT,
	IDTZon INT, IDWarh INT, Notes NVARCHAR(255), Printed SMALLINT, SaleVal DECIMAL(18,2),
	TotalQuantity DECIMAL(18,2), TotalVatValue DECIMAL(18,2), Transformed SMALLINT
);
CREATE TABLE BP_Mv (
	al INT, disc DECIMAL(18,2), disc_Cn DECIMAL(18,2), IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, idlot INT,
	IDMsr INT, IDMvTp INT, IDPrdct INT, IDPWay INT, IDVCat INT, IDWarh INT, NetVal DECIMAL(18,2),
	NetVal_Cn DECIMAL(18,2), payVal_Cn DECIMAL(18,2), PrdType SMALLINT, price_cn DECIMAL(18,2), Qty2 DECIMAL(18,6),
	QtyCv DECIMAL(18,6), QtyCv2 DECIMAL(18,6), Quantity DECIMAL(18,6), SpcBid DECIMAL(18,2),
	SpcBid_Cn DECIMAL(18,2), SpcDisc DECIMAL(18,2), SpcDisc_Cn DECIMAL(18,2), taxCnt DECIMAL(18,2),
	taxCnt_2 DECIMAL(18,2), taxCnt_3 DECIMAL(18,2), taxCnt_Cn DECIMAL(18,2), taxCnt_Cn_2 DECIMAL(18,2),
	taxCnt_Cn_3 DECIMAL(18,2), taxItem DECIMAL(18,2), taxItem_Cn DECIMAL(18,2), taxVal DECIMAL(18,2),
	taxVal_Cn DECIMAL(18,2), Unitprice DECIMAL(18,2), Val DECIMAL(18,2), Val_Cn DECIMAL(18,2),
	VatPerc DECIMAL(18,2), vatVal_Cn DECIMAL(18,2), VatValue DECIMAL(18,2)
);
CREATE TABLE BP_MvTp (
	IDMvTp INT
);
CREATE TABLE BP_Prd (
	DtFrom DATETIME, DtTo DATETIME, PrdTp SMALLINT
);
CREATE TABLE BR_Hd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), dt DATETIME, IDAdds INT, IDCoin INT, IDDAdds INT, IDDCstm INT,
	IDDoc INT, IDExm INT, IDMAdds INT, IDPWay INT, IDRsTrans INT, IDSHPMNTW INT, IDSMan INT, IDSplr INT,
	IDTrMed INT, IDTZon INT, IDWarh INT, Notes NVARCHAR(255), Printed SMALLINT, SaleVal DECIMAL(18,2),
	TotalQuantity DECIMAL(18,2), TotalVatValue DECIMAL(18,2), Transformed SMALLINT
);
CREATE TABLE BR_Mv (
	al INT, disc DECIMAL(18,2), disc_Cn DECIMAL(18,2), IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDMsr INT,
	IDMvTp INT, IDPrdct INT, IDPWay INT, IDVCat INT, IDWarh INT, payVal_Cn DECIMAL(18,2), PrdType SMALLINT,
	price_cn DECIMAL(18,2), Qty2 DECIMAL(18,6), QtyCv DECIMAL(18,6), QtyCv2 DECIMAL(18,6), Quantity DECIMAL(18,6),
	SpcBid DECIMAL(18,2), SpcBid_Cn DECIMAL(18,2), SpcDisc DECIMAL(18,2), SpcDisc_Cn DECIMAL(18,2),
	Unitprice DECIMAL(18,2), Val DECIMAL(18,2), Val_Cn DECIMAL(18,2), VatPerc DECIMAL(18,2),
	vatVal_Cn DECIMAL(18,2), VatValue DECIMAL(18,2)
);
CREATE TABLE BR_MvTp (
	IDMvTp INT
);
CREATE TABLE F_Action (
	IDAction INT
);
CREATE TABLE F_Bank (
	IDBank INT, cd NVARCHAR(50), Dscr NVARCHAR(100), Officialcd NVARCHAR(50)
);
CREATE TABLE F_BnkAcc (
	IDBnkAcc INT, AccountNum NVARCHAR(50), AccountNumIBAN NVARCHAR(100), cd NVARCHAR(50), Dscr NVARCHAR(100),
	IDAdds INT, IDBank INT, IDBnkSub INT, IDCoin INT
);
CREATE TABLE F_BnkSub (
	IDBnkSub INT, Address NVARCHAR(100), Area NVARCHAR(100), cd NVARCHAR(50), Comments NVARCHAR(255),
	Eponymia NVARCHAR(100), FAX NVARCHAR(50), IDBank INT, PHONE1 NVARCHAR(50), tk NVARCHAR(50)
);
CREATE TABLE F_ChkKind (
	IDChkKind INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDBilltp INT, IDPblshr INT, IDPoss INT
);
CREATE TABLE F_ChkKindAcc (
	CdLedg NVARCHAR(50), IDChkKind INT, kind SMALLINT
);
CREATE TABLE F_Coin (
	IDCoin INT, Dscr NVARCHAR(100), Fmt NVARCHAR(50), Rnd SMALLINT, ShCut NVARCHAR(50)
);
CREATE TABLE F_CoinFmt (
	dmn NVARCHAR(20), Fmt NVARCHAR(50), IDCoin INT
);
CREATE TABLE F_Company (
	AFM NVARCHAR(50), ArFakelou NVARCHAR(50), ARMAE NVARCHAR(50), Dscr NVARCHAR(100), EstabDate DATETIME,
	Gemi NVARCHAR(50), IDCoin1 INT, IDComp INT, IDDOY INT, ShCut NVARCHAR(50)
);
CREATE TABLE F_DtCPr (
	dt DATETIME, FixVal DECIMAL(18,6), IDCoin INT
);
CREATE TABLE F_Expenses (
	IDAction INT
);
CREATE TABLE F_MvTp (
	IDMvTp INT, IDSts INT, stl SMALLINT
);
CREATE TABLE F_Note (
	IDNote INT, cd NVARCHAR(50), Cmnt NVARCHAR(255), Dscr NVARCHAR(100), DueDt DATETIME, IDBank INT, IDBnkAcc INT,
	IDChkKind INT, IDCoin INT, IDParty INT, IssueDt DATETIME, RecvDt DATETIME, Val DECIMAL(18,2),
	ValDb DECIMAL(18,2)
);
CREATE TABLE F_NtMv (
	ab INT, al INT, ap INT, IDDoc INT, IDMvTp INT, IDNote INT
);
CREATE TABLE F_PrntDet (
	IDDOY INT
);
CREATE TABLE F_Sites (
	ADDTP SMALLINT, cd NVARCHAR(50), Dscr NVARCHAR(100), EMail NVARCHAR(100), FAX NVARCHAR(50), IDAdds INT,
	IDCITY INT, IDComp INT, PHONE1 NVARCHAR(50), PHONE2 NVARCHAR(50), Strt NVARCHAR(100), StrtN NVARCHAR(50),
	WebSite NVARCHAR(100), ZIP NVARCHAR(50)
);
CREATE TABLE F_Sts (
	IDSts INT, cd NVARCHAR(50), Dscr NVARCHAR(100), sts SMALLINT
);
CREATE TABLE FA_Asset (
	IDAsset INT
);
CREATE TABLE FB_Hd (
	IDDoc INT
);
CREATE TABLE FB_MocHd (
	IDBnkAcc INT, IDDoc INT
);
CREATE TABLE FB_MosHd (
	IDBnkAcc INT, IDDoc INT
);
CREATE TABLE FC_CSTMR (
	IDCstmr INT, IDCat INT, IDCstmrGrp INT, IDList INT, IDSplr INT, kind SMALLINT
);
CREATE TABLE FC_Grp (
	cd NVARCHAR(50), Dscr NVARCHAR(100), IDCstmrGrp INT
);
CREATE TABLE FC_GrpSub (
	cd NVARCHAR(50), Dscr NVARCHAR(100), IDCstmrGrp INT, IDCstmrGrpSub INT
);
CREATE TABLE FC_Port (
	IDDOY INT
);
CREATE TABLE FI_Hd (
	IDDgrs INT, IDDoc INT, KepyoCat1Val DECIMAL(18,2), KepyoCat1VatVal DECIMAL(18,2), KepyoCat2Val DECIMAL(18,2)
);
CREATE TABLE FL_EkkFPA (
	IDDOY INT
);
CREATE TABLE FL_Hd (
	IDDgrs INT, IDDoc INT, KepyoCat1Val DECIMAL(18,2), KepyoCat1VatVal DECIMAL(18,2), KepyoCat2Val DECIMAL(18,2)
);
CREATE TABLE FP_Hd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), FinalTotal DECIMAL(18,2), IDAdds INT, IDCoin INT, IDDoc INT,
	IDMAdds INT, IDSplr INT, Notes NVARCHAR(255), Printed SMALLINT
);
CREATE TABLE FP_Mm (
	cre DECIMAL(18,2), deb DECIMAL(18,2), dt DATETIME, IDAdds INT, IDSplr INT, PrdTp SMALLINT
);
CREATE TABLE FP_Mv (
	al INT, IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDMvTp INT, IDNote INT, Reason NVARCHAR(255),
	Val DECIMAL(18,2), Val_Cn DECIMAL(18,2)
);
CREATE TABLE FP_MvTp (
	IDMvTp INT, cre DECIMAL(18,2), deb DECIMAL(18,2), TypeDiathesimou SMALLINT
);
CREATE TABLE FP_Note (
	IDNote INT
);
CREATE TABLE FP_Prd (
	DtFrom DATETIME, DtTo DATETIME, PrdTp SMALLINT
);
CREATE TABLE FP_SSHd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), FinalTotal DECIMAL(18,2), IDAdds INT, IDCoin INT, IDDoc INT,
	IDMAdds INT, IDSplr INT, Notes NVARCHAR(255), Printed SMALLINT
);
CREATE TABLE FP_SSMv (
	al INT, IDAdds INT, IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDSplr INT, Reason NVARCHAR(255),
	Val DECIMAL(18,2), Val_Cn DECIMAL(18,2)
);
CREATE TABLE FR_CCHd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), FinalTotal DECIMAL(18,2), IDAdds INT, IDCoin INT, IDCstmr INT,
	IDDoc INT, IDMAdds INT, IDSMan INT, Notes NVARCHAR(255), Printed SMALLINT
);
CREATE TABLE FR_CCMv (
	al INT, IDAdds INT, IDCstmr INT, IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDSMan INT, Reason NVARCHAR(255),
	Val DECIMAL(18,2), Val_Cn DECIMAL(18,2)
);
CREATE TABLE FR_CSHd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), FinalTotal DECIMAL(18,2), IDAdds INT, IDCoin INT, IDCstmr INT,
	IDDoc INT, IDMAdds INT, IDSMan INT, Notes NVARCHAR(255), Printed SMALLINT
);
CREATE TABLE FR_CSMv (
	al INT, IDAdds INT, IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDSMan INT, IDSplr INT, Reason NVARCHAR(255),
	Val DECIMAL(18,2), Val_Cn DECIMAL(18,2)
);
CREATE TABLE FR_Hd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), FinalTotal DECIMAL(18,2), IDAdds INT, IDCoin INT, IDCstmr INT,
	IDDoc INT, IDMAdds INT, IDSMan INT, Notes NVARCHAR(255), Printed SMALLINT
);
CREATE TABLE FR_Mm (
	cre DECIMAL(18,2), deb DECIMAL(18,2), dt DATETIME, IDAdds INT, IDCstmr INT, PrdTp SMALLINT
);
CREATE TABLE FR_Mv (
	al INT, CardNo NVARCHAR(50), IDCard INT, IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDMvTp INT, IDNote INT,
	IDSMan INT, Reason NVARCHAR(255), Val DECIMAL(18,2), Val_Cn DECIMAL(18,2)
);
CREATE TABLE FR_MvTp (
	IDMvTp INT, cre DECIMAL(18,2), deb DECIMAL(18,2), TypeDiathesimou SMALLINT
);
CREATE TABLE FR_Note (
	IDNote INT
);
CREATE TABLE FR_PKind (
	IDPKind INT, PayKind SMALLINT
);
CREATE TABLE FR_Prd (
	DtFrom DATETIME, DtTo DATETIME, PrdTp SMALLINT
);
CREATE TABLE FR_PWay (
	IDPWay INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE FR_PWayDet (
	Days INT, IDPKind INT, IDPWay INT, Pcnt DECIMAL(18,2)
);
CREATE TABLE FS_Cat (
	IDCat INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE FS_CatAcc (
	CdLedg NVARCHAR(50), IDCat INT, kind SMALLINT
);
CREATE TABLE FS_Grp (
	cd NVARCHAR(50), Dscr NVARCHAR(100), IDSplrGrp INT
);
CREATE TABLE FS_GrpSub (
	cd NVARCHAR(50), Dscr NVARCHAR(100), IDSplrGrp INT, IDSplrGrpSub INT
);
CREATE TABLE FS_Port (
	IDDOY INT
);
CREATE TABLE FS_Splr (
	IDSplr INT, IDCat INT, IDSplrGrp INT, kind SMALLINT
);
CREATE TABLE FTV_Exm (
	IDExm INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE FTV_VCat (
	IDVCat INT, cd NVARCHAR(50), CffVal DECIMAL(18,6), Dscr NVARCHAR(100), IDTZon INT, IDVCls INT
);
CREATE TABLE FTV_VCls (
	IDVCls INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE FX_Card (
	IDCard INT, IDCType INT
);
CREATE TABLE FX_CType (
	IDCType INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE I_Comp (
	IDComp INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE I_ILedg (
	IDILedg INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE I_Item (
	IDItem INT, AdjustRtl DECIMAL(18,2), AdjustWhsl DECIMAL(18,2), Clng DECIMAL(18,2), ClngOrdr DECIMAL(18,2),
	FrmlVolume DECIMAL(18,2), FrmlWeight DECIMAL(18,2), Gauge DECIMAL(18,2), IDCat INT, IDCatSub INT, IDComp INT,
	IDMnfctr INT, IDSeason INT, ItemHeight DECIMAL(18,2), ItemWidth DECIMAL(18,2), spCode NVARCHAR(50)
);
CREATE TABLE I_LAcc (
	CdLedg NVARCHAR(50), IDILedg INT, kind SMALLINT
);
CREATE TABLE I_Mnfctr (
	IDMnfctr INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE I_Msr (
	IDMsr INT, cd NVARCHAR(50), Dscr NVARCHAR(100), Rnd SMALLINT
);
CREATE TABLE I_Mv (
	IDDoc INT, IDItem INT, idlot INT, IDMvTp INT, IDWarh INT, IDWtrn INT, Qtx DECIMAL(18,6), Qty DECIMAL(18,6)
);
CREATE TABLE I_MvTp (
	IDMvTp INT, DstnStck SMALLINT, OrgnStck SMALLINT, Qty2Fct SMALLINT, QtyFct SMALLINT
);
CREATE TABLE I_Prd (
	DtFrom DATETIME, DtTo DATETIME, PrdTp SMALLINT
);
CREATE TABLE I_Season (
	IDSeason INT, cd NVARCHAR(50), Dscr NVARCHAR(100)
);
CREATE TABLE I_Warh (
	IDWarh INT, Buy SMALLINT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDSite INT, ours SMALLINT, Sale SMALLINT
);
CREATE TABLE SB_Hd (
	IDCoin INT, IDDoc INT
);
CREATE TABLE SB_Mv (
	IDDoc INT, IDPrdct INT, IDVCat INT, taxCnt DECIMAL(18,2), taxCnt_2 DECIMAL(18,2), taxCnt_3 DECIMAL(18,2),
	taxCnt_Cn DECIMAL(18,2), taxCnt_Cn_2 DECIMAL(18,2), taxCnt_Cn_3 DECIMAL(18,2), taxItem DECIMAL(18,2),
	taxItem_Cn DECIMAL(18,2), taxVal DECIMAL(18,2), taxVal_Cn DECIMAL(18,2)
);
CREATE TABLE SB_Prd (
	DtFrom DATETIME, DtTo DATETIME, PrdTp SMALLINT
);
CREATE TABLE SB_Trg (
	IDDOY INT
);
CREATE TABLE SBP_DcsItm (
	IDPrdct INT, IDVCls INT, PrdType SMALLINT
);
CREATE TABLE SBP_GPrm (
	IDGPrm INT, IDRetailList INT, IDWholeSaleList INT
);
CREATE TABLE SBP_Item (
	Amnt DECIMAL(18,2), DtFrom DATETIME, IDList INT, IDPrdct INT
);
CREATE TABLE SBP_List (
	IDList INT, cd NVARCHAR(50), Dscr NVARCHAR(100), IDTZon INT
);
CREATE TABLE SBP_LstDt (
	DtFrom DATETIME, DtTo DATETIME, IDCoin INT, IDList INT
);
CREATE TABLE SBP_Scenario (
	IDVCls INT
);
CREATE TABLE SC_SMan (
	IDSMan INT, cd NVARCHAR(50), kind SMALLINT
);
CREATE TABLE SC_SManDet (
	IDSManDet INT, IDSMan INT
);
CREATE TABLE SR_Hd (
	Canceled SMALLINT, CoinVal DECIMAL(18,6), dt DATETIME, IDAdds INT, IDCITY INT, IDCoin INT, IDCstmr INT,
	IDDAdds INT, IDDCstm INT, IDDoc INT, IDExm INT, IDList INT, IDMAdds INT, IDPWay INT, IDRsTrans INT,
	IDSHPMNTW INT, IDSMan INT, IDTrMed INT, IDTZon INT, IDWarh INT, Notes NVARCHAR(255), Printed SMALLINT,
	SaleVal DECIMAL(18,2), Strt NVARCHAR(100), StrtN NVARCHAR(50), TotalQuantity DECIMAL(18,2),
	TotalVatValue DECIMAL(18,2), Transformed SMALLINT, ZIP NVARCHAR(50)
);
CREATE TABLE SR_Mv (
	al INT, disc DECIMAL(18,2), disc_Cn DECIMAL(18,2), IDDoc INT, IDDocGrp1 INT, IDDocGrp2 INT, IDMsr INT,
	IDMvTp INT, IDPrdct INT, IDPWay INT, IDVCat INT, IDWarh INT, LstPric DECIMAL(18,2), LstPric_cn DECIMAL(18,2),
	payVal_Cn DECIMAL(18,2), PrdType SMALLINT, price_cn DECIMAL(18,2), Qty2 DECIMAL(18,6), QtyCv DECIMAL(18,6),
	QtyCv2 DECIMAL(18,6), Quantity DECIMAL(18,6), SpcBid DECIMAL(18,2), SpcBid_Cn DECIMAL(18,2),
	SpcDisc DECIMAL(18,2), SpcDisc_Cn DECIMAL(18,2), Unitprice DECIMAL(18,2), Val DECIMAL(18,2),
	Val_Cn DECIMAL(18,2), VatPerc DECIMAL(18,2), vatVal_Cn DECIMAL(18,2), VatValue DECIMAL(18,2)
);
CREATE TABLE SR_MvTp (
	IDMvTp INT
);
CREATE TABLE VG_Adds (
	IDAdds INT, DeiCode NVARCHAR(50), Dipethe NVARCHAR(50), IDCstmr INT
);
CREATE TABLE X_App (
	vrsn NVARCHAR(20)
);
CREATE TABLE XU_ScBs (
	cd NVARCHAR(50), dltd SMALLINT, IDUsr INT, passw NVARCHAR(50)
);
CREATE TABLE XU_Usr (
	IDUsr INT
);

-- The database check of sedfBusinessTransferF reads sysobjects (a user table named am_base) and
-- X_App.Vrsn (at least '16.3.0.0'). sysobjects is a view over sqlite_master: 'U' for tables,
-- 'V' for views, names compared case-insensitively as on SQL Server.
CREATE VIEW sysobjects AS
	SELECT name COLLATE NOCASE AS name,
		CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' END AS type
	FROM sqlite_master;

INSERT INTO X_App (vrsn) VALUES ('16.5.0.0');

-- Sample rows: the company (IDComp 1) and its head office, the use (fiscal) periods of 2023 to
-- 2026 (the ERP's migration date lies in 2026) with the ledgers' periods of 2023 and 2024
-- (PrdTp 2), the look-ups the masters refer to, 3 customers and
-- 2 suppliers (parties with their addresses), 3 items with their retail and wholesale prices.
-- Dates are stored as 'YYYY-MM-DD HH:MM:SS'.

INSERT INTO F_Coin (IDCoin, ShCut, Dscr, Fmt, Rnd) VALUES
	(1, 'EUR', 'Ευρώ', 'n2', 2),
	(2, 'USD', 'Δολάριο ΗΠΑ', 'n2', 2);

INSERT INTO F_CoinFmt (IDCoin, dmn, Fmt) VALUES
	(1, 'unitprice', 'n2'),
	(2, 'unitprice', 'n2');

INSERT INTO AP_DOY (IDDOY, cd, Dscr, Strt, StrNm, Phn, Cmnt, isActive) VALUES
	(1101, '1101', 'Δ.Ο.Υ. Α'' ΑΘΗΝΩΝ', 'Δοϊράνης', '12', '2105200000', NULL, 1),
	(1104, '1104', 'Δ.Ο.Υ. Δ'' ΑΘΗΝΩΝ', 'Αχαρνών', '61', '2108200000', NULL, 1),
	(4411, '4411', 'Δ.Ο.Υ. Α'' ΘΕΣΣΑΛΟΝΙΚΗΣ', 'Φράγκων', '8', '2310500000', NULL, 1);

INSERT INTO APA_Cntr (IDCNTR, cd, Dscr, ShCut) VALUES
	(1, '001', 'ΕΛΛΑΔΑ', 'GR'),
	(2, '002', 'ΚΥΠΡΟΣ', 'CY'),
	(3, '003', 'ΓΕΡΜΑΝΙΑ', 'DE'),
	(4, '004', 'Η.Π.Α.', 'US');

INSERT INTO APA_Sector (IDSector, cd, Dscr, IDCNTR) VALUES
	(1, '01', 'ΑΤΤΙΚΗ', 1),
	(2, '02', 'ΚΕΝΤΡΙΚΗ ΜΑΚΕΔΟΝΙΑ', 1);

INSERT INTO APA_Prfct (IDPrfct, cd, Dscr, IDSector) VALUES
	(1, '01', 'ΑΤΤΙΚΗΣ', 1),
	(2, '02', 'ΘΕΣΣΑΛΟΝΙΚΗΣ', 2);

INSERT INTO APA_City (IDCITY, cd, Dscr, IDPrfct) VALUES
	(1, '001', 'ΑΘΗΝΑ', 1),
	(2, '002', 'ΘΕΣΣΑΛΟΝΙΚΗ', 2);

INSERT INTO APA_TZon (IDTZon, cd, Dscr) VALUES
	(1, '1', 'ΚΑΝΟΝΙΚΟΣ'),
	(2, '2', 'ΜΕΙΩΜΕΝΟΣ'),
	(3, '3', 'ΑΠΑΛΛΑΣΣΟΜΕΝΑ');

INSERT INTO FTV_VCls (IDVCls, cd, Dscr) VALUES
	(1, '1', 'ΦΠΑ 24%'),
	(2, '2', 'ΦΠΑ 13%'),
	(3, '3', 'ΦΠΑ 6%');

INSERT INTO FTV_VCat (IDVCat, cd, Dscr, IDTZon, IDVCls, CffVal) VALUES
	(1, '1', 'ΦΠΑ 24%', 1, 1, 0.24),
	(2, '2', 'ΦΠΑ 13%', 1, 2, 0.13),
	(3, '3', 'ΦΠΑ 6%', 1, 3, 0.06);

INSERT INTO F_Company (IDComp, Dscr, ShCut, AFM, IDCoin1, EstabDate, ArFakelou, ARMAE, Gemi, IDDOY) VALUES
	(1, 'ΔΟΚΙΜΑΣΤΙΚΗ ΕΜΠΟΡΙΚΗ Α.Ε.', 'ΔΟΚΙΜΗ', '094019245', 1, '2010-01-04 00:00:00', '12345', '54321/01/Β/10/100',
		'123456701000', 1101);

INSERT INTO F_Sites (IDAdds, IDComp, cd, Dscr, ADDTP, Strt, StrtN, ZIP, IDCITY, PHONE1, PHONE2, FAX, EMail, WebSite) VALUES
	(1, 1, '001', 'Κεντρικό', 0, 'Πανεπιστημίου', '10', '10671', 1, '2103210000', NULL, NULL, 'info@dokimi.example.gr',
		NULL);

INSERT INTO I_Warh (IDWarh, cd, Dscr, ours, IDSite, Buy, Sale) VALUES
	(1, '01', 'Κεντρική Αποθήκη', 1, 1, 1, 1);

INSERT INTO AM_Use (DtFrom, DtTo, IDCoin, IDCost) VALUES
	('2023-01-01 00:00:00', '2023-12-31 00:00:00', 1, 1),
	('2024-01-01 00:00:00', '2024-12-31 00:00:00', 1, 2),
	('2025-01-01 00:00:00', '2025-12-31 00:00:00', 1, 3),
	('2026-01-01 00:00:00', '2026-12-31 00:00:00', 1, 4);

INSERT INTO SB_Prd (DtFrom, DtTo, PrdTp) VALUES
	('2023-01-01 00:00:00', '2023-12-31 00:00:00', 2), ('2024-01-01 00:00:00', '2024-12-31 00:00:00', 2);
INSERT INTO BP_Prd (DtFrom, DtTo, PrdTp) VALUES
	('2023-01-01 00:00:00', '2023-12-31 00:00:00', 2), ('2024-01-01 00:00:00', '2024-12-31 00:00:00', 2);
INSERT INTO FR_Prd (DtFrom, DtTo, PrdTp) VALUES
	('2023-01-01 00:00:00', '2023-12-31 00:00:00', 2), ('2024-01-01 00:00:00', '2024-12-31 00:00:00', 2);
INSERT INTO FP_Prd (DtFrom, DtTo, PrdTp) VALUES
	('2023-01-01 00:00:00', '2023-12-31 00:00:00', 2), ('2024-01-01 00:00:00', '2024-12-31 00:00:00', 2);
INSERT INTO I_Prd (DtFrom, DtTo, PrdTp) VALUES
	('2023-01-01 00:00:00', '2023-12-31 00:00:00', 2), ('2024-01-01 00:00:00', '2024-12-31 00:00:00', 2);

INSERT INTO AP_BCls (IDBCls, LglCls) VALUES
	(1, 0),
	(2, 16);

-- Parties 1-3 are customers, 4-5 suppliers; each has one head-office address (ADDTP 0).
INSERT INTO AP_Party (IDParty, cd, Dscr, AFM, Titl_1, IDDOY, IDBCls, Cmnt) VALUES
	(1, '30-0001', 'ΠΑΠΑΔΟΠΟΥΛΟΣ ΓΕΩΡΓΙΟΣ', '012345678', NULL, 1104, 1, NULL),
	(2, '30-0002', 'ΒΟΡΕΙΟΣ ΕΜΠΟΡΙΚΗ Ο.Ε.', '800123456', 'ΒΟΡΕΙΟΣ', 4411, 2, NULL),
	(3, '30-0003', 'ΚΥΠΡΙΑΚΗ ΔΙΑΝΟΜΗ ΛΤΔ', 'CY10123456X', NULL, NULL, 2, NULL),
	(4, '50-0001', 'ΕΛΛΗΝΙΚΑ ΧΑΡΤΙΚΑ Α.Ε.', '094111222', 'ΧΑΡΤΙΚΑ', 1101, 2, NULL),
	(5, '50-0002', 'OFFICE SUPPLIES INC.', '98-7654321', NULL, NULL, 2, NULL);

INSERT INTO FC_CSTMR (IDCstmr, kind, IDCat, IDCstmrGrp, IDList, IDSplr) VALUES
	(1, 1, NULL, NULL, NULL, NULL),
	(2, 1, NULL, NULL, NULL, NULL),
	(3, 1, NULL, NULL, NULL, NULL);

INSERT INTO FS_Splr (IDSplr, kind, IDCat, IDSplrGrp) VALUES
	(4, 1, NULL, NULL),
	(5, 1, NULL, NULL);

INSERT INTO APA_ADDS (IDAdds, IDParty, ADDTP, cd, Dscr, IDCoin, IDCNTR, IDCITY, IDDOY, IDTZon, Strt, StrtN, ZIP,
	PHONE1, EMail, Discount) VALUES
	(1, 1, 0, '001', 'Έδρα', 1, 1, 1, 1104, 1, 'Ερμού', '25', '10563', '2103456789', 'gpapadopoulos@example.gr', 0),
	(2, 2, 0, '001', 'Έδρα', 1, 1, 2, 4411, 1, 'Τσιμισκή', '80', '54622', '2310234567', 'info@voreios.example.gr', 5),
	(3, 3, 0, '001', 'Έδρα', 1, 2, NULL, NULL, 3, 'Μακαρίου', '12', '1065', '+35722123456',
		'orders@kypriaki.example.com', 0),
	(4, 4, 0, '001', 'Έδρα', 1, 1, 1, 1101, 1, 'Πειραιώς', '150', '11854', '2103450000', 'sales@xartika.example.gr', 0),
	(5, 5, 0, '001', 'Έδρα', 2, 4, NULL, NULL, 3, 'Fifth Avenue', '350', '10118', '+12125550100',
		'export@officesupplies.example.com', 0);

INSERT INTO I_Msr (IDMsr, cd, Dscr, Rnd) VALUES
	(1, 'ΤΕΜ', 'Τεμάχια', 0),
	(2, 'ΚΙΛ', 'Κιλά', 3);

INSERT INTO AIC_FML (IDFML, cd, IDVCls) VALUES
	(1, '01', 1),
	(2, '02', 2),
	(3, '03', 3);

INSERT INTO AI_Prdct (IDPrdct, cd, Dscr, PrdctKind, sts, Sale, Buy, IDVCls, IDMsr, IDScMsr, SNCls, LotCls, CostModel,
	IDFML, IDMainSplr, Discount, VarWeight) VALUES
	(1, 'ΧΑΡ-001', 'Χαρτί φωτοτυπικό Α4 500φ', 2, 1, 1, 1, 1, 1, NULL, 0, 0, 0, 1, 4, 0, 0),
	(2, 'ΒΙΒ-010', 'Βιβλίο λογιστικής', 2, 1, 1, 1, 3, 1, NULL, 0, 0, 0, 3, 4, 0, 0),
	(3, 'ΚΑΦ-100', 'Καφές φίλτρου 1kg', 2, 1, 1, 1, 2, 2, NULL, 0, 0, 0, 2, 5, 0, 1);

INSERT INTO I_Item (IDItem, spCode, FrmlWeight) VALUES
	(1, NULL, 2.5),
	(2, NULL, 0.8),
	(3, NULL, 1);

-- Price lists: 1 wholesale, 2 retail, valid from 2024-01-01.
INSERT INTO SBP_List (IDList, cd, Dscr, IDTZon) VALUES
	(1, '01', 'Χονδρική', 1),
	(2, '02', 'Λιανική', 1);

INSERT INTO SBP_GPrm (IDGPrm, IDWholeSaleList, IDRetailList) VALUES
	(1, 1, 2);

INSERT INTO SBP_LstDt (IDList, DtFrom, DtTo, IDCoin) VALUES
	(1, '2024-01-01 00:00:00', NULL, 1),
	(2, '2024-01-01 00:00:00', NULL, 1);

INSERT INTO SBP_Item (IDList, IDPrdct, DtFrom, Amnt) VALUES
	(1, 1, '2024-01-01 00:00:00', 3.20), (2, 1, '2024-01-01 00:00:00', 4.50),
	(1, 2, '2024-01-01 00:00:00', 18.00), (2, 2, '2024-01-01 00:00:00', 25.00),
	(1, 3, '2024-01-01 00:00:00', 11.00), (2, 3, '2024-01-01 00:00:00', 14.90);
