/*
 * Reads the current company's fundstrntype rows flagged as credit cards, with their account mask
 * and a card-type description. Init turns on AutoSize, and SetColumnCaptions adds captions for the
 * two extra columns after the base ones.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfCreditCards))]
    public class sedfCreditCards : seDataTransfer.Obj.Connectivity.Entities.sedfCreditCardsBase
    {
        protected override string GetStatement()
        {
            // The CASE has no ELSE, so a paycardtype other than 0, 1 or 2 yields NULL for
            // heCreditCardTypeDescr.
            return $@"select 
                 crecard.codeid hecode
                ,crecard.descr hename
                ,crecard.accmask heaccprefix01
                ,case crecard.paycardtype
                  when 0  then 'Τραπεζική'
                  when 1 then 'Viva Wallet με POS'
                  when 2 then 'Viva Wallet Online'
                 end heCreditCardTypeDescr
                from fundstrntype crecard
                where comid=@CompanyId and crecard.creditcard=1";

        }
        public override void Init()
        {
            base.Init();
            Properties.AutoSize = true;
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Add throws if the base captions already hold this key; the keys are the upper-case
            // forms of the statement's aliases.
            Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
            Properties.Captions.Add("HECREDITCARDTYPEDESCR", seCaptions.sType);
        }
    }
}
