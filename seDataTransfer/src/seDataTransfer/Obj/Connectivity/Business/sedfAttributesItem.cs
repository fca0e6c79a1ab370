/*
 * Migrates characteristic groups from AIC_ChGp into Hercules attributes and attaches each group's
 * values as list items. MappingProperties runs per source row: it sets fixed flags, then reads the
 * rows of the sedfAttributesListsItem item whose attribute id matches and adds one list item for
 * each. AutoResolveChanges runs after the base resolution. It takes the single row of
 * sedfAttributeGroupsItem, finds or creates the Hercules attribute group with that name and
 * replaces its attribute links. Each link comes from a sedfAttributesItem row that has HEPYLONNAME
 * set. It then saves the group and writes the group row back to this item's table.
 */
using System;
using System.Data;
using System.Linq;

using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.SqlOM;

using Reeb.SqlOM;

using Hercules.Libs.Base;
using Hercules.Obj.INF.DataObjects.Attributes;


using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfAttributesItem))]
    public class sedfAttributesItem : sedfAttributesItemBase
    {
        /// <summary>
        /// Every group becomes an active, non-mandatory attribute of kind 3; these constants are
        /// read back in MappingProperties.
        /// </summary>
        protected override string GetStatement()
        {
            return @"Select 
						IDChGp HEATTRIBUTESITEMID,
						Cd HECODE,
						Dscr HENAME,
						1 HEACTIVE, 
						3 HEATTRIBUTEKIND,
						0 HEMANDATORY
						from AIC_ChGp";
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);

            dtobejct.SetValue("Active", Convert.ToInt16(row["HEACTIVE"]));
            dtobejct.SetValue("AttributeKind", Convert.ToInt16(row["HEATTRIBUTEKIND"]));
            dtobejct.SetValue("Mandatory", Convert.ToInt16(row["HEMANDATORY"]));

            // List values are added to the collection owned by the attribute being mapped, so they
            // are saved together with it.
            heAttributesListsItemCollection AttrListsItem = ((heAttributesItemDataObject)dtobejct).AttributesListsItem;

            poSelectQuery query = new poSelectQuery("sedfAttributesListsItem", "AttrListItem");
            query.AddColumns(query.BaseTable, "HEATTRIBUTESITEMID");
            // The filter uses the current source row's group id, so only that group's values are
            // read.
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEATTRIBUTESITEMID"), query.ParameterValue(row["HEATTRIBUTESITEMID"]), CompareOperator.Equal));
            query.AddColumns(query.BaseTable, "*");
            DataSet listItem = AppContext.Db.SqlOmExecuteResultSet(query);
            // An attribute with no values keeps the scalar fields set above and gets no list
            // items.
            if (listItem == null || listItem.Tables.Count == 0 || listItem.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow listRow in listItem.Tables[0].Rows)
            {
                var listDtObj = AttrListsItem.New();
                listDtObj.SetValue("Name", poSys.ConvertToStringOrNull(listRow["HENAME"]));
                listDtObj.SetValue("Code", poSys.ConvertToStringOrNull(listRow["HECODE"]));
                listDtObj.SetValue("Active", Convert.ToInt16(listRow["HEACTIVE"]));

                AttrListsItem.BaseAdd(listDtObj);
            }
        }

        /// <summary>
        /// The group work is skipped when the base resolution logged errors, so a failed attribute
        /// pass never touches the group.
        /// </summary>
        public override poActionLogger AutoResolveChanges()
        {
            var log = new poActionLogger();
            log.Merge(base.AutoResolveChanges());

            if (log.HasErrors())
            {
                return log;
            }

            //Find Attribute Group
            poSelectQuery group = new poSelectQuery("sedfAttributeGroupsItem", "AttrGrpItem");
            group.WherePhrase.Terms.Add(WhereTerm.CreateIsNotNull(SqlExpression.Field("HENAME")));
            group.AddColumns(group.BaseTable, "*");
            DataSet refGroup = AppContext.Db.SqlOmExecuteResultSet(group);

            // Zero or several named group rows both stop here; only the base log is returned and
            // no group is touched.
            if (refGroup == null || refGroup.Tables.Count == 0 || refGroup.Tables[0].Rows.Count != 1)
            {
                return log;
            }

            poDataObjectsGetPath getPath = AppContext.CallObjectMethod<poDataObjectsGetPath>("Hercules", "AttributeGroupsItem", "GetPath");
            getPath.Filters.Add(new poDataObjectsGetPathFilter(poDataObjectsGetPathFilterKind.Equals,
                            "Name",
                            refGroup.Tables[0].Rows[0]["HENAME"]));

            heAttributeGroupsItemCollection attrGrubCol = AppContext.CallObjectMethod<poDataObjectsStorage>("Hercules",
                "AttributeGroupsItem",
                "Get", getPath)
                .CreateCollection<heAttributeGroupsItemCollection>(AppContext);
            if (attrGrubCol == null)
            {
                return log;
            }
            attrGrubCol.Logic.DisableConstraints();
            heAttributeGroupsItemDataObject attrGrubDtObj = attrGrubCol.DataObjects.FirstOrDefault();
            // When no Hercules group has that name, a new one is created and added, so the save
            // below inserts it.
            if (attrGrubDtObj == null)
            {
                attrGrubDtObj = attrGrubCol.New();
                attrGrubCol.Add(attrGrubDtObj);
            }
            attrGrubDtObj.Name = poSys.ConvertToStringOrNull(refGroup.Tables[0].Rows[0]["HENAME"]);
            // Existing links are deleted first so the group ends up with exactly the attributes
            // found below. The loop runs from the end so indices stay valid if Delete removes
            // items.
            for (int idx = attrGrubDtObj.AttrGrpAttributesItem.Count - 1; idx >= 0; idx--)
            {
                attrGrubDtObj.AttrGrpAttributesItem[idx].Delete();
            }

            //Find Attributes
            poSelectQuery attrItems = new poSelectQuery("sedfAttributesItem", "AttrItem");
            attrItems.WherePhrase.Terms.Add(WhereTerm.CreateIsNotNull(SqlExpression.Field("HEPYLONNAME")));
            attrItems.AddColumns(attrItems.BaseTable, "*");
            DataSet attrResult = AppContext.Db.SqlOmExecuteResultSet(attrItems);

            // With no attribute carrying HEPYLONNAME the method returns before saving, so the name
            // change and deletions above are not persisted.
            if (attrResult == null || attrResult.Tables.Count == 0 || attrResult.Tables[0].Rows.Count == 0)
            {
                return log;
            }

            foreach (DataRow attrRow in attrResult.Tables[0].Rows)
            {
                Hercules.Obj.INF.DataObjects.Attributes.heAttrGrpAttributesItemDataObject auxData = null;
                auxData = attrGrubDtObj.AttrGrpAttributesItem.New();
                // The link refers to the attribute by the value in HEPYLONNAME, not by the source
                // id.
                auxData.AtriID = poSys.ConvertToStringOrNull(attrRow["HEPYLONNAME"]);
                auxData.EndEdit();
                attrGrubDtObj.AttrGrpAttributesItem.Add(auxData);
            }

            poDataObjectsSavePath savePath = AppContext.CallObjectMethod<poDataObjectsSavePath>("Hercules",
                    "AttributeGroupsItem",
                    "SavePath");
            try
            {
                log.Merge(AppContext.CallObjectMethod<poActionLogger>("Hercules",
                    "AttributeGroupsItem",
                    "Save",
                        attrGrubCol.Storage,
                        savePath));

                if (!log.HasErrors())
                {
                    // Only created or modified groups count; for example, a newly created group
                    // adds 1 and an unchanged one adds 0.
                    Properties.MappedCount += attrGrubCol.Count(p => p.DataObjectState.In(new poDataObjectState[] { poDataObjectState.Created, poDataObjectState.Modified }));

                    // Renaming the table and keying it on heID lets SaveDataSet write the group
                    // row into this item's own table.
                    refGroup.Tables[0].TableName = Properties.TableName;
                    refGroup.Tables[0].PrimaryKey = new DataColumn[] { refGroup.Tables[0].Columns["heID"] };
                    AppContext.Db.SaveDataSet(refGroup);
                }
            }
            catch (Exception ex)
            {
                // A failed save is reported through the log rather than thrown, so the caller
                // always receives a logger.
                log.Merge(poActionLogger.CreateFromException(ex));
            }
            return log;
        }
    }
}
