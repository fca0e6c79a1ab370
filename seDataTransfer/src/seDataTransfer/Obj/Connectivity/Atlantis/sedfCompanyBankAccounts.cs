/*
 * Reads one company's bank accounts from the source bankaccount table for migration. Init runs the
 * base setup and then sets this entry's name, description, sizing and matching key.
 * SetColumnCaptions supplies display captions keyed by upper-cased result column names.
 * GetStatement returns the SQL, which needs a @CompanyId value and gives one row per bankaccount
 * row of that company, with code and name from three user-defined lookup tables. The attribute
 * registers the entry for the Atlantis system type under the class name, taken through nameof so a
 * rename keeps the two in step.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Migration entry for company bank accounts, read from bankaccount for one company.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfCompanyBankAccounts))]
    public class sedfCompanyBankAccounts : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// No ExecOrder is set here, so this entry keeps whatever order the base setup leaves,
        /// unlike the customer entries, which set 103 and 105 explicitly.
        /// </summary>
        public override void Init()
        {
            // Called before the assignments below, so their values are the final ones for these
            // properties, whatever the base setup assigns to them.
            base.Init();
            // AutoSize is off here, unlike the other entries, so column widths are not fitted to
            // the data.
            Properties.AutoSize = false;
            // Name is set on its own and differs from the registration key, which is the class
            // name sedfCompanyBankAccounts.
            Properties.Name = "CompanyBankAccounts";
            // The description text comes from the resource strings, so changing it means changing
            // the resources, not this line.
            Properties.Description = seResources.sCompanyBankAccounts;
            // Source and target rows are matched on account number on both sides, so two accounts
            // with the same number in one company cannot be told apart.
            Properties.EntityMapping = new Tuple<string, string>("HEACCOUNTNUMBER", "HEACCOUNTNUMBER");

        }
        /// <summary>
        /// The collection initializer calls Add for each pair, so a repeated key throws
        /// ArgumentException as soon as the captions are built. The three array entries pass 1, 2
        /// or 3 as the format argument, for example string.Format(seCaptions.sUserDefArrayCode,
        /// "1") for HEUSERDEFARRAY01CODE. Query columns without an alias keep their own name, which
        /// is why domaintype and abcmask appear as DOMAINTYPE and ABCMASK.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Keys are the upper-case forms of the query aliases. HECMBRID has no matching column
            // in the query, which returns the bank branch as hebkbrid.
            var captions = new Dictionary<string, string>
            {
                          { "DOMAINTYPE"               , seCaptions.sType                     },
                          { "HEBANKACCOUNTID"          , seCaptions.sBankAccountID            },
                          { "ACCOUNTDOMAINDESCR"       , seCaptions.sDomain                   },
                          { "HECODE"                   , seCaptions.sCode                     },
                          { "HEBANKID"                 , seCaptions.sBankid                   },
                          { "HEBKBRID"                 , seCaptions.sBankBranchID             },
                          { "HECURRID"                 , seCaptions.sCurrencyID               },
                          { "HENAME"                   , seCaptions.sName                     },
                          { "HEACCOUNTNUMBER"            , seCaptions.sAccountNumber            },
                          { "HEIBAN"                   , seCaptions.sIban                     },
                          { "HECOMPANYBRANCHID"        , seCaptions.sCompBranchID             },
                          { "HEACCPREFIX"              , seCaptions.sAccPrefix01              },
                          { "HECOMMENTS"               , seCaptions.sComments                 },
                          { "HEUSERDEFTEXT01"          , seCaptions.sUserdeftext01            },
                          { "HEUSERDEFTEXT02"          , seCaptions.sUserdeftext02            },
                          { "HEUSERDEFTEXT03"          , seCaptions.sUserdeftext03            },
                          { "HEUSERDEFTEXT04"          , seCaptions.sUserdeftext04            },
                          { "HEUSERDEFTEXT05"          , seCaptions.sUserdeftext05            },
                          { "HEUSERDEFTEXT06"          , seCaptions.sUserdeftext06            },
                          { "HEUSERDEFNUM01"           , seCaptions.sUserdefnum01             },
                          { "HEUSERDEFNUM02"           , seCaptions.sUserdefnum02             },
                          { "HEUSERDEFNUM03"           , seCaptions.sUserdefnum03             },
                          { "HEUSERDEFNUM04"           , seCaptions.sUserdefnum04             },
                          { "HEUSERDEFNUM05"           , seCaptions.sUserdefnum05             },
                          { "HEUSERDEFNUM06"           , seCaptions.sUserdefnum06             },
                          { "HEUSERDEFDATE01"          , seCaptions.sUserdefdate01            },
                          { "HEUSERDEFDATE02"          , seCaptions.sUserdefdate02            },
                          { "HEUSERDEFDATE03"          , seCaptions.sUserdefdate03            },
                          { "HEUSERDEFARRAY01CODE"     , string.Format(seCaptions.sUserDefArrayCode, 1.ToString())},
                          { "HEUSERDEFARRAY02CODE"     , string.Format(seCaptions.sUserDefArrayCode, 2.ToString())},
                          { "HEUSERDEFARRAY03CODE"     , string.Format(seCaptions.sUserDefArrayCode, 3.ToString())},
                          { "HEUSERDEFARRAY01NAME"     , string.Format(seCaptions.sUserDefArrayName, 1.ToString())},
                          { "HEUSERDEFARRAY02NAME"     , string.Format(seCaptions.sUserDefArrayName, 2.ToString())},
                          { "HEUSERDEFARRAY03NAME"     , string.Format(seCaptions.sUserDefArrayName, 3.ToString())},
                          { "HEISACTIVE"               , seCaptions.sActive                   },
                          { "HETIN"                    , seCaptions.sTIN                      },
                          { "ABCMASK"                  , seCaptions.sABCMask                  },
                          { "HECMBRID"                 , seCaptions.sCompBranchID             },
                          { "HEPAYABLEACCPREFIX"       , seCaptions.sAccPrefix02              },
            };
            // Assigns a new dictionary, so any captions set earlier are replaced rather than
            // merged.
            Properties.Captions = captions;
        }
        /// <summary>
        /// The company is the only filter. isactive is returned as heisactive and not filtered, so
        /// inactive accounts are read too, unlike the company query, which keeps only isactive = 1.
        /// Each lookup join also matches comid, so a codeid from another company's table is not
        /// picked up. The string is verbatim and interpolated but has no holes, so a literal brace
        /// added to it has to be doubled.
        /// </summary>
        protected override string GetStatement()
        {
            // Domaintype 0 and 1 get fixed Greek labels, and any other value gives NULL. The three
            // user-defined lookups are left joins restricted to domaintype 3, so an account
            // without a value, or with no match, keeps its row and gets NULL code and name.
            // myfnotobject and closingdate are returned but have no caption.
            return $@"select
                    bankaccount.id  hebankaccountid
                ,bankaccount.domaintype
                ,case bankaccount.domaintype
                    when 0 then 'Τραπ.Λογαριασμός'
                    when 1 then  'Χρηματοοικονομικός Λογαριασμός'
                end accountdomaindescr
                ,bankaccount.code  hecode
                ,bankaccount.descr hename
                ,bankaccount.baccnumber  heaccountnumber
                ,bankaccount.bbrid hebkbrid
                ,bankaccount.bnkid hebankid
                ,bankaccount.curid hecurrid
                ,bankaccount.braid hecompanybranchid
                ,bankaccount.accmask HEACCPREFIX
                ,remarks hecomments
                ,accmaskbill  hepayableaccprefix
                ,fldstring1  heuserdeftext01
                ,fldstring2  heuserdeftext02
                ,fldstring3 heuserdeftext03
                ,fldstring4 heuserdeftext04
                ,fldstring5 heuserdeftext05
                ,fldstring6 heuserdeftext06
                ,fldfloat1 heuserdefnum01
                ,fldfloat2 heuserdefnum02
                ,fldfloat3 heuserdefnum03
                ,fldfloat4 heuserdefnum04
                ,fldfloat5 heuserdefnum05
                ,fldfloat6 heuserdefnum06
                ,flddate1 heuserdefdate01
                ,flddate2 heuserdefdate02
                ,flddate3 heuserdefdate03
                ,tbl1.codeid heUserDefArray01Code
                ,tbl1.descr heUserDefArray01Name
                ,tbl2.codeid heUserDefArray02Code
                ,tbl2.descr heUserDefArray02Name
                ,tbl3.codeid heUserDefArray03Code
                ,tbl3.descr heUserDefArray03Name
                ,abcmask
                ,iban heiban
                ,isactive  heisactive 
                ,afm  hetin
                ,myfnotobject
                ,closingdate
                    from bankaccount
                left join fldcustbl1 tbl1 on tbl1.codeid=bankaccount.fltid1 and tbl1.comid=bankaccount.comid and tbl1.domaintype=3
                left join fldcustbl2 tbl2 on tbl2.codeid=bankaccount.fltid2 and tbl2.comid=bankaccount.comid and tbl2.domaintype=3
                left join fldcustbl3 tbl3 on tbl3.codeid=bankaccount.fltid3 and tbl3.comid=bankaccount.comid and tbl3.domaintype=3
                where bankaccount.comid=@CompanyId";
        }
    }
}
