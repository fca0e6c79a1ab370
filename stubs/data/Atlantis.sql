-- Builds the sample source database of Atlantis for the SQL Server stand-in (stubs/SqlServer):
-- `sqlite3 Atlantis.db < Atlantis.sql`. It holds every table and column read by the Atlantis
-- statements of the project (entities and pre-checks in seDataTransfer/.../Connectivity/Atlantis,
-- the company list of sedfAtlantisTransferF), empty where the sample needs no rows. Columns carry
-- SQL Server type names; DATETIME columns hold 'YYYY-MM-DD HH:MM:SS'.
-- Company ids (COMPANY.CODEID and every COMID) are NVARCHAR(1).
-- SIZELIST and STORECOLORSIZE carry the size columns SIZE1..SIZE10.
-- Statements the stand-in cannot run (OUTER/CROSS APPLY, dynamic SQL with FOR XML PATH):
-- Connectivity.cs (3 of them), sedfAtlantisEntities.cs (2), MasterFilesMigration.cs (sizes),
-- sedfDocColorSizeAnalysis.cs; their tables and columns are here all the same.

CREATE TABLE ACCOUNT (
	id INT, atype SMALLINT, balancetransfer SMALLINT, code NVARCHAR(50), descr NVARCHAR(100)
);
CREATE TABLE ACCOUNTEXT (
	comid NVARCHAR(1), DOYID INT
);
CREATE TABLE bank (
	id INT, codeid INT, accmask NVARCHAR(50), bic NVARCHAR(50), isactive SMALLINT, name NVARCHAR(100)
);
CREATE TABLE bankaccount (
	id INT, comid NVARCHAR(1), abcmask NVARCHAR(50), accmask NVARCHAR(50), accmaskbill NVARCHAR(50),
	afm NVARCHAR(50), baccnumber NVARCHAR(50), bbrid INT, bnkid INT, braid INT, closingdate DATETIME,
	code NVARCHAR(50), curid INT, descr NVARCHAR(100), domaintype SMALLINT, flddate1 DATETIME, flddate2 DATETIME,
	flddate3 DATETIME, fldfloat1 DECIMAL(18,2), fldfloat2 DECIMAL(18,2), fldfloat3 DECIMAL(18,2),
	fldfloat4 DECIMAL(18,2), fldfloat5 DECIMAL(18,2), fldfloat6 DECIMAL(18,2), fldstring1 NVARCHAR(255),
	fldstring2 NVARCHAR(255), fldstring3 NVARCHAR(255), fldstring4 NVARCHAR(255), fldstring5 NVARCHAR(255),
	fldstring6 NVARCHAR(255), fltid1 INT, fltid2 INT, fltid3 INT, iban NVARCHAR(50), isactive SMALLINT,
	myfnotobject SMALLINT, remarks NVARCHAR(255)
);
CREATE TABLE bankaccparams (
	comid NVARCHAR(1), equivmndsrid INT, equivpldsrid INT
);
CREATE TABLE bankbranch (
	codeid INT, bic NVARCHAR(50), bnkid INT, cntid INT, district NVARCHAR(100), faxnumber NVARCHAR(50),
	name NVARCHAR(100), phone1 NVARCHAR(50), phone2 NVARCHAR(50), remarks NVARCHAR(255), street NVARCHAR(100),
	zipcode NVARCHAR(50)
);
CREATE TABLE bill (
	id INT, comid NVARCHAR(1), blkid INT, bllnumber NVARCHAR(50), bllvalue DECIMAL(18,2), blsid INT, BNABNKID INT,
	bnkid INT, code NVARCHAR(50), dateofissue DATETIME, expirationdate DATETIME, porid INT
);
CREATE TABLE billkind (
	codeid INT, comid NVARCHAR(1), accmask NVARCHAR(50), atype SMALLINT, descr NVARCHAR(100), dsrid INT,
	payeedomaintype SMALLINT, publisherdomaintype SMALLINT
);
CREATE TABLE billstates (
	comid NVARCHAR(1), OPENBALANCEUPD SMALLINT, scodeid INT
);
CREATE TABLE billtrntype (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE branch (
	codeid INT, comid NVARCHAR(1), city NVARCHAR(100), cntid INT, DOYID INT, headquarters SMALLINT,
	name NVARCHAR(100), phone1 NVARCHAR(50), phone2 NVARCHAR(50), shortcut NVARCHAR(50), street NVARCHAR(100),
	vatstatus SMALLINT, zipcode NVARCHAR(50)
);
CREATE TABLE bunits (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE carrier (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE cashexpense (
	codeid INT, comid NVARCHAR(1), accmask NVARCHAR(50), debitmode SMALLINT, descr NVARCHAR(100)
);
CREATE TABLE company (
	codeid NVARCHAR(1), afm NVARCHAR(50), bookcategory SMALLINT, city NVARCHAR(100), costdecimals INT, DOYID INT,
	isactive SMALLINT, name NVARCHAR(100), percentdecimals INT, pricedecimals INT, qtydecimals INT,
	shortcut NVARCHAR(50), valuedecimals INT
);
CREATE TABLE composition (
	id INT, coef DECIMAL(18,6), componentqty DECIMAL(18,6), iteid INT, iteidcomponent INT, linetype SMALLINT,
	prlinetype SMALLINT
);
CREATE TABLE compositioncolorsize (
	CCOLORCODE NVARCHAR(50), cmpid INT, cSize NVARCHAR(50), pqty DECIMAL(18,6)
);
CREATE TABLE comtradelines (
	comid NVARCHAR(1), accid INT, ftrid INT, justification NVARCHAR(255), linevalue DECIMAL(18,2), vctid INT,
	vtcid INT
);
CREATE TABLE country (
	codeid INT, atype SMALLINT, code NVARCHAR(50), descr NVARCHAR(100)
);
CREATE TABLE crmcontacts (
	city NVARCHAR(100)
);
CREATE TABLE crmpercustomer (
	city NVARCHAR(100)
);
CREATE TABLE currency (
	codeid INT, code NVARCHAR(50), descr NVARCHAR(100), symbol NVARCHAR(50)
);
CREATE TABLE custaddress (
	id INT, carid INT, cdoyid INT, city NVARCHAR(100), cntid INT, code NVARCHAR(50), colidcollector INT,
	colidsalesman INT, contactperson NVARCHAR(100), dehcode NVARCHAR(50), descr NVARCHAR(100),
	dipethecode NVARCHAR(50), district NVARCHAR(100), email NVARCHAR(100), faxnumber NVARCHAR(50),
	fpastatus SMALLINT, geoid INT, isactive SMALLINT, perid INT, phone1 NVARCHAR(50), phone2 NVARCHAR(50),
	ptrid INT, remarks NVARCHAR(255), rotid INT, shvid INT, street NVARCHAR(100), taxfreeid INT,
	telex NVARCHAR(50), trsid INT, zipcode NVARCHAR(50)
);
CREATE TABLE custbankaccount (
	id INT, accountnum NVARCHAR(50), beneficiary NVARCHAR(100), bnkid INT, iban NVARCHAR(50), perid INT
);
CREATE TABLE customer (
	id INT, comid NVARCHAR(1), abcddid INT, abcmask NVARCHAR(50), acccrdlimit DECIMAL(18,2), accmask NVARCHAR(50),
	afm NVARCHAR(50), afmstate SMALLINT, ageid INT, billtocusid INT, braid INT, busid INT, carid INT,
	carrier NVARCHAR(100), catrealty SMALLINT, city1 NVARCHAR(100), city2 NVARCHAR(100), closingdate DATETIME,
	cntid INT, code NVARCHAR(50), colidcollector INT, colidsalesman INT, comedicode NVARCHAR(50), cprid INT,
	crdlimit DECIMAL(18,2), curid INT, defaultdiscount DECIMAL(18,2), dehcode NVARCHAR(50), dipethe NVARCHAR(50),
	disclimit DECIMAL(18,2), district1 NVARCHAR(100), district2 NVARCHAR(100), dlvtypeid INT, DOYID INT,
	ecomavailable SMALLINT, edicode NVARCHAR(50), email NVARCHAR(100), entrydate DATETIME, expvalue1 DECIMAL(18,2),
	expvalue2 DECIMAL(18,2), fathername NVARCHAR(100), fax1 NVARCHAR(50), fax2 NVARCHAR(50), flddate1 DATETIME,
	flddate2 DATETIME, flddate3 DATETIME, fldfloat1 DECIMAL(18,2), fldfloat2 DECIMAL(18,2),
	fldfloat3 DECIMAL(18,2), fldfloat4 DECIMAL(18,2), fldfloat5 DECIMAL(18,2), fldfloat6 DECIMAL(18,2),
	fldstring1 NVARCHAR(255), fldstring2 NVARCHAR(255), fldstring3 NVARCHAR(255), fldstring4 NVARCHAR(255),
	fldstring5 NVARCHAR(255), fldstring6 NVARCHAR(255), fltid1 INT, fltid2 INT, fltid3 INT, fpastatus SMALLINT,
	frmtype SMALLINT, geoid INT, grpid INT, identitynum NVARCHAR(50), isactive SMALLINT, isindividual SMALLINT,
	lastupddate DATETIME, legalf SMALLINT, logexpr NVARCHAR(50), logexprlimit DECIMAL(18,2),
	maxdiscount DECIMAL(18,2), meanpaytimestartbalance DECIMAL(18,2), meanpaytimestartdate DATETIME,
	name NVARCHAR(100), npgid INT, occupation NVARCHAR(100), ocpid INT, omode SMALLINT, opencrdlimit DECIMAL(18,2),
	orderlimit DECIMAL(18,2), paymentdays INT, paymenthourfrom INT, paymenthourto INT, paymentstatus SMALLINT,
	perid INT, phone11 NVARCHAR(50), phone12 NVARCHAR(50), poststatus SMALLINT, prcid INT, ptrid INT,
	relcomid NVARCHAR(1), remarks NVARCHAR(255), rlbid INT, rotid INT, satlineorder SMALLINT,
	sattotalorder SMALLINT, shvid INT, specialvatstatus SMALLINT, speid INT, street1 NVARCHAR(100),
	street2 NVARCHAR(100), taxfreeid INT, telex1 NVARCHAR(50), telex2 NVARCHAR(50), transdoclimit DECIMAL(18,2),
	valuelimit DECIMAL(18,2), warning NVARCHAR(255), webpage NVARCHAR(100), workforce INT, zipcode1 NVARCHAR(50),
	zipcode2 NVARCHAR(50)
);
CREATE TABLE customertrans (
	comid NVARCHAR(1), addid INT, braid INT, creditupd DECIMAL(18,2), debitupd DECIMAL(18,2),
	ltrnvalue DECIMAL(18,2), perid INT, trndate DATETIME
);
CREATE TABLE custparams (
	comid NVARCHAR(1), equivmndsrid INT, equivpldsrid INT
);
CREATE TABLE custrespperson (
	id INT, email NVARCHAR(100), mobile NVARCHAR(50), name NVARCHAR(100), perid INT, privatephone NVARCHAR(50),
	remarks NVARCHAR(255)
);
CREATE TABLE custtradelines (
	id INT, addid INT, banid INT, bntrnid INT, colidsalesman INT, cusid INT, diffexchval DECIMAL(18,2), ftrid INT,
	ftrpaidid INT, justification NVARCHAR(255), linenum INT, linevalue DECIMAL(18,2), perlinevalue DECIMAL(18,2),
	perrate DECIMAL(18,6), relfundslineid INT, ttrpaidid INT
);
CREATE TABLE dealers (
	city NVARCHAR(100), DOYID INT
);
CREATE TABLE detailitemqtys (
	comid NVARCHAR(1), initqty1 DECIMAL(18,6), iteid INT, parid INT, stoid INT
);
CREATE TABLE docseries (
	codeid INT, comid NVARCHAR(1), AUTONUMBERING SMALLINT, braid INT, code NVARCHAR(50), codeprefix NVARCHAR(50),
	descr NVARCHAR(100), doctypeid INT, domaintype SMALLINT, handmode SMALLINT, stoid INT, TRADEGENERATE SMALLINT
);
CREATE TABLE doy (
	codeid INT, code NVARCHAR(50), descr NVARCHAR(100), NEWDOYID INT
);
CREATE TABLE expensesanalysis (
	comid NVARCHAR(1), caeid INT, ftrid INT, linenum INT, surid INT, SURLVALUE DECIMAL(18,2),
	survalue DECIMAL(18,2), survatvalue DECIMAL(18,2)
);
CREATE TABLE fincustdoctype (
	codeid INT, comid NVARCHAR(1), ATTID INT, fctid INT, fstid INT, tnacode INT
);
CREATE TABLE finstoredoctype (
	codeid INT, comid NVARCHAR(1), tnacode INT
);
CREATE TABLE finsupdoctype (
	codeid INT, comid NVARCHAR(1), ATTID INT, fstid INT, tnacode INT
);
CREATE TABLE fintrade (
	id INT, comid NVARCHAR(1), addid INT, AMOUNT DECIMAL(18,2), approvaldate DATETIME, approved SMALLINT,
	atype SMALLINT, banid INT, bnaid INT, bnkid INT, braid INT, busid INT, carid INT, cfoid INT, colidsalesman INT,
	cstid INT, curid INT, cusid INT, diffexchval DECIMAL(18,2), domaintype SMALLINT, dsrid INT, dsrnumber INT,
	expenses DECIMAL(18,2), fldid INT, fldtype SMALLINT, ftrdate DATETIME, ftridcancelling INT, fttid INT,
	fyeid INT, iscancelled SMALLINT, isprinted SMALLINT, justification NVARCHAR(255), kepyoqtyupd DECIMAL(18,6),
	kepyovalupd DECIMAL(18,2), lamount DECIMAL(18,2), lkepyoamount DECIMAL(18,2), localrate DECIMAL(18,6),
	ptrid INT, source SMALLINT, status SMALLINT, supid INT, totamount DECIMAL(18,2), totlamount DECIMAL(18,2),
	tottamount DECIMAL(18,2), tradecode NVARCHAR(50), traderrate DECIMAL(18,6)
);
CREATE TABLE fintransform (
	DESTDATE DATETIME, destid INT, domaintype SMALLINT, sourceid INT
);
CREATE TABLE fiscyear (
	codeid INT, comid NVARCHAR(1), begindate DATETIME, enddate DATETIME
);
CREATE TABLE fldcustbl1 (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100), domaintype SMALLINT
);
CREATE TABLE fldcustbl2 (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100), domaintype SMALLINT
);
CREATE TABLE fldcustbl3 (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100), domaintype SMALLINT
);
CREATE TABLE fundstrntype (
	codeid INT, comid NVARCHAR(1), accmask NVARCHAR(50), creditcard SMALLINT, descr NVARCHAR(100),
	paycardtype SMALLINT
);
CREATE TABLE fundtradelines (
	id INT, comid NVARCHAR(1), billreplaceflag SMALLINT, BLLID INT, bttid INT, comments NVARCHAR(255),
	creditcardexpire NVARCHAR(50), creditcardnum NVARCHAR(50), creditcardowner NVARCHAR(100), curid INT,
	duedate DATETIME, ftrid INT, installments INT, ispayed SMALLINT, linenum INT, linevalue DECIMAL(18,2),
	LLINEVALUE DECIMAL(18,2), localrate DECIMAL(18,6), packdate DATETIME, packnumber NVARCHAR(50), posid INT,
	relfundslineid INT, tlinevalue DECIMAL(18,2), tradecode NVARCHAR(50), traderdomaintype SMALLINT, traderid INT,
	traderrate DECIMAL(18,6), trndate DATETIME, trnid INT
);
CREATE TABLE geogrpos (
	codeid INT, descr NVARCHAR(100)
);
CREATE TABLE glitem (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100), glpurchasecode NVARCHAR(50), glsalescode NVARCHAR(50),
	vatpurchasecode NVARCHAR(50), vatsalescode NVARCHAR(50)
);
CREATE TABLE itecolor (
	colorcode NVARCHAR(50), colordescr NVARCHAR(100), iteid INT
);
CREATE TABLE Itembalancesheet (
	comid NVARCHAR(1), costvalue DECIMAL(18,2), fipid SMALLINT, fyeid INT, masterid INT
);
CREATE TABLE itemcategory (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE itemgroup (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE itemgroup2 (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE itemgroup3 (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE itemqtycommision (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE itemsup (
	aggreeddeldays INT, aggreedprice DECIMAL(18,2), discount1 DECIMAL(18,2), discount2 DECIMAL(18,2), iteid INT,
	remarks NVARCHAR(255), supclass SMALLINT, supid INT, supitecode NVARCHAR(50), supitedescr NVARCHAR(100)
);
CREATE TABLE itemtrans (
	comid NVARCHAR(1), ftrid INT, fyeid INT, inputquantmode DECIMAL(18,2), iteid INT,
	outputquantmode DECIMAL(18,2), parid INT, primaryqty DECIMAL(18,6), stlid INT, stoid INT, trndate DATETIME
);
CREATE TABLE material (
	id INT, comid NVARCHAR(1), abcddid INT, abcmask NVARCHAR(50), addonprc SMALLINT, allowtrade SMALLINT,
	alt1szlid INT, alt2szlid INT, analpurchasecode NVARCHAR(50), analsalescode NVARCHAR(50), autoprod SMALLINT,
	autosyn SMALLINT, backorderqtymode SMALLINT, bincode NVARCHAR(50), busid INT, bustype SMALLINT,
	buycomqty DECIMAL(18,6), cmpqty DECIMAL(18,6), code NVARCHAR(50), composition SMALLINT, costingmode SMALLINT,
	crmcatid INT, curid INT, defaultdiscount DECIMAL(18,2), descr2 NVARCHAR(100), description NVARCHAR(100),
	dim1 DECIMAL(18,2), dim2 DECIMAL(18,2), dim3 DECIMAL(18,2), dimmode SMALLINT, dimmultmode SMALLINT,
	ecomavailable SMALLINT, endstock DECIMAL(18,2), entrydate DATETIME, exclusiv SMALLINT, expvalue1 DECIMAL(18,2),
	expvalue2 DECIMAL(18,2), expvalue3 DECIMAL(18,2), expvalue4 DECIMAL(18,2), expvalue5 DECIMAL(18,2),
	factorycode NVARCHAR(50), flddate1 DATETIME, flddate2 DATETIME, flddate3 DATETIME, fldfloat1 DECIMAL(18,2),
	fldfloat2 DECIMAL(18,2), fldfloat3 DECIMAL(18,2), fldfloat4 DECIMAL(18,2), fldfloat5 DECIMAL(18,2),
	fldfloat6 DECIMAL(18,2), fldstring1 NVARCHAR(255), fldstring2 NVARCHAR(255), fldstring3 NVARCHAR(255),
	fldstring4 NVARCHAR(255), fldstring5 NVARCHAR(255), fldstring6 NVARCHAR(255), fltid1 INT, fltid2 INT,
	fltid3 INT, frtlprice DECIMAL(18,2), fwhsprice DECIMAL(18,2), glmid INT, glpurchasecode NVARCHAR(50),
	glsalescode NVARCHAR(50), guriteid INT, has_ean13 SMALLINT, hasspec SMALLINT, ictid INT, idmid INT, igpid INT,
	igsid INT, igtid INT, intid INT, iqcid INT, isactive SMALLINT, isactivecrm SMALLINT, isgift SMALLINT,
	itemtype SMALLINT, kepyo SMALLINT, lastbuyprice DECIMAL(18,2), lastupddate DATETIME, lotperiod INT,
	mainszlid INT, maxdiscount DECIMAL(18,2), minlotqty DECIMAL(18,6), mnfid INT, mpcid INT, mrpflag SMALLINT,
	mrpgroupid INT, mrppartitiontype INT, mrpplancode NVARCHAR(50), MTRMODE SMALLINT, MU1 INT, mu1_2mode SMALLINT,
	mu1_3mode SMALLINT, mu1_4mode SMALLINT, mu1_formulamode SMALLINT, MU2 INT, mu2_1 DECIMAL(18,6), mu3 INT,
	MU3_1 DECIMAL(18,6), mu4 INT, MU4_1 DECIMAL(18,6), muint_1 DECIMAL(18,6), mumode SMALLINT, notactive SMALLINT,
	notnative SMALLINT, onorder SMALLINT, orderdates NVARCHAR(50), orderdays INT, prodcode NVARCHAR(50),
	prqtyformula NVARCHAR(50), purcurid INT, purprice DECIMAL(18,2), qtyfromvalue SMALLINT, recomqty DECIMAL(18,6),
	reliteid INT, remarks NVARCHAR(255), reorderlimit DECIMAL(18,2), replacechain NVARCHAR(50), replaced SMALLINT,
	replacevalue DECIMAL(18,2), rtlmarkup DECIMAL(18,2), rtlprice DECIMAL(18,2), seclimitmax DECIMAL(18,2),
	seclimitmin DECIMAL(18,2), setsautobuy SMALLINT, setsautosell SMALLINT, setsautostore SMALLINT,
	setsbuymode SMALLINT, setsprbuymode SMALLINT, setsprsellmode SMALLINT, setsprstoremode SMALLINT,
	setssellmode SMALLINT, setsstoremode SMALLINT, sncodemask NVARCHAR(50), startstock DECIMAL(18,2),
	stdcost DECIMAL(18,2), steplotqty DECIMAL(18,6), stockremainmode SMALLINT, subcode1 NVARCHAR(50),
	subcode2 NVARCHAR(50), surid1 INT, surid2 INT, surid3 INT, surid4 INT, surid5 INT, taxfreeiteid INT,
	thirdpart SMALLINT, touchorder SMALLINT, useinretail SMALLINT, volume DECIMAL(18,2), vtcid INT,
	warning NVARCHAR(255), weight DECIMAL(18,2), whsmarkup DECIMAL(18,2), whsprice DECIMAL(18,2)
);
CREATE TABLE matparams (
	comid NVARCHAR(1), numsizes INT
);
CREATE TABLE matpricecategory (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE MESUNIT (
	codeid INT, code NVARCHAR(50), DECIMALS INT, descr NVARCHAR(100)
);
CREATE TABLE newprgroup (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE occupation (
	codeid INT, descr NVARCHAR(100), KEPYOSTATUS SMALLINT
);
CREATE TABLE [partition] (
	id INT, comid NVARCHAR(1), accpurmask NVARCHAR(50), accsalmask NVARCHAR(50), boundqty1 DECIMAL(18,6),
	boundqty2 DECIMAL(18,6), code NVARCHAR(50), consumable SMALLINT, expiredate DATETIME, inputdate DATETIME,
	iteid INT, purchable SMALLINT, remarks NVARCHAR(255), saleable SMALLINT
);
CREATE TABLE paymentterms (
	id INT, codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE pcustomer (
	city NVARCHAR(100)
);
CREATE TABLE peraddress (
	city NVARCHAR(100)
);
CREATE TABLE person (
	city1 NVARCHAR(100), DOYID INT
);
CREATE TABLE pgroup (
	id INT, code NVARCHAR(50), descr NVARCHAR(100)
);
CREATE TABLE portfolio (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE pricecategory (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE [route] (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE SALESMAN (
	id INT, comid NVARCHAR(1), abcmask NVARCHAR(50), accmask NVARCHAR(50), ageid INT, BIRTHDATE DATETIME,
	braid INT, CANBUY SMALLINT, city NVARCHAR(100), cntid INT, code NVARCHAR(50), COMMSCALEID INT,
	COMPELLATION NVARCHAR(50), curid INT, district NVARCHAR(100), EDUID INT, email NVARCHAR(100), FAMID INT,
	FAX NVARCHAR(50), geoid INT, isactive SMALLINT, ISCOLLECTOR SMALLINT, ISREPR SMALLINT, ISSALESMAN SMALLINT,
	mobile NVARCHAR(50), name NVARCHAR(100), PDA_ALLOWVALUECHANGES SMALLINT, PDA_BLKID INT, PDA_CASHDSRID INT,
	PDA_PWD NVARCHAR(50), PDA_SALESDSRID INT, phone1 NVARCHAR(50), phone2 NVARCHAR(50), RATE01 DECIMAL(18,6),
	RATE02 DECIMAL(18,6), RECORDRIGHT SMALLINT, remarks NVARCHAR(255), SMNIDSUP INT, street NVARCHAR(100),
	telex NVARCHAR(50), TITLE NVARCHAR(50), URL NVARCHAR(100), USGID INT, USRID INT
);
CREATE TABLE sernum (
	ftrid INT, iteid INT, otherapog SMALLINT, sernum NVARCHAR(50), snextrafield1 NVARCHAR(50),
	snextrafield2 NVARCHAR(50), stlid INT, trndate DATETIME
);
CREATE TABLE SHIPCAUSE (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE SHIPVIA (
	codeid INT, descr NVARCHAR(100), INTRASTATCODE NVARCHAR(50)
);
CREATE TABLE SIZELIST (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100), SIZE1 NVARCHAR(50), SIZE10 NVARCHAR(50),
	SIZE2 NVARCHAR(50), SIZE3 NVARCHAR(50), SIZE4 NVARCHAR(50), SIZE5 NVARCHAR(50), SIZE6 NVARCHAR(50),
	SIZE7 NVARCHAR(50), SIZE8 NVARCHAR(50), SIZE9 NVARCHAR(50)
);
CREATE TABLE spexpgroup (
	id INT, codeid INT, comid NVARCHAR(1), descr NVARCHAR(100)
);
CREATE TABLE spexplines (
	comid NVARCHAR(1), speid INT
);
CREATE TABLE spsurcharges (
	codeid INT, comid NVARCHAR(1), calcmode SMALLINT, descr NVARCHAR(100), efkmode SMALLINT,
	iswithholding SMALLINT
);
CREATE TABLE store (
	codeid INT, comid NVARCHAR(1), braid INT, city NVARCHAR(100), name NVARCHAR(100)
);
CREATE TABLE storebalancesheet (
	comid NVARCHAR(1), costvalue DECIMAL(18,2), fipid SMALLINT, fyeid INT, importprqty DECIMAL(18,6),
	importsecqty DECIMAL(18,6), importvalue DECIMAL(18,2), masterid INT, stoid INT
);
CREATE TABLE STORECOLORSIZE (
	COLINENO INT, colorcode NVARCHAR(50), ftrid INT, iteid INT, size1 NVARCHAR(50), size10 NVARCHAR(50),
	size2 NVARCHAR(50), size3 NVARCHAR(50), size4 NVARCHAR(50), size5 NVARCHAR(50), size6 NVARCHAR(50),
	size7 NVARCHAR(50), size8 NVARCHAR(50), size9 NVARCHAR(50), stlid INT
);
CREATE TABLE storetrade (
	bincode NVARCHAR(50), binseccode NVARCHAR(50), brasecid INT, carid INT, custftrid INT, customcode NVARCHAR(50),
	dczid INT, deliverydate DATETIME, deliverytime DATETIME, depositvalue DECIMAL(18,2), dkid INT, dlvtypeid INT,
	expvalue1 DECIMAL(18,2), expvalue2 DECIMAL(18,2), ftrid INT, greids NVARCHAR(50), grossdiscount DECIMAL(18,2),
	intrastatdate DATETIME, intrastatid INT, intrastatmode SMALLINT, inttriangle SMALLINT,
	ledifactrate DECIMAL(18,6), lotcode NVARCHAR(50), lotexpiredate DATETIME, netamount DECIMAL(18,2),
	ordbyaddid INT, ordbyperid INT, parid INT, pccoef DECIMAL(18,6), pccoef1 DECIMAL(18,6), pccoef2 DECIMAL(18,6),
	pccoef3 DECIMAL(18,6), pccoef4 DECIMAL(18,6), pccoef5 DECIMAL(18,6), phgid INT, prcdisc DECIMAL(18,2),
	prcdisc1 DECIMAL(18,2), prcdisc2 DECIMAL(18,2), prdftrid INT, prpolicystr NVARCHAR(50), retailcardid INT,
	rotid INT, salescost DECIMAL(18,2), scnid INT, secjustification NVARCHAR(255), secstoid INT, shcid INT,
	shipaddress NVARCHAR(100), shptoaddid INT, shptoperid INT, shvid INT, spcid INT, status SMALLINT, stoid INT,
	taxfreeid INT, trsid INT, tvaldisc DECIMAL(18,2), updatedest SMALLINT, valdisc DECIMAL(18,2),
	valdisc1 DECIMAL(18,2), valdisc2 DECIMAL(18,2), vatstatus SMALLINT
);
CREATE TABLE storetradelines (
	id INT, comid NVARCHAR(1), bincode NVARCHAR(50), binseccode NVARCHAR(50), busid INT, ccoid INT,
	compmode SMALLINT, deliverydate DATETIME, deliverytime DATETIME, dim1 DECIMAL(18,2), dim2 DECIMAL(18,2),
	dim3 DECIMAL(18,2), efkvalue DECIMAL(18,2), extqty DECIMAL(18,6), extstr1 NVARCHAR(50), ftrid INT,
	giftqty DECIMAL(18,6), intvatamount DECIMAL(18,2), iqcid INT, iteid INT, itemlinevalue DECIMAL(18,2),
	justification NVARCHAR(255), linenum INT, linetype SMALLINT, linevalue DECIMAL(18,2), LLINEVALUE DECIMAL(18,2),
	lotcode NVARCHAR(50), mlsid INT, muid INT, mumode SMALLINT, netlinevalue DECIMAL(18,2), numusr1 DECIMAL(18,2),
	numusr2 DECIMAL(18,2), numusr3 DECIMAL(18,2), oppid INT, origincntid INT, parid INT, pccoef DECIMAL(18,6),
	phgid INT, phsgroupid INT, phsid INT, prcdisc1 DECIMAL(18,2), prcdisc2 DECIMAL(18,2), price DECIMAL(18,2),
	primaryqty DECIMAL(18,6), prpolicystr NVARCHAR(50), relstlid INT, salescost DECIMAL(18,2), secbusid INT,
	secjustification NVARCHAR(255), secondaryqty DECIMAL(18,6), secstoid INT, selectbarcode NVARCHAR(50),
	smnid INT, spcid INT, stoid INT, supplieritecode NVARCHAR(50), valdisc1 DECIMAL(18,2), valdisc2 DECIMAL(18,2),
	vatamount DECIMAL(18,2), volume DECIMAL(18,2), vtcid INT, weight DECIMAL(18,2)
);
CREATE TABLE substitute (
	colorcode NVARCHAR(50), isean13 SMALLINT, iteid INT, sizepos INT, substiteid INT, substitutecode NVARCHAR(50),
	substitutedescr NVARCHAR(100), substqty DECIMAL(18,6)
);
CREATE TABLE suppaddress (
	id INT, carid INT, cdoyid INT, city NVARCHAR(100), cntid INT, code NVARCHAR(50), colidsalesman INT,
	contactperson NVARCHAR(100), descr NVARCHAR(100), dipethecode NVARCHAR(50), district NVARCHAR(100),
	email NVARCHAR(100), expvalue1 DECIMAL(18,2), expvalue2 DECIMAL(18,2), faxnumber NVARCHAR(50),
	fpastatus SMALLINT, geoid INT, isactive SMALLINT, occupation NVARCHAR(100), perid INT, phone1 NVARCHAR(50),
	phone2 NVARCHAR(50), ptrid INT, remarks NVARCHAR(255), rotid INT, shvid INT, street NVARCHAR(100),
	telex NVARCHAR(50), trsid INT, zipcode NVARCHAR(50)
);
CREATE TABLE supparams (
	comid NVARCHAR(1), equivmndsrid INT, equivpldsrid INT
);
CREATE TABLE suppbankaccount (
	id INT, accountnum NVARCHAR(50), beneficiary NVARCHAR(100), bnkid INT, iban NVARCHAR(50), perid INT
);
CREATE TABLE supplier (
	id INT, comid NVARCHAR(1), abcmask NVARCHAR(50), accmask NVARCHAR(50), afm NVARCHAR(50), afmstate SMALLINT,
	afmstatecheckdate DATETIME, afmstateexcludecheck SMALLINT, alarm SMALLINT, busid INT, carid INT,
	carrier NVARCHAR(100), city1 NVARCHAR(100), city2 NVARCHAR(100), closingdate DATETIME, cntid INT,
	code NVARCHAR(50), comedicode NVARCHAR(50), curid INT, defaultdiscount DECIMAL(18,2), dipethe NVARCHAR(50),
	district1 NVARCHAR(100), district2 NVARCHAR(100), DOYID INT, edicode NVARCHAR(50), einvbarcode NVARCHAR(50),
	einveqitecode NVARCHAR(50), email NVARCHAR(100), entrydate DATETIME, expvalue1 DECIMAL(18,2),
	expvalue2 DECIMAL(18,2), fathername NVARCHAR(100), fax1 NVARCHAR(50), fax2 NVARCHAR(50), flddate1 DATETIME,
	flddate2 DATETIME, flddate3 DATETIME, fldfloat1 DECIMAL(18,2), fldfloat2 DECIMAL(18,2),
	fldfloat3 DECIMAL(18,2), fldfloat4 DECIMAL(18,2), fldfloat5 DECIMAL(18,2), fldfloat6 DECIMAL(18,2),
	fldstring1 NVARCHAR(255), fldstring2 NVARCHAR(255), fldstring3 NVARCHAR(255), fldstring4 NVARCHAR(255),
	fldstring5 NVARCHAR(255), fldstring6 NVARCHAR(255), fltid1 INT, fltid2 INT, fltid3 INT, fpastatus SMALLINT,
	geoid INT, grpid INT, identitynum NVARCHAR(50), involvessv SMALLINT, isactive SMALLINT, isfarmer SMALLINT,
	lastupddate DATETIME, legalf SMALLINT, name NVARCHAR(100), npgid INT, occupation NVARCHAR(100), ocpid INT,
	omode SMALLINT, perid INT, phone11 NVARCHAR(50), phone12 NVARCHAR(50), phone21 NVARCHAR(50),
	phone22 NVARCHAR(50), ptrid INT, remarks NVARCHAR(255), resid INT, scnid INT, shvid INT, speid INT,
	startdate DATETIME, stoid INT, street1 NVARCHAR(100), street2 NVARCHAR(100), subcontractor SMALLINT,
	supcustcode NVARCHAR(50), telex1 NVARCHAR(50), telex2 NVARCHAR(50), warning NVARCHAR(255),
	webpage NVARCHAR(100), zipcode1 NVARCHAR(50), zipcode2 NVARCHAR(50)
);
CREATE TABLE suppliertrans (
	comid NVARCHAR(1), addid INT, braid INT, creditupd DECIMAL(18,2), debitupd DECIMAL(18,2),
	ltrnvalue DECIMAL(18,2), perid INT, trndate DATETIME
);
CREATE TABLE supprespperson (
	id INT, email NVARCHAR(100), mobile NVARCHAR(50), name NVARCHAR(100), perid INT, privatephone NVARCHAR(50),
	remarks NVARCHAR(255)
);
CREATE TABLE SUPTRADELINES (
	id INT, addid INT, banid INT, bntrnid INT, diffexchval DECIMAL(18,2), ftrid INT, ftrpaidid INT,
	justification NVARCHAR(255), linenum INT, linevalue DECIMAL(18,2), perlinevalue DECIMAL(18,2),
	perrate DECIMAL(18,6), supid INT, ttrpaidid INT
);
CREATE TABLE sxaccount (
	id INT, code NVARCHAR(50), descr NVARCHAR(100), numcode NVARCHAR(50)
);
CREATE TABLE taxfreejustification (
	codeid INT, artnumber NVARCHAR(50), descr NVARCHAR(100)
);
CREATE TABLE transportation (
	codeid INT, comid NVARCHAR(1), descr NVARCHAR(100), shortcut NVARCHAR(50), str1 NVARCHAR(50),
	str2 NVARCHAR(50), str3 NVARCHAR(50), val1 DECIMAL(18,2), val10 DECIMAL(18,2), val11 DECIMAL(18,2),
	val12 DECIMAL(18,2), val13 DECIMAL(18,2), val14 DECIMAL(18,2), val15 DECIMAL(18,2), val16 DECIMAL(18,2),
	val17 DECIMAL(18,2), val18 DECIMAL(18,2), val19 DECIMAL(18,2), val2 DECIMAL(18,2), val20 DECIMAL(18,2),
	val3 DECIMAL(18,2), val4 DECIMAL(18,2), val5 DECIMAL(18,2), val6 DECIMAL(18,2), val7 DECIMAL(18,2),
	val8 DECIMAL(18,2), val9 DECIMAL(18,2)
);
CREATE TABLE varcomtrades (
	codeid INT, comid NVARCHAR(1), accmask NVARCHAR(50), creditupd DECIMAL(18,2), debitupd DECIMAL(18,2),
	descr NVARCHAR(100), groupvalue SMALLINT, kepyoupd SMALLINT, subjecttovat SMALLINT, vatvctid INT
);
CREATE TABLE vatcategory (
	id INT, codeid INT, percentage DECIMAL(18,2), vatdescr NVARCHAR(100)
);
CREATE TABLE voipcontact (
	city NVARCHAR(100)
);

-- Sample rows: one active company ('1') whose fiscal year 2024 holds the migration date, with
-- its head office and warehouse, the look-ups its masters refer to, 3 customers, 2 suppliers and
-- 3 items. Dates are stored as 'YYYY-MM-DD HH:MM:SS'.

INSERT INTO COMPANY (codeid, shortcut, name, afm, DOYID, city, isactive, bookcategory,
	valuedecimals, percentdecimals, pricedecimals, qtydecimals, costdecimals) VALUES
	('1', 'ΔΟΚΙΜΗ', 'ΔΟΚΙΜΑΣΤΙΚΗ ΕΜΠΟΡΙΚΗ Α.Ε.', '094019245', 1101, 'ΑΘΗΝΑ', 1, 0, 2, 2, 2, 2, 2);

INSERT INTO fiscyear (codeid, comid, begindate, enddate) VALUES
	(1, '1', '2023-01-01 00:00:00', '2023-12-31 00:00:00'),
	(2, '1', '2024-01-01 00:00:00', '2024-12-31 00:00:00');

INSERT INTO BRANCH (codeid, comid, name, shortcut, DOYID, street, zipcode, city, phone1, phone2, cntid,
	vatstatus, headquarters) VALUES
	(1, '1', 'Κεντρικό', 'ΚΕΝΤΡ', 1101, 'Πανεπιστημίου 10', '10671', 'ΑΘΗΝΑ', '2103210000', NULL, 1, 0, 1);

INSERT INTO STORE (codeid, comid, name, braid, city) VALUES
	(1, '1', 'Κεντρική Αποθήκη', 1, 'ΑΘΗΝΑ');

INSERT INTO COUNTRY (codeid, code, descr, atype) VALUES
	(1, 'GR', 'ΕΛΛΑΔΑ', 0),
	(2, 'CY', 'ΚΥΠΡΟΣ', 0),
	(3, 'DE', 'ΓΕΡΜΑΝΙΑ', 0),
	(4, 'US', 'Η.Π.Α.', 1);

INSERT INTO currency (codeid, code, descr, symbol) VALUES
	(1, 'EUR', 'Ευρώ', 'EUR'),
	(2, 'USD', 'Δολάριο ΗΠΑ', 'USD');

INSERT INTO vatcategory (id, codeid, vatdescr, percentage) VALUES
	(1, 1, 'ΦΠΑ 24%', 24),
	(2, 2, 'ΦΠΑ 13%', 13),
	(3, 3, 'ΦΠΑ 6%', 6);

INSERT INTO doy (codeid, code, descr, NEWDOYID) VALUES
	(1101, '1101', 'Δ.Ο.Υ. Α'' ΑΘΗΝΩΝ', NULL),
	(1104, '1104', 'Δ.Ο.Υ. Δ'' ΑΘΗΝΩΝ', NULL),
	(4411, '4411', 'Δ.Ο.Υ. Α'' ΘΕΣΣΑΛΟΝΙΚΗΣ', NULL);

INSERT INTO geogrpos (codeid, descr) VALUES
	(1, 'ΑΤΤΙΚΗΣ'),
	(2, 'ΘΕΣΣΑΛΟΝΙΚΗΣ');

INSERT INTO MESUNIT (codeid, code, descr, DECIMALS) VALUES
	(1, 'ΤΕΜ', 'Τεμάχια', 0),
	(2, 'ΚΙΛ', 'Κιλά', 3);

INSERT INTO customer (id, comid, code, name, afm, DOYID, cntid, curid, geoid, street1, zipcode1, city1,
	district1, phone11, email, fpastatus, isactive, afmstate, isindividual, crdlimit, defaultdiscount,
	entrydate) VALUES
	(1, '1', '30-0001', 'ΠΑΠΑΔΟΠΟΥΛΟΣ ΓΕΩΡΓΙΟΣ', '012345678', 1104, 1, 1, 1, 'Ερμού 25', '10563', 'ΑΘΗΝΑ',
		'ΑΤΤΙΚΗΣ', '2103456789', 'gpapadopoulos@example.gr', 0, 1, 0, 1, 5000, 0, '2020-03-15 00:00:00'),
	(2, '1', '30-0002', 'ΒΟΡΕΙΟΣ ΕΜΠΟΡΙΚΗ Ο.Ε.', '800123456', 4411, 1, 1, 2, 'Τσιμισκή 80', '54622',
		'ΘΕΣΣΑΛΟΝΙΚΗ', 'ΘΕΣΣΑΛΟΝΙΚΗΣ', '2310234567', 'info@voreios.example.gr', 0, 1, 0, 0, 10000, 5,
		'2021-06-01 00:00:00'),
	(3, '1', '30-0003', 'ΚΥΠΡΙΑΚΗ ΔΙΑΝΟΜΗ ΛΤΔ', 'CY10123456X', NULL, 2, 1, NULL, 'Μακαρίου 12', '1065',
		'ΛΕΥΚΩΣΙΑ', NULL, '+35722123456', 'orders@kypriaki.example.com', 1, 1, 0, 0, 20000, 0,
		'2022-09-20 00:00:00');

INSERT INTO supplier (id, comid, code, name, afm, DOYID, cntid, curid, geoid, street1, zipcode1, city1,
	phone11, email, fpastatus, isactive, afmstate, defaultdiscount, entrydate) VALUES
	(1, '1', '50-0001', 'ΕΛΛΗΝΙΚΑ ΧΑΡΤΙΚΑ Α.Ε.', '094111222', 1101, 1, 1, 1, 'Πειραιώς 150', '11854',
		'ΑΘΗΝΑ', '2103450000', 'sales@xartika.example.gr', 0, 1, 0, 0, '2019-01-10 00:00:00'),
	(2, '1', '50-0002', 'OFFICE SUPPLIES INC.', '98-7654321', NULL, 4, 2, NULL, '350 Fifth Avenue', '10118',
		'NEW YORK', '+12125550100', 'export@officesupplies.example.com', 1, 1, 0, 0, '2023-02-01 00:00:00');

INSERT INTO material (id, comid, code, description, MU1, vtcid, curid, purcurid, itemtype, MTRMODE,
	isactive, notactive, whsprice, rtlprice, purprice, lastbuyprice, stdcost, defaultdiscount,
	allowtrade, entrydate) VALUES
	(1, '1', 'ΧΑΡ-001', 'Χαρτί φωτοτυπικό Α4 500φ', 1, 1, 1, 1, 1, 0, 1, 0, 3.20, 4.50, 2.40, 2.40, 2.40, 0,
		0, '2020-01-01 00:00:00'),
	(2, '1', 'ΒΙΒ-010', 'Βιβλίο λογιστικής', 1, 3, 1, 1, 1, 0, 1, 0, 18.00, 25.00, 12.50, 12.50, 12.50, 0,
		0, '2021-05-10 00:00:00'),
	(3, '1', 'ΚΑΦ-100', 'Καφές φίλτρου 1kg', 2, 2, 1, 1, 1, 0, 1, 0, 11.00, 14.90, 8.30, 8.30, 8.30, 0,
		0, '2022-03-01 00:00:00');
