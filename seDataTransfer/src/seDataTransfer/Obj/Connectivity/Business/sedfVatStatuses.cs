/*
 * Supplies the SQL that reads tax zones from APA_TZon as VAT statuses and derives HEVATSTATUS from
 * the exact description text.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfVatStatuses))]
    public class sedfVatStatuses : sedfVatStatusesBase
    {
        protected override string GetStatement()
        {
            // The five listed descriptions map, in order, to 0, 1, 2, 3 and 3. Any other
            // description, including one that differs in spelling, falls back to 0.
            return @"Select 
						IDTZon HESTATUSID,
						Cd HECODE, 
						Dscr HENAME,
						case Dscr when 'ΚΑΝΟΝΙΚΟΣ' then 0 when 'ΜΕΙΩΜΕΝΟΣ' then 1 when 'ΑΠΑΛΛΑΣΣΟΜΕΝΑ' then 2 when 'ΕΞΑΓΩΓΩΝ' then 3 when 'ΕΙΣΑΓΩΓΩΝ' then 3 else 0 end HEVATSTATUS
						from APA_TZon";
        }
    }
}
