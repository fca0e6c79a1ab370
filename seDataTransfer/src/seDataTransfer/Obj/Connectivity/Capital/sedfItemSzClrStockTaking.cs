/*
 * Reads stock-taking quantities from the SMCS table and returns them with one row per size
 * position instead of one wide row per record. Each record stores a 20 by 24 grid of values in
 * columns named SMCSSIZEnCOLOURm. The single SQL statement turns that grid into up to 20 rows per
 * record, tagged with SIZEPOS 1 to 20, and each row carries 24 HECOLOR columns. The class holds no
 * state: it only supplies this SQL text by overriding GetStatement from its entity base type, and
 * it is tagged with a migration attribute.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// The third attribute argument repeats the class name as a string. Renaming the class does not
    /// update that string, so the two must be kept in step by hand.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfItemSzClrStockTaking")]
    public class sedfItemSzClrStockTaking : global::seDataTransfer.Obj.Connectivity.Entities.sedfItemSzClrStockTakingBase
    {
        /// <summary>
        /// Builds the result from 20 SELECT branches joined by UNION, one branch per size position.
        /// Every branch repeats the same three key columns: HERECORDID from SMCSFILEID, HEITEMID
        /// from SFILEID and HESTOCKSPACEID from SMCSPLACE. It then adds the literal SIZEPOS and the
        /// 24 colour columns of that size, so each row has 28 columns. For example, an SMCS row
        /// with SMCSSOURCE = 0 gives 20 rows. Its SIZEPOS 3 row holds SMCSSIZE3COLOUR1 through
        /// SMCSSIZE3COLOUR24 as HECOLOR1 through HECOLOR24.
        /// </summary>
        protected override string GetStatement()
        {
            // UNION takes its column names and order from the first branch, and it pairs later
            // branches with it by position, not by alias. Every branch must therefore list the
            // same 28 columns in the same order with compatible types, or values land under the
            // wrong HECOLOR name. Each branch filters on SMCSSOURCE = 0, so rows where that column
            // is any other value or NULL are left out of every size position. Because SIZEPOS
            // differs per branch, UNION never merges rows from different sizes. Within one size,
            // though, SMCS rows that match in every selected column collapse into a single row. A
            // 21st size would need another branch in the same shape.
            return @"SELECT 
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,1 AS SIZEPOS
                    ,SMCSSIZE1COLOUR1  AS HECOLOR1
                    ,SMCSSIZE1COLOUR2  AS HECOLOR2
                    ,SMCSSIZE1COLOUR3  AS HECOLOR3
                    ,SMCSSIZE1COLOUR4  AS HECOLOR4
                    ,SMCSSIZE1COLOUR5  AS HECOLOR5
                    ,SMCSSIZE1COLOUR6  AS HECOLOR6
                    ,SMCSSIZE1COLOUR7  AS HECOLOR7
                    ,SMCSSIZE1COLOUR8  AS HECOLOR8
                    ,SMCSSIZE1COLOUR9  AS HECOLOR9
                    ,SMCSSIZE1COLOUR10 AS HECOLOR10
                    ,SMCSSIZE1COLOUR11 AS HECOLOR11
                    ,SMCSSIZE1COLOUR12 AS HECOLOR12
                    ,SMCSSIZE1COLOUR13 AS HECOLOR13
                    ,SMCSSIZE1COLOUR14 AS HECOLOR14
                    ,SMCSSIZE1COLOUR15 AS HECOLOR15
                    ,SMCSSIZE1COLOUR16 AS HECOLOR16
                    ,SMCSSIZE1COLOUR17 AS HECOLOR17
                    ,SMCSSIZE1COLOUR18 AS HECOLOR18
                    ,SMCSSIZE1COLOUR19 AS HECOLOR19
                    ,SMCSSIZE1COLOUR20 AS HECOLOR20
                    ,SMCSSIZE1COLOUR21 AS HECOLOR21
                    ,SMCSSIZE1COLOUR22 AS HECOLOR22
                    ,SMCSSIZE1COLOUR23 AS HECOLOR23
                    ,SMCSSIZE1COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,2 AS SIZEPOS
                    ,SMCSSIZE2COLOUR1  AS HECOLOR1
                    ,SMCSSIZE2COLOUR2  AS HECOLOR2
                    ,SMCSSIZE2COLOUR3  AS HECOLOR3
                    ,SMCSSIZE2COLOUR4  AS HECOLOR4
                    ,SMCSSIZE2COLOUR5  AS HECOLOR5
                    ,SMCSSIZE2COLOUR6  AS HECOLOR6
                    ,SMCSSIZE2COLOUR7  AS HECOLOR7
                    ,SMCSSIZE2COLOUR8  AS HECOLOR8
                    ,SMCSSIZE2COLOUR9  AS HECOLOR9
                    ,SMCSSIZE2COLOUR10 AS HECOLOR10
                    ,SMCSSIZE2COLOUR11 AS HECOLOR11
                    ,SMCSSIZE2COLOUR12 AS HECOLOR12
                    ,SMCSSIZE2COLOUR13 AS HECOLOR13
                    ,SMCSSIZE2COLOUR14 AS HECOLOR14
                    ,SMCSSIZE2COLOUR15 AS HECOLOR15
                    ,SMCSSIZE2COLOUR16 AS HECOLOR16
                    ,SMCSSIZE2COLOUR17 AS HECOLOR17
                    ,SMCSSIZE2COLOUR18 AS HECOLOR18
                    ,SMCSSIZE2COLOUR19 AS HECOLOR19
                    ,SMCSSIZE2COLOUR20 AS HECOLOR20
                    ,SMCSSIZE2COLOUR21 AS HECOLOR21
                    ,SMCSSIZE2COLOUR22 AS HECOLOR22
                    ,SMCSSIZE2COLOUR23 AS HECOLOR23
                    ,SMCSSIZE2COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,3 AS SIZEPOS
                    ,SMCSSIZE3COLOUR1  AS HECOLOR1
                    ,SMCSSIZE3COLOUR2  AS HECOLOR2
                    ,SMCSSIZE3COLOUR3  AS HECOLOR3
                    ,SMCSSIZE3COLOUR4  AS HECOLOR4
                    ,SMCSSIZE3COLOUR5  AS HECOLOR5
                    ,SMCSSIZE3COLOUR6  AS HECOLOR6
                    ,SMCSSIZE3COLOUR7  AS HECOLOR7
                    ,SMCSSIZE3COLOUR8  AS HECOLOR8
                    ,SMCSSIZE3COLOUR9  AS HECOLOR9
                    ,SMCSSIZE3COLOUR10 AS HECOLOR10
                    ,SMCSSIZE3COLOUR11 AS HECOLOR11
                    ,SMCSSIZE3COLOUR12 AS HECOLOR12
                    ,SMCSSIZE3COLOUR13 AS HECOLOR13
                    ,SMCSSIZE3COLOUR14 AS HECOLOR14
                    ,SMCSSIZE3COLOUR15 AS HECOLOR15
                    ,SMCSSIZE3COLOUR16 AS HECOLOR16
                    ,SMCSSIZE3COLOUR17 AS HECOLOR17
                    ,SMCSSIZE3COLOUR18 AS HECOLOR18
                    ,SMCSSIZE3COLOUR19 AS HECOLOR19
                    ,SMCSSIZE3COLOUR20 AS HECOLOR20
                    ,SMCSSIZE3COLOUR21 AS HECOLOR21
                    ,SMCSSIZE3COLOUR22 AS HECOLOR22
                    ,SMCSSIZE3COLOUR23 AS HECOLOR23
                    ,SMCSSIZE3COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,4 AS SIZEPOS
                    ,SMCSSIZE4COLOUR1  AS HECOLOR1
                    ,SMCSSIZE4COLOUR2  AS HECOLOR2
                    ,SMCSSIZE4COLOUR3  AS HECOLOR3
                    ,SMCSSIZE4COLOUR4  AS HECOLOR4
                    ,SMCSSIZE4COLOUR5  AS HECOLOR5
                    ,SMCSSIZE4COLOUR6  AS HECOLOR6
                    ,SMCSSIZE4COLOUR7  AS HECOLOR7
                    ,SMCSSIZE4COLOUR8  AS HECOLOR8
                    ,SMCSSIZE4COLOUR9  AS HECOLOR9
                    ,SMCSSIZE4COLOUR10 AS HECOLOR10
                    ,SMCSSIZE4COLOUR11 AS HECOLOR11
                    ,SMCSSIZE4COLOUR12 AS HECOLOR12
                    ,SMCSSIZE4COLOUR13 AS HECOLOR13
                    ,SMCSSIZE4COLOUR14 AS HECOLOR14
                    ,SMCSSIZE4COLOUR15 AS HECOLOR15
                    ,SMCSSIZE4COLOUR16 AS HECOLOR16
                    ,SMCSSIZE4COLOUR17 AS HECOLOR17
                    ,SMCSSIZE4COLOUR18 AS HECOLOR18
                    ,SMCSSIZE4COLOUR19 AS HECOLOR19
                    ,SMCSSIZE4COLOUR20 AS HECOLOR20
                    ,SMCSSIZE4COLOUR21 AS HECOLOR21
                    ,SMCSSIZE4COLOUR22 AS HECOLOR22
                    ,SMCSSIZE4COLOUR23 AS HECOLOR23
                    ,SMCSSIZE4COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,5 AS SIZEPOS
                    ,SMCSSIZE5COLOUR1  AS HECOLOR1
                    ,SMCSSIZE5COLOUR2  AS HECOLOR2
                    ,SMCSSIZE5COLOUR3  AS HECOLOR3
                    ,SMCSSIZE5COLOUR4  AS HECOLOR4
                    ,SMCSSIZE5COLOUR5  AS HECOLOR5
                    ,SMCSSIZE5COLOUR6  AS HECOLOR6
                    ,SMCSSIZE5COLOUR7  AS HECOLOR7
                    ,SMCSSIZE5COLOUR8  AS HECOLOR8
                    ,SMCSSIZE5COLOUR9  AS HECOLOR9
                    ,SMCSSIZE5COLOUR10 AS HECOLOR10
                    ,SMCSSIZE5COLOUR11 AS HECOLOR11
                    ,SMCSSIZE5COLOUR12 AS HECOLOR12
                    ,SMCSSIZE5COLOUR13 AS HECOLOR13
                    ,SMCSSIZE5COLOUR14 AS HECOLOR14
                    ,SMCSSIZE5COLOUR15 AS HECOLOR15
                    ,SMCSSIZE5COLOUR16 AS HECOLOR16
                    ,SMCSSIZE5COLOUR17 AS HECOLOR17
                    ,SMCSSIZE5COLOUR18 AS HECOLOR18
                    ,SMCSSIZE5COLOUR19 AS HECOLOR19
                    ,SMCSSIZE5COLOUR20 AS HECOLOR20
                    ,SMCSSIZE5COLOUR21 AS HECOLOR21
                    ,SMCSSIZE5COLOUR22 AS HECOLOR22
                    ,SMCSSIZE5COLOUR23 AS HECOLOR23
                    ,SMCSSIZE5COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,6 AS SIZEPOS
                    ,SMCSSIZE6COLOUR1  AS HECOLOR1
                    ,SMCSSIZE6COLOUR2  AS HECOLOR2
                    ,SMCSSIZE6COLOUR3  AS HECOLOR3
                    ,SMCSSIZE6COLOUR4  AS HECOLOR4
                    ,SMCSSIZE6COLOUR5  AS HECOLOR5
                    ,SMCSSIZE6COLOUR6  AS HECOLOR6
                    ,SMCSSIZE6COLOUR7  AS HECOLOR7
                    ,SMCSSIZE6COLOUR8  AS HECOLOR8
                    ,SMCSSIZE6COLOUR9  AS HECOLOR9
                    ,SMCSSIZE6COLOUR10 AS HECOLOR10
                    ,SMCSSIZE6COLOUR11 AS HECOLOR11
                    ,SMCSSIZE6COLOUR12 AS HECOLOR12
                    ,SMCSSIZE6COLOUR13 AS HECOLOR13
                    ,SMCSSIZE6COLOUR14 AS HECOLOR14
                    ,SMCSSIZE6COLOUR15 AS HECOLOR15
                    ,SMCSSIZE6COLOUR16 AS HECOLOR16
                    ,SMCSSIZE6COLOUR17 AS HECOLOR17
                    ,SMCSSIZE6COLOUR18 AS HECOLOR18
                    ,SMCSSIZE6COLOUR19 AS HECOLOR19
                    ,SMCSSIZE6COLOUR20 AS HECOLOR20
                    ,SMCSSIZE6COLOUR21 AS HECOLOR21
                    ,SMCSSIZE6COLOUR22 AS HECOLOR22
                    ,SMCSSIZE6COLOUR23 AS HECOLOR23
                    ,SMCSSIZE6COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,7 AS SIZEPOS
                    ,SMCSSIZE7COLOUR1  AS HECOLOR1
                    ,SMCSSIZE7COLOUR2  AS HECOLOR2
                    ,SMCSSIZE7COLOUR3  AS HECOLOR3
                    ,SMCSSIZE7COLOUR4  AS HECOLOR4
                    ,SMCSSIZE7COLOUR5  AS HECOLOR5
                    ,SMCSSIZE7COLOUR6  AS HECOLOR6
                    ,SMCSSIZE7COLOUR7  AS HECOLOR7
                    ,SMCSSIZE7COLOUR8  AS HECOLOR8
                    ,SMCSSIZE7COLOUR9  AS HECOLOR9
                    ,SMCSSIZE7COLOUR10 AS HECOLOR10
                    ,SMCSSIZE7COLOUR11 AS HECOLOR11
                    ,SMCSSIZE7COLOUR12 AS HECOLOR12
                    ,SMCSSIZE7COLOUR13 AS HECOLOR13
                    ,SMCSSIZE7COLOUR14 AS HECOLOR14
                    ,SMCSSIZE7COLOUR15 AS HECOLOR15
                    ,SMCSSIZE7COLOUR16 AS HECOLOR16
                    ,SMCSSIZE7COLOUR17 AS HECOLOR17
                    ,SMCSSIZE7COLOUR18 AS HECOLOR18
                    ,SMCSSIZE7COLOUR19 AS HECOLOR19
                    ,SMCSSIZE7COLOUR20 AS HECOLOR20
                    ,SMCSSIZE7COLOUR21 AS HECOLOR21
                    ,SMCSSIZE7COLOUR22 AS HECOLOR22
                    ,SMCSSIZE7COLOUR23 AS HECOLOR23
                    ,SMCSSIZE7COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,8 AS SIZEPOS
                    ,SMCSSIZE8COLOUR1  AS HECOLOR1
                    ,SMCSSIZE8COLOUR2  AS HECOLOR2
                    ,SMCSSIZE8COLOUR3  AS HECOLOR3
                    ,SMCSSIZE8COLOUR4  AS HECOLOR4
                    ,SMCSSIZE8COLOUR5  AS HECOLOR5
                    ,SMCSSIZE8COLOUR6  AS HECOLOR6
                    ,SMCSSIZE8COLOUR7  AS HECOLOR7
                    ,SMCSSIZE8COLOUR8  AS HECOLOR8
                    ,SMCSSIZE8COLOUR9  AS HECOLOR9
                    ,SMCSSIZE8COLOUR10 AS HECOLOR10
                    ,SMCSSIZE8COLOUR11 AS HECOLOR11
                    ,SMCSSIZE8COLOUR12 AS HECOLOR12
                    ,SMCSSIZE8COLOUR13 AS HECOLOR13
                    ,SMCSSIZE8COLOUR14 AS HECOLOR14
                    ,SMCSSIZE8COLOUR15 AS HECOLOR15
                    ,SMCSSIZE8COLOUR16 AS HECOLOR16
                    ,SMCSSIZE8COLOUR17 AS HECOLOR17
                    ,SMCSSIZE8COLOUR18 AS HECOLOR18
                    ,SMCSSIZE8COLOUR19 AS HECOLOR19
                    ,SMCSSIZE8COLOUR20 AS HECOLOR20
                    ,SMCSSIZE8COLOUR21 AS HECOLOR21
                    ,SMCSSIZE8COLOUR22 AS HECOLOR22
                    ,SMCSSIZE8COLOUR23 AS HECOLOR23
                    ,SMCSSIZE8COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,9 AS SIZEPOS
                    ,SMCSSIZE9COLOUR1  AS HECOLOR1
                    ,SMCSSIZE9COLOUR2  AS HECOLOR2
                    ,SMCSSIZE9COLOUR3  AS HECOLOR3
                    ,SMCSSIZE9COLOUR4  AS HECOLOR4
                    ,SMCSSIZE9COLOUR5  AS HECOLOR5
                    ,SMCSSIZE9COLOUR6  AS HECOLOR6
                    ,SMCSSIZE9COLOUR7  AS HECOLOR7
                    ,SMCSSIZE9COLOUR8  AS HECOLOR8
                    ,SMCSSIZE9COLOUR9  AS HECOLOR9
                    ,SMCSSIZE9COLOUR10 AS HECOLOR10
                    ,SMCSSIZE9COLOUR11 AS HECOLOR11
                    ,SMCSSIZE9COLOUR12 AS HECOLOR12
                    ,SMCSSIZE9COLOUR13 AS HECOLOR13
                    ,SMCSSIZE9COLOUR14 AS HECOLOR14
                    ,SMCSSIZE9COLOUR15 AS HECOLOR15
                    ,SMCSSIZE9COLOUR16 AS HECOLOR16
                    ,SMCSSIZE9COLOUR17 AS HECOLOR17
                    ,SMCSSIZE9COLOUR18 AS HECOLOR18
                    ,SMCSSIZE9COLOUR19 AS HECOLOR19
                    ,SMCSSIZE9COLOUR20 AS HECOLOR20
                    ,SMCSSIZE9COLOUR21 AS HECOLOR21
                    ,SMCSSIZE9COLOUR22 AS HECOLOR22
                    ,SMCSSIZE9COLOUR23 AS HECOLOR23
                    ,SMCSSIZE9COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,10 AS SIZEPOS
                    ,SMCSSIZE10COLOUR1  AS HECOLOR1
                    ,SMCSSIZE10COLOUR2  AS HECOLOR2
                    ,SMCSSIZE10COLOUR3  AS HECOLOR3
                    ,SMCSSIZE10COLOUR4  AS HECOLOR4
                    ,SMCSSIZE10COLOUR5  AS HECOLOR5
                    ,SMCSSIZE10COLOUR6  AS HECOLOR6
                    ,SMCSSIZE10COLOUR7  AS HECOLOR7
                    ,SMCSSIZE10COLOUR8  AS HECOLOR8
                    ,SMCSSIZE10COLOUR9  AS HECOLOR9
                    ,SMCSSIZE10COLOUR10 AS HECOLOR10
                    ,SMCSSIZE10COLOUR11 AS HECOLOR11
                    ,SMCSSIZE10COLOUR12 AS HECOLOR12
                    ,SMCSSIZE10COLOUR13 AS HECOLOR13
                    ,SMCSSIZE10COLOUR14 AS HECOLOR14
                    ,SMCSSIZE10COLOUR15 AS HECOLOR15
                    ,SMCSSIZE10COLOUR16 AS HECOLOR16
                    ,SMCSSIZE10COLOUR17 AS HECOLOR17
                    ,SMCSSIZE10COLOUR18 AS HECOLOR18
                    ,SMCSSIZE10COLOUR19 AS HECOLOR19
                    ,SMCSSIZE10COLOUR20 AS HECOLOR20
                    ,SMCSSIZE10COLOUR21 AS HECOLOR21
                    ,SMCSSIZE10COLOUR22 AS HECOLOR22
                    ,SMCSSIZE10COLOUR23 AS HECOLOR23
                    ,SMCSSIZE10COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,11 AS SIZEPOS
                    ,SMCSSIZE11COLOUR1  AS HECOLOR1
                    ,SMCSSIZE11COLOUR2  AS HECOLOR2
                    ,SMCSSIZE11COLOUR3  AS HECOLOR3
                    ,SMCSSIZE11COLOUR4  AS HECOLOR4
                    ,SMCSSIZE11COLOUR5  AS HECOLOR5
                    ,SMCSSIZE11COLOUR6  AS HECOLOR6
                    ,SMCSSIZE11COLOUR7  AS HECOLOR7
                    ,SMCSSIZE11COLOUR8  AS HECOLOR8
                    ,SMCSSIZE11COLOUR9  AS HECOLOR9
                    ,SMCSSIZE11COLOUR10 AS HECOLOR10
                    ,SMCSSIZE11COLOUR11 AS HECOLOR11
                    ,SMCSSIZE11COLOUR12 AS HECOLOR12
                    ,SMCSSIZE11COLOUR13 AS HECOLOR13
                    ,SMCSSIZE11COLOUR14 AS HECOLOR14
                    ,SMCSSIZE11COLOUR15 AS HECOLOR15
                    ,SMCSSIZE11COLOUR16 AS HECOLOR16
                    ,SMCSSIZE11COLOUR17 AS HECOLOR17
                    ,SMCSSIZE11COLOUR18 AS HECOLOR18
                    ,SMCSSIZE11COLOUR19 AS HECOLOR19
                    ,SMCSSIZE11COLOUR20 AS HECOLOR20
                    ,SMCSSIZE11COLOUR21 AS HECOLOR21
                    ,SMCSSIZE11COLOUR22 AS HECOLOR22
                    ,SMCSSIZE11COLOUR23 AS HECOLOR23
                    ,SMCSSIZE11COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,12 AS SIZEPOS
                    ,SMCSSIZE12COLOUR1  AS HECOLOR1
                    ,SMCSSIZE12COLOUR2  AS HECOLOR2
                    ,SMCSSIZE12COLOUR3  AS HECOLOR3
                    ,SMCSSIZE12COLOUR4  AS HECOLOR4
                    ,SMCSSIZE12COLOUR5  AS HECOLOR5
                    ,SMCSSIZE12COLOUR6  AS HECOLOR6
                    ,SMCSSIZE12COLOUR7  AS HECOLOR7
                    ,SMCSSIZE12COLOUR8  AS HECOLOR8
                    ,SMCSSIZE12COLOUR9  AS HECOLOR9
                    ,SMCSSIZE12COLOUR10 AS HECOLOR10
                    ,SMCSSIZE12COLOUR11 AS HECOLOR11
                    ,SMCSSIZE12COLOUR12 AS HECOLOR12
                    ,SMCSSIZE12COLOUR13 AS HECOLOR13
                    ,SMCSSIZE12COLOUR14 AS HECOLOR14
                    ,SMCSSIZE12COLOUR15 AS HECOLOR15
                    ,SMCSSIZE12COLOUR16 AS HECOLOR16
                    ,SMCSSIZE12COLOUR17 AS HECOLOR17
                    ,SMCSSIZE12COLOUR18 AS HECOLOR18
                    ,SMCSSIZE12COLOUR19 AS HECOLOR19
                    ,SMCSSIZE12COLOUR20 AS HECOLOR20
                    ,SMCSSIZE12COLOUR21 AS HECOLOR21
                    ,SMCSSIZE12COLOUR22 AS HECOLOR22
                    ,SMCSSIZE12COLOUR23 AS HECOLOR23
                    ,SMCSSIZE12COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,13 AS SIZEPOS
                    ,SMCSSIZE13COLOUR1  AS HECOLOR1
                    ,SMCSSIZE13COLOUR2  AS HECOLOR2
                    ,SMCSSIZE13COLOUR3  AS HECOLOR3
                    ,SMCSSIZE13COLOUR4  AS HECOLOR4
                    ,SMCSSIZE13COLOUR5  AS HECOLOR5
                    ,SMCSSIZE13COLOUR6  AS HECOLOR6
                    ,SMCSSIZE13COLOUR7  AS HECOLOR7
                    ,SMCSSIZE13COLOUR8  AS HECOLOR8
                    ,SMCSSIZE13COLOUR9  AS HECOLOR9
                    ,SMCSSIZE13COLOUR10 AS HECOLOR10
                    ,SMCSSIZE13COLOUR11 AS HECOLOR11
                    ,SMCSSIZE13COLOUR12 AS HECOLOR12
                    ,SMCSSIZE13COLOUR13 AS HECOLOR13
                    ,SMCSSIZE13COLOUR14 AS HECOLOR14
                    ,SMCSSIZE13COLOUR15 AS HECOLOR15
                    ,SMCSSIZE13COLOUR16 AS HECOLOR16
                    ,SMCSSIZE13COLOUR17 AS HECOLOR17
                    ,SMCSSIZE13COLOUR18 AS HECOLOR18
                    ,SMCSSIZE13COLOUR19 AS HECOLOR19
                    ,SMCSSIZE13COLOUR20 AS HECOLOR20
                    ,SMCSSIZE13COLOUR21 AS HECOLOR21
                    ,SMCSSIZE13COLOUR22 AS HECOLOR22
                    ,SMCSSIZE13COLOUR23 AS HECOLOR23
                    ,SMCSSIZE13COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,14 AS SIZEPOS
                    ,SMCSSIZE14COLOUR1  AS HECOLOR1
                    ,SMCSSIZE14COLOUR2  AS HECOLOR2
                    ,SMCSSIZE14COLOUR3  AS HECOLOR3
                    ,SMCSSIZE14COLOUR4  AS HECOLOR4
                    ,SMCSSIZE14COLOUR5  AS HECOLOR5
                    ,SMCSSIZE14COLOUR6  AS HECOLOR6
                    ,SMCSSIZE14COLOUR7  AS HECOLOR7
                    ,SMCSSIZE14COLOUR8  AS HECOLOR8
                    ,SMCSSIZE14COLOUR9  AS HECOLOR9
                    ,SMCSSIZE14COLOUR10 AS HECOLOR10
                    ,SMCSSIZE14COLOUR11 AS HECOLOR11
                    ,SMCSSIZE14COLOUR12 AS HECOLOR12
                    ,SMCSSIZE14COLOUR13 AS HECOLOR13
                    ,SMCSSIZE14COLOUR14 AS HECOLOR14
                    ,SMCSSIZE14COLOUR15 AS HECOLOR15
                    ,SMCSSIZE14COLOUR16 AS HECOLOR16
                    ,SMCSSIZE14COLOUR17 AS HECOLOR17
                    ,SMCSSIZE14COLOUR18 AS HECOLOR18
                    ,SMCSSIZE14COLOUR19 AS HECOLOR19
                    ,SMCSSIZE14COLOUR20 AS HECOLOR20
                    ,SMCSSIZE14COLOUR21 AS HECOLOR21
                    ,SMCSSIZE14COLOUR22 AS HECOLOR22
                    ,SMCSSIZE14COLOUR23 AS HECOLOR23
                    ,SMCSSIZE14COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,15 AS SIZEPOS
                    ,SMCSSIZE15COLOUR1  AS HECOLOR1
                    ,SMCSSIZE15COLOUR2  AS HECOLOR2
                    ,SMCSSIZE15COLOUR3  AS HECOLOR3
                    ,SMCSSIZE15COLOUR4  AS HECOLOR4
                    ,SMCSSIZE15COLOUR5  AS HECOLOR5
                    ,SMCSSIZE15COLOUR6  AS HECOLOR6
                    ,SMCSSIZE15COLOUR7  AS HECOLOR7
                    ,SMCSSIZE15COLOUR8  AS HECOLOR8
                    ,SMCSSIZE15COLOUR9  AS HECOLOR9
                    ,SMCSSIZE15COLOUR10 AS HECOLOR10
                    ,SMCSSIZE15COLOUR11 AS HECOLOR11
                    ,SMCSSIZE15COLOUR12 AS HECOLOR12
                    ,SMCSSIZE15COLOUR13 AS HECOLOR13
                    ,SMCSSIZE15COLOUR14 AS HECOLOR14
                    ,SMCSSIZE15COLOUR15 AS HECOLOR15
                    ,SMCSSIZE15COLOUR16 AS HECOLOR16
                    ,SMCSSIZE15COLOUR17 AS HECOLOR17
                    ,SMCSSIZE15COLOUR18 AS HECOLOR18
                    ,SMCSSIZE15COLOUR19 AS HECOLOR19
                    ,SMCSSIZE15COLOUR20 AS HECOLOR20
                    ,SMCSSIZE15COLOUR21 AS HECOLOR21
                    ,SMCSSIZE15COLOUR22 AS HECOLOR22
                    ,SMCSSIZE15COLOUR23 AS HECOLOR23
                    ,SMCSSIZE15COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,16 AS SIZEPOS
                    ,SMCSSIZE16COLOUR1  AS HECOLOR1
                    ,SMCSSIZE16COLOUR2  AS HECOLOR2
                    ,SMCSSIZE16COLOUR3  AS HECOLOR3
                    ,SMCSSIZE16COLOUR4  AS HECOLOR4
                    ,SMCSSIZE16COLOUR5  AS HECOLOR5
                    ,SMCSSIZE16COLOUR6  AS HECOLOR6
                    ,SMCSSIZE16COLOUR7  AS HECOLOR7
                    ,SMCSSIZE16COLOUR8  AS HECOLOR8
                    ,SMCSSIZE16COLOUR9  AS HECOLOR9
                    ,SMCSSIZE16COLOUR10 AS HECOLOR10
                    ,SMCSSIZE16COLOUR11 AS HECOLOR11
                    ,SMCSSIZE16COLOUR12 AS HECOLOR12
                    ,SMCSSIZE16COLOUR13 AS HECOLOR13
                    ,SMCSSIZE16COLOUR14 AS HECOLOR14
                    ,SMCSSIZE16COLOUR15 AS HECOLOR15
                    ,SMCSSIZE16COLOUR16 AS HECOLOR16
                    ,SMCSSIZE16COLOUR17 AS HECOLOR17
                    ,SMCSSIZE16COLOUR18 AS HECOLOR18
                    ,SMCSSIZE16COLOUR19 AS HECOLOR19
                    ,SMCSSIZE16COLOUR20 AS HECOLOR20
                    ,SMCSSIZE16COLOUR21 AS HECOLOR21
                    ,SMCSSIZE16COLOUR22 AS HECOLOR22
                    ,SMCSSIZE16COLOUR23 AS HECOLOR23
                    ,SMCSSIZE16COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,17 AS SIZEPOS
                    ,SMCSSIZE17COLOUR1  AS HECOLOR1
                    ,SMCSSIZE17COLOUR2  AS HECOLOR2
                    ,SMCSSIZE17COLOUR3  AS HECOLOR3
                    ,SMCSSIZE17COLOUR4  AS HECOLOR4
                    ,SMCSSIZE17COLOUR5  AS HECOLOR5
                    ,SMCSSIZE17COLOUR6  AS HECOLOR6
                    ,SMCSSIZE17COLOUR7  AS HECOLOR7
                    ,SMCSSIZE17COLOUR8  AS HECOLOR8
                    ,SMCSSIZE17COLOUR9  AS HECOLOR9
                    ,SMCSSIZE17COLOUR10 AS HECOLOR10
                    ,SMCSSIZE17COLOUR11 AS HECOLOR11
                    ,SMCSSIZE17COLOUR12 AS HECOLOR12
                    ,SMCSSIZE17COLOUR13 AS HECOLOR13
                    ,SMCSSIZE17COLOUR14 AS HECOLOR14
                    ,SMCSSIZE17COLOUR15 AS HECOLOR15
                    ,SMCSSIZE17COLOUR16 AS HECOLOR16
                    ,SMCSSIZE17COLOUR17 AS HECOLOR17
                    ,SMCSSIZE17COLOUR18 AS HECOLOR18
                    ,SMCSSIZE17COLOUR19 AS HECOLOR19
                    ,SMCSSIZE17COLOUR20 AS HECOLOR20
                    ,SMCSSIZE17COLOUR21 AS HECOLOR21
                    ,SMCSSIZE17COLOUR22 AS HECOLOR22
                    ,SMCSSIZE17COLOUR23 AS HECOLOR23
                    ,SMCSSIZE17COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,18 AS SIZEPOS
                    ,SMCSSIZE18COLOUR1  AS HECOLOR1
                    ,SMCSSIZE18COLOUR2  AS HECOLOR2
                    ,SMCSSIZE18COLOUR3  AS HECOLOR3
                    ,SMCSSIZE18COLOUR4  AS HECOLOR4
                    ,SMCSSIZE18COLOUR5  AS HECOLOR5
                    ,SMCSSIZE18COLOUR6  AS HECOLOR6
                    ,SMCSSIZE18COLOUR7  AS HECOLOR7
                    ,SMCSSIZE18COLOUR8  AS HECOLOR8
                    ,SMCSSIZE18COLOUR9  AS HECOLOR9
                    ,SMCSSIZE18COLOUR10 AS HECOLOR10
                    ,SMCSSIZE18COLOUR11 AS HECOLOR11
                    ,SMCSSIZE18COLOUR12 AS HECOLOR12
                    ,SMCSSIZE18COLOUR13 AS HECOLOR13
                    ,SMCSSIZE18COLOUR14 AS HECOLOR14
                    ,SMCSSIZE18COLOUR15 AS HECOLOR15
                    ,SMCSSIZE18COLOUR16 AS HECOLOR16
                    ,SMCSSIZE18COLOUR17 AS HECOLOR17
                    ,SMCSSIZE18COLOUR18 AS HECOLOR18
                    ,SMCSSIZE18COLOUR19 AS HECOLOR19
                    ,SMCSSIZE18COLOUR20 AS HECOLOR20
                    ,SMCSSIZE18COLOUR21 AS HECOLOR21
                    ,SMCSSIZE18COLOUR22 AS HECOLOR22
                    ,SMCSSIZE18COLOUR23 AS HECOLOR23
                    ,SMCSSIZE18COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,19 AS SIZEPOS
                    ,SMCSSIZE19COLOUR1  AS HECOLOR1
                    ,SMCSSIZE19COLOUR2  AS HECOLOR2
                    ,SMCSSIZE19COLOUR3  AS HECOLOR3
                    ,SMCSSIZE19COLOUR4  AS HECOLOR4
                    ,SMCSSIZE19COLOUR5  AS HECOLOR5
                    ,SMCSSIZE19COLOUR6  AS HECOLOR6
                    ,SMCSSIZE19COLOUR7  AS HECOLOR7
                    ,SMCSSIZE19COLOUR8  AS HECOLOR8
                    ,SMCSSIZE19COLOUR9  AS HECOLOR9
                    ,SMCSSIZE19COLOUR10 AS HECOLOR10
                    ,SMCSSIZE19COLOUR11 AS HECOLOR11
                    ,SMCSSIZE19COLOUR12 AS HECOLOR12
                    ,SMCSSIZE19COLOUR13 AS HECOLOR13
                    ,SMCSSIZE19COLOUR14 AS HECOLOR14
                    ,SMCSSIZE19COLOUR15 AS HECOLOR15
                    ,SMCSSIZE19COLOUR16 AS HECOLOR16
                    ,SMCSSIZE19COLOUR17 AS HECOLOR17
                    ,SMCSSIZE19COLOUR18 AS HECOLOR18
                    ,SMCSSIZE19COLOUR19 AS HECOLOR19
                    ,SMCSSIZE19COLOUR20 AS HECOLOR20
                    ,SMCSSIZE19COLOUR21 AS HECOLOR21
                    ,SMCSSIZE19COLOUR22 AS HECOLOR22
                    ,SMCSSIZE19COLOUR23 AS HECOLOR23
                    ,SMCSSIZE19COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0
                    UNION
                    SELECT
                        SMCSFILEID  AS HERECORDID
                    ,SFILEID  AS HEITEMID
                    ,SMCSPLACE  AS HESTOCKSPACEID
                    ,20 AS SIZEPOS
                    ,SMCSSIZE20COLOUR1  AS HECOLOR1
                    ,SMCSSIZE20COLOUR2  AS HECOLOR2
                    ,SMCSSIZE20COLOUR3  AS HECOLOR3
                    ,SMCSSIZE20COLOUR4  AS HECOLOR4
                    ,SMCSSIZE20COLOUR5  AS HECOLOR5
                    ,SMCSSIZE20COLOUR6  AS HECOLOR6
                    ,SMCSSIZE20COLOUR7  AS HECOLOR7
                    ,SMCSSIZE20COLOUR8  AS HECOLOR8
                    ,SMCSSIZE20COLOUR9  AS HECOLOR9
                    ,SMCSSIZE20COLOUR10 AS HECOLOR10
                    ,SMCSSIZE20COLOUR11 AS HECOLOR11
                    ,SMCSSIZE20COLOUR12 AS HECOLOR12
                    ,SMCSSIZE20COLOUR13 AS HECOLOR13
                    ,SMCSSIZE20COLOUR14 AS HECOLOR14
                    ,SMCSSIZE20COLOUR15 AS HECOLOR15
                    ,SMCSSIZE20COLOUR16 AS HECOLOR16
                    ,SMCSSIZE20COLOUR17 AS HECOLOR17
                    ,SMCSSIZE20COLOUR18 AS HECOLOR18
                    ,SMCSSIZE20COLOUR19 AS HECOLOR19
                    ,SMCSSIZE20COLOUR20 AS HECOLOR20
                    ,SMCSSIZE20COLOUR21 AS HECOLOR21
                    ,SMCSSIZE20COLOUR22 AS HECOLOR22
                    ,SMCSSIZE20COLOUR23 AS HECOLOR23
                    ,SMCSSIZE20COLOUR24 AS HECOLOR24
                    FROM SMCS WHERE SMCSSOURCE = 0";
        }
    }
}
