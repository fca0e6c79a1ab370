/*
 * Expands each row's size columns in STORECOLORSIZE into one row per document line, item, color
 * and size position with a nonzero quantity. Rows are limited to the current company and a
 * document date range. The statement builds its SQL text at run time, so the number of size
 * columns is read from the table itself. Init names the entity, and SetColumnCaptions replaces the
 * base captions.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfDocColorSizeAnalysis))]
    public class sedfDocColorSizeAnalysis : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // STUFF with FOR XML PATH joins ", [name]" for every STORECOLORSIZE column whose name
            // starts with size and that is not in the clustered index (index_id 1), then drops the
            // leading ", ". For example, size1 and size2 become "[size1], [size2]".
            return $@"declare @SQL nvarchar(max)
                select @SQL = 'select 
                 [stosizes].[ftrid] hedocumentid
                ,[stosizes].[stlid] helineid 
                ,[stosizes].[iteid] heitemid 
                ,[stosizes].[COLORCODE]  hecolorcode
                ,[stosizes].[COLINENO] hecolineno
                ,cast(replace(stosizes.size,''size'','''') as smallint ) hesizepos
                ,[value] AQTY
                ,mat.mainszlid
                from
                (select *
                from [STORECOLORSIZE]
                unpivot (   
                    value for size in (
                        ' + STUFF((
                    select ', [' + c.name + ']'
                    from sys.columns c with(nolock)
                    left join (
                        select i.[object_id], i.column_id
                        from sys.index_columns i with(nolock)
                        where i.index_id = 1 
                    ) i on c.[object_id] = i.[object_id] and c.column_id = i.column_id
                    where c.[object_id] = object_id('STORECOLORSIZE')
                        and i.[object_id] is null and c.name like 'size%'
                    for xml path(''), type).value('.', 'nvarchar(max)'), 1, 2, '') + '
                    )
                ) unpiv
 
                ) stosizes 
                inner join fintrade ftr on stosizes.ftrid=ftr.id 
                inner join material mat on mat.id = stosizes.iteid and mat.comid=ftr.comid
                where 
                ftr.comid=@COMPANY and 
                (convert(date,ftr.ftrdate) >= convert(date, @HESTARTDATE ) and 
                 convert(date,ftr.ftrdate) <= convert(date, @TODATE ) ) and
                stosizes.[value] <> 0 ' 
                exec sys.sp_executesql @SQL , N'@COMPANY nvarchar(max),@HESTARTDATE DATETIME,@TODATE DATETIME',@COMPANY=@CompanyId,@HESTARTDATE=@dateFrom,@TODATE=@dateTo";
        }


        public override void Init()
        {
            base.Init();
            Properties.Name = "DocColorSizeAnalysis";
            Properties.Description = seResources.sDocColorSizeAnalysis;
            Properties.AutoSize = true;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            var captions = new Dictionary<string, string>
            {
                 { "HEDOCUMENTID", seCaptions.sDocID },
                { "HELINEID", seCaptions.sDocLineID },
                {"HEITEMID", seCaptions.sItemID },
                {"HECOLORCODE", seCaptions.sColorCode },
                {"HESIZEPOS", seCaptions.sSizePos },
                { "AQTY", seCaptions.sQtyA },
            };
            // Assigning a new dictionary discards whatever base.SetColumnCaptions set, so only
            // these six columns get captions.
            Properties.Captions = captions;
        }
    }

}
