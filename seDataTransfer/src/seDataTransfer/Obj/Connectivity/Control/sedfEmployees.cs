/*
 * Exports the company's employees from EMP, filtered by @COMPANYID, with names looked up for tax
 * office, occupation, country and prefecture. GetStatement gives the SQL, Init names the item, and
 * SetColumnCaptions labels every column the query returns.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
  [Obj.Connectivity.Base.sedfMigrationItem("Hercules", Obj.Connectivity.Base.sedfSystemType.Control, "sedfEmployees")]
  public class sedfEmployees : Obj.Connectivity.Base.sedfEntityBase<Obj.Connectivity.Base.sedfMasterProperties>
  {
    protected override string GetStatement()
    {
      // All lookups are left joins, so an employee with a missing or dangling tax office,
      // occupation, country or prefecture ID is still returned, with that name as NULL. Cost per
      // work unit is returned in the user-defined numeric slot HEUSERDEFNUM05. Phone types are
      // constants: 2 for both phones and 4 for the fax, which is returned as phone 3.
      return @"SELECT
 EMP.ID  AS HEMIGRKEY,
 EMP.ABBREVIATION AS HECODE,
 EMP.[NAME] AS HENAME,
 EMP.COSTPERWORKUNIT  AS HEUSERDEFNUM05,
 EMP.INTERNALPHONE AS HEINTERNALPHONE,
 EMP.JOBDESCR  AS HEJOBDESCR,
 EMP.IDENTITYNUM  AS HEIDENTITYNUM,
 EMP.REMARKS  AS HECOMMENTS,
 EMP.AFM AS HETIN,
 EMP.DOYID AS HETFFCID,
 DOY.[NAME] AS HETTFCNAME,
 EMP.OCPID AS HEOCCUPATIONID,
 OCP.[NAME] AS HEOCCUPATION,
 EMP.CNTID  AS HECNTRID,
 CNT.[NAME] AS HECOUNTRYNAME,
 EMP.ZIPCODE AS HEPOSTALCODE,
 EMP.STREET  AS HESTREET,
 EMP.STRNUMBER  AS HESTREETNUMBER,
 EMP.CITY  AS HECITY,
 EMP.PREID AS HEPREFECTUREID,
 PRE.[NAME] AS HEPREFECTURE,
 EMP.MNUID AS HEMNUID,
 2 AS HEPHONETYPE1,
 EMP.PHONE1 AS HEPHONE1,
 2 AS HEPHONETYPE2,
 EMP.PHONE2 AS HEPHONE2,
 4 AS HEPHONETYPE3,
 EMP.FAX  AS HEPHONE3,
 EMP.EMAIL  AS HEEMAIL
FROM EliteUser.EMP EMP
LEFT JOIN EliteUser.OCP OCP ON EMP.OCPID = OCP.ID
LEFT JOIN EliteUser.CNT CNT ON EMP.CNTID = CNT.ID
LEFT JOIN EliteUser.DOY DOY ON EMP.DOYID = DOY.ID
LEFT JOIN EliteUser.PRE PRE ON EMP.PREID = PRE.ID
WHERE COMID =@COMPANYID";
    }

    public override void Init()
    {
      base.Init();
      // These are set after base.Init, so these values are the ones in effect for this item.
      Properties.Name = "Employees";
      Properties.Description = seResources.sEmployees;
    }

    protected override void SetColumnCaptions()
    {
      // Every alias in GetStatement has a key here. HETTFCNAME keeps the same spelling as the
      // query alias, so the two must be changed together.
      base.SetColumnCaptions();
      Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
      Properties.Captions.Add("HECODE", seCaptions.sCode);
      Properties.Captions.Add("HENAME", seCaptions.sName);
      Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
      Properties.Captions.Add("HEINTERNALPHONE", seCaptions.sInternationalPhone);
      Properties.Captions.Add("HEJOBDESCR", seCaptions.sJobDescr);
      Properties.Captions.Add("HEIDENTITYNUM", seCaptions.sIdentityNum);
      Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
      Properties.Captions.Add("HETIN", seCaptions.sTIN);
      Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
      Properties.Captions.Add("HETTFCNAME", seCaptions.sTffcName);
      Properties.Captions.Add("HEOCCUPATIONID", seCaptions.sOccupationID);
      Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
      Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
      Properties.Captions.Add("HECOUNTRYNAME", seCaptions.sCountryName);
      Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
      Properties.Captions.Add("HESTREET", seCaptions.sStreet);
      Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
      Properties.Captions.Add("HECITY", seCaptions.sCity);
      Properties.Captions.Add("HEPREFECTUREID", seCaptions.sPrefectureID);
      Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);
      Properties.Captions.Add("HEMNUID", seCaptions.sMnuID);
      Properties.Captions.Add("HEPHONETYPE1", seCaptions.sPhoneType1);
      Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
      Properties.Captions.Add("HEPHONETYPE2", seCaptions.sPhoneType2);
      Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
      Properties.Captions.Add("HEPHONETYPE3", seCaptions.sPhoneType3);
      Properties.Captions.Add("HEPHONE3", seCaptions.sPhone3);
      Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
    }
  }

}
