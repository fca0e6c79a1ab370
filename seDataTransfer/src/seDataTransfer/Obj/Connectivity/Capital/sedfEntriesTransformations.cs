/*
 * Reads the transfor table to produce one row per link between a source document and a destination
 * document. Each side's document code is resolved from one of four master tables, and trfRecKind
 * is reduced to a two-value hetranstype.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfEntriesTransformations")]
	public class sedfEntriesTransformations : sedfEntityBase<sedfMasterProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.Name = "EntriesTransformations";
			Properties.Description = seResources.sEntriesTransformations;
		}
		protected override string GetStatement()
		{
			// Each side joins all four master tables, but every join also requires its own file
			// value from 12 to 15, so at most one join per side can match and COALESCE takes that
			// join's code. For example, with trfSourceFile 14 and trfSourcePos 500, bmast1 row 500
			// supplies pdDocum; any other file value leaves sourcedoccode NULL. A trfRecKind of 1,
			// 4 or 10 gives hetranstype 3, and anything else, NULL included, gives 8.
			return @"SELECT 
				 trfSourceFile  hesourcefiletype
				,coalesce(VMAST1s.sdDocum,VMAST2s.sodocum, bMAST1s.pdDocum,bMAST2s.podocum)  sourcedoccode
				,trfSourcePos  hesourcedentid
				,trfDestFile hedestfiletype
				,trfDestPos hedestdentid
				, coalesce(VMAST1d.sdDocum, VMAST2d.sodocum, bMAST1d.pdDocum,bMAST2d.podocum) destdoccode
				,trfRecKind  hetransformationkind
				,CASE trfRecKind 
				WHEN 1 THEN 3
				WHEN 4 THEN 3
				when 10 then 3
				else 8
				END hetranstype
				From transfor
				left join vmast1 VMAST1s on vmast1s.sdfileid = trfSourcePos and trfSourceFile=12
				left join vmast1 VMAST1d on vmast1d.sdfileid = trfDestPos and trfDestFile=12
				left join vmast2 VMAST2s on vmast2s.sofileid = trfSourcePos and trfSourceFile=13
				left join vmast2 VMAST2d on vmast2d.sofileid = trfDestPos and trfDestFile=13
				left join bmast1 bMAST1s on bmast1s.pdfileid = trfSourcePos and trfSourceFile=14
				left join bmast1 bMAST1d on bmast1d.pdfileid = trfDestPos and trfDestFile=14
				left join BMAST2 bMAST2s on bMAST2s .pofileid = trfSourcePos and trfSourceFile=15
				left join BMAST2 bMAST2d on bmast2d.pofileid = trfDestPos and trfDestFile=15";
		}
	}
}
