/*
 * Builds the schema of a typed DataSet with eighteen tables. Each table is created and registered
 * first. Foreign key constraints then tie child rows to parent rows, with cascading deletes and
 * key updates. Last, named relations are added for moving between parent and child rows. Most
 * tables hang off ListArea through the pair JobNumber and ListAreaID, while ListArea and Line hang
 * off Job through JobNumber alone. Since EnforceConstraints is on, code filling the tables must
 * insert parent rows before their children. The ShouldSerialize methods return false for every
 * table, and SchemaChanged re-runs InitVars only when it is handed a removal.
 */
namespace LinkCommon.Datasets {
    using System;
    
    
    public partial class CYVEVIAListDS : global::System.Data.DataSet {
        
        /// <summary>
        /// Builds the schema in three passes: tables, then constraints, then relations. The order
        /// matters because each pass uses objects made by the one before it. A second call on the
        /// same instance would try to add tables whose names are already taken in Tables.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName is the root element name used when the DataSet is written to or read
            // from XML, so changing it changes the XML shape.
            this.DataSetName = "CYVEVIAListDS";
            // An empty Prefix writes the DataSet's XML namespace without a prefix.
            this.Prefix = "";
            // With EnforceConstraints true, each row added or changed is checked against the
            // foreign keys below as soon as the change happens. For example, a ListArea row whose
            // JobNumber matches no Job row throws at insert time. A loader that cannot order its
            // inserts would have to turn this off and back on, and turning it back on validates
            // all rows at once.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialized output carry the schema along with the data, so the
            // reading side can rebuild tables and constraints.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Every table is created and added before any constraint or relation is built. The
            // constraints reference these tables' columns, and a DataRelation can only be added
            // when both of its tables belong to this DataSet.
            this.tableJob = new JobDataTable();
            // The order of these Add calls fixes each table's index in the Tables collection.
            base.Tables.Add(this.tableJob);
            this.tableListArea = new ListAreaDataTable();
            base.Tables.Add(this.tableListArea);
            this.tablePipeGroup = new PipeGroupDataTable();
            base.Tables.Add(this.tablePipeGroup);
            this.tablePiece = new PieceDataTable();
            base.Tables.Add(this.tablePiece);
            this.tableMakeOn = new MakeOnDataTable();
            base.Tables.Add(this.tableMakeOn);
            this.tableOutlet = new OutletDataTable();
            base.Tables.Add(this.tableOutlet);
            this.tableBOM = new BOMDataTable();
            base.Tables.Add(this.tableBOM);
            this.tableLoose = new LooseDataTable();
            base.Tables.Add(this.tableLoose);
            this.tableHanger = new HangerDataTable();
            base.Tables.Add(this.tableHanger);
            this.tableAssembly = new AssemblyDataTable();
            base.Tables.Add(this.tableAssembly);
            this.tableAssemblyDetail = new AssemblyDetailDataTable();
            base.Tables.Add(this.tableAssemblyDetail);
            this.tableHangerDetail = new HangerDetailDataTable();
            base.Tables.Add(this.tableHangerDetail);
            this.tablePlasticPipe = new PlasticPipeDataTable();
            base.Tables.Add(this.tablePlasticPipe);
            this.tablePlasticFitting = new PlasticFittingDataTable();
            base.Tables.Add(this.tablePlasticFitting);
            this.tablePlasticStick = new PlasticStickDataTable();
            base.Tables.Add(this.tablePlasticStick);
            // BadItems, like most tables here, becomes a child of ListArea further down.
            this.tableBadItems = new BadItemsDataTable();
            base.Tables.Add(this.tableBadItems);
            this.tableLine = new LineDataTable();
            base.Tables.Add(this.tableLine);
            // Control is added last and takes part in no constraint or relation, so its rows are
            // never checked against any other table or removed by a cascade.
            this.tableControl = new ControlDataTable();
            base.Tables.Add(this.tableControl);
            // Links Job to ListArea on JobNumber, so every ListArea row must carry a JobNumber
            // that exists in Job.
            global::System.Data.ForeignKeyConstraint tblJobtblListArea = new global::System.Data.ForeignKeyConstraint("tblJobtblListArea", new global::System.Data.DataColumn[] {
                        this.tableJob.JobNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn});
            // A foreign key is added to the child table's Constraints collection. Adding it makes
            // the parent columns act as a unique key, so two Job rows with the same JobNumber are
            // rejected while constraints are enforced.
            this.tableListArea.Constraints.Add(tblJobtblListArea);
            // With AcceptRejectRule.None, AcceptChanges or RejectChanges on a Job row leaves the
            // pending changes of its ListArea rows untouched; each child row is accepted or
            // rejected on its own.
            tblJobtblListArea.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Deleting a Job row removes its ListArea rows, and those removals cascade through the
            // ListArea constraints below. For example, deleting Job 100 removes every ListArea
            // with JobNumber 100. That removes the PipeGroup, BOM, Loose, Hanger, Assembly,
            // PlasticPipe, PlasticStick and BadItems rows under them, then the HangerDetail,
            // AssemblyDetail and PlasticFitting rows under those. The Line rows of Job 100 go
            // through FK_Job_Line.
            tblJobtblListArea.DeleteRule = global::System.Data.Rule.Cascade;
            // Changing a Job's JobNumber rewrites the JobNumber of its ListArea rows. That change
            // passes on to the tables keyed on ListArea, so the children keep pointing at their
            // parent.
            tblJobtblListArea.UpdateRule = global::System.Data.Rule.Cascade;
            // The ListArea key is the pair (JobNumber, ListAreaID). Parent and child column arrays
            // are matched by position, so reordering one array without the other would pair unlike
            // columns. The same pair is reused for BOM, Loose, Hanger, Assembly, PlasticPipe,
            // PlasticStick and BadItems.
            global::System.Data.ForeignKeyConstraint FK_ListArea_PipeGroup = new global::System.Data.ForeignKeyConstraint("FK_ListArea_PipeGroup", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePipeGroup.JobNumberColumn,
                        this.tablePipeGroup.ListAreaIDColumn});
            this.tablePipeGroup.Constraints.Add(FK_ListArea_PipeGroup);
            FK_ListArea_PipeGroup.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Deleting a ListArea removes its PipeGroup rows, but Piece rows that point at those
            // PipeGroups through PipeGroup_Line stay, because no constraint backs that link.
            FK_ListArea_PipeGroup.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_PipeGroup.UpdateRule = global::System.Data.Rule.Cascade;
            // Although it is named Line_MakeOn, this constraint links Piece to MakeOn on (PieceID,
            // JobNumber). Piece has no parent constraint, so deleting a Job or ListArea does not
            // remove Piece rows, nor their MakeOn and Outlet rows. Deleting a Piece does remove
            // its MakeOn rows.
            global::System.Data.ForeignKeyConstraint Line_MakeOn = new global::System.Data.ForeignKeyConstraint("Line_MakeOn", new global::System.Data.DataColumn[] {
                        this.tablePiece.PieceIDColumn,
                        this.tablePiece.JobNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableMakeOn.PieceIDColumn,
                        this.tableMakeOn.JobNumberColumn});
            this.tableMakeOn.Constraints.Add(Line_MakeOn);
            Line_MakeOn.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            Line_MakeOn.DeleteRule = global::System.Data.Rule.Cascade;
            Line_MakeOn.UpdateRule = global::System.Data.Rule.Cascade;
            // Line_MakeOn already makes (PieceID, JobNumber) a key in Piece. Adding ListAreaID
            // here narrows the match, so an Outlet whose ListAreaID differs from its Piece's is
            // rejected even when PieceID and JobNumber agree.
            global::System.Data.ForeignKeyConstraint Piece_Outlet = new global::System.Data.ForeignKeyConstraint("Piece_Outlet", new global::System.Data.DataColumn[] {
                        this.tablePiece.PieceIDColumn,
                        this.tablePiece.JobNumberColumn,
                        this.tablePiece.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOutlet.PieceIDColumn,
                        this.tableOutlet.JobNumberColumn,
                        this.tableOutlet.ListAreaIDColumn});
            this.tableOutlet.Constraints.Add(Piece_Outlet);
            Piece_Outlet.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            Piece_Outlet.DeleteRule = global::System.Data.Rule.Cascade;
            Piece_Outlet.UpdateRule = global::System.Data.Rule.Cascade;
            // BOM rows belong to one ListArea and are deleted or rekeyed along with it.
            global::System.Data.ForeignKeyConstraint FK_ListArea_BOM = new global::System.Data.ForeignKeyConstraint("FK_ListArea_BOM", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBOM.JobNumberColumn,
                        this.tableBOM.ListAreaIDColumn});
            this.tableBOM.Constraints.Add(FK_ListArea_BOM);
            FK_ListArea_BOM.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_ListArea_BOM.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_BOM.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint FK_ListArea_Loose = new global::System.Data.ForeignKeyConstraint("FK_ListArea_Loose", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoose.JobNumberColumn,
                        this.tableLoose.ListAreaIDColumn});
            this.tableLoose.Constraints.Add(FK_ListArea_Loose);
            FK_ListArea_Loose.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_ListArea_Loose.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_Loose.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint FK_ListArea_Hanger = new global::System.Data.ForeignKeyConstraint("FK_ListArea_Hanger", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHanger.JobNumberColumn,
                        this.tableHanger.ListAreaIDColumn});
            this.tableHanger.Constraints.Add(FK_ListArea_Hanger);
            FK_ListArea_Hanger.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Hanger rows removed by this cascade in turn trigger FK_Hanger_HangerDetail, so their
            // HangerDetail rows go too.
            FK_ListArea_Hanger.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_Hanger.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint FK_ListArea_Assembly = new global::System.Data.ForeignKeyConstraint("FK_ListArea_Assembly", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAssembly.JobNumberColumn,
                        this.tableAssembly.ListAreaIDColumn});
            this.tableAssembly.Constraints.Add(FK_ListArea_Assembly);
            FK_ListArea_Assembly.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_ListArea_Assembly.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_Assembly.UpdateRule = global::System.Data.Rule.Cascade;
            // AssemblyDetail is keyed to Assembly by ListID alone, without JobNumber. ListID must
            // therefore be unique across all Assembly rows in the DataSet, not just within one
            // job.
            global::System.Data.ForeignKeyConstraint FK_Assembly_AssemblyDetail = new global::System.Data.ForeignKeyConstraint("FK_Assembly_AssemblyDetail", new global::System.Data.DataColumn[] {
                        this.tableAssembly.ListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAssemblyDetail.ListIDColumn});
            this.tableAssemblyDetail.Constraints.Add(FK_Assembly_AssemblyDetail);
            FK_Assembly_AssemblyDetail.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_Assembly_AssemblyDetail.DeleteRule = global::System.Data.Rule.Cascade;
            FK_Assembly_AssemblyDetail.UpdateRule = global::System.Data.Rule.Cascade;
            // HangerDetail likewise follows Hanger by HangerID only, so HangerID has to be unique
            // across every Hanger row loaded here.
            global::System.Data.ForeignKeyConstraint FK_Hanger_HangerDetail = new global::System.Data.ForeignKeyConstraint("FK_Hanger_HangerDetail", new global::System.Data.DataColumn[] {
                        this.tableHanger.HangerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHangerDetail.HangerIDColumn});
            this.tableHangerDetail.Constraints.Add(FK_Hanger_HangerDetail);
            FK_Hanger_HangerDetail.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_Hanger_HangerDetail.DeleteRule = global::System.Data.Rule.Cascade;
            FK_Hanger_HangerDetail.UpdateRule = global::System.Data.Rule.Cascade;
            // The trailing 1 is part of the name shared by this constraint and its relation below,
            // so lookups by name must include it.
            global::System.Data.ForeignKeyConstraint FK_ListArea_PlasticPipe1 = new global::System.Data.ForeignKeyConstraint("FK_ListArea_PlasticPipe1", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlasticPipe.JobNumberColumn,
                        this.tablePlasticPipe.ListAreaIDColumn});
            this.tablePlasticPipe.Constraints.Add(FK_ListArea_PlasticPipe1);
            FK_ListArea_PlasticPipe1.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_ListArea_PlasticPipe1.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_PlasticPipe1.UpdateRule = global::System.Data.Rule.Cascade;
            // Links PlasticFitting to PlasticPipe on (JobNumber, PieceID), making a chain ListArea
            // → PlasticPipe → PlasticFitting. Each PlasticPipe's (JobNumber, PieceID) pair must
            // therefore be unique.
            global::System.Data.ForeignKeyConstraint FK_PlasticPipe_PlasticFitting = new global::System.Data.ForeignKeyConstraint("FK_PlasticPipe_PlasticFitting", new global::System.Data.DataColumn[] {
                        this.tablePlasticPipe.JobNumberColumn,
                        this.tablePlasticPipe.PieceIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlasticFitting.JobNumberColumn,
                        this.tablePlasticFitting.PieceIDColumn});
            this.tablePlasticFitting.Constraints.Add(FK_PlasticPipe_PlasticFitting);
            FK_PlasticPipe_PlasticFitting.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_PlasticPipe_PlasticFitting.DeleteRule = global::System.Data.Rule.Cascade;
            FK_PlasticPipe_PlasticFitting.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint FK_ListArea_PlasticStick = new global::System.Data.ForeignKeyConstraint("FK_ListArea_PlasticStick", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlasticStick.JobNumberColumn,
                        this.tablePlasticStick.ListAreaIDColumn});
            this.tablePlasticStick.Constraints.Add(FK_ListArea_PlasticStick);
            FK_ListArea_PlasticStick.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_ListArea_PlasticStick.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_PlasticStick.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint FK_ListArea_BadItems = new global::System.Data.ForeignKeyConstraint("FK_ListArea_BadItems", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBadItems.JobNumberColumn,
                        this.tableBadItems.ListAreaIDColumn});
            this.tableBadItems.Constraints.Add(FK_ListArea_BadItems);
            FK_ListArea_BadItems.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_ListArea_BadItems.DeleteRule = global::System.Data.Rule.Cascade;
            FK_ListArea_BadItems.UpdateRule = global::System.Data.Rule.Cascade;
            // Line is the only table besides ListArea that depends directly on Job, so a Job
            // delete or JobNumber change cascades here as well.
            global::System.Data.ForeignKeyConstraint FK_Job_Line = new global::System.Data.ForeignKeyConstraint("FK_Job_Line", new global::System.Data.DataColumn[] {
                        this.tableJob.JobNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableLine.JobNumberColumn});
            this.tableLine.Constraints.Add(FK_Job_Line);
            FK_Job_Line.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            FK_Job_Line.DeleteRule = global::System.Data.Rule.Cascade;
            FK_Job_Line.UpdateRule = global::System.Data.Rule.Cascade;
            // Relations give named parent/child navigation through GetChildRows and GetParentRow
            // over the same column pairs as the constraints. The final false stops each relation
            // from creating constraints of its own, so the constraints above, with their cascade
            // rules, are the ones in force.
            this.relationtblJobtblListArea = new global::System.Data.DataRelation("tblJobtblListArea", new global::System.Data.DataColumn[] {
                        this.tableJob.JobNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn}, false);
            this.Relations.Add(this.relationtblJobtblListArea);
            // From a ListArea row, this relation returns the PipeGroup rows that share both its
            // JobNumber and its ListAreaID.
            this.relationFK_ListArea_PipeGroup = new global::System.Data.DataRelation("FK_ListArea_PipeGroup", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePipeGroup.JobNumberColumn,
                        this.tablePipeGroup.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_PipeGroup);
            // Like its constraint, this relation runs from Piece to MakeOn despite the Line prefix
            // in its name; code looking it up must use the name exactly as given.
            this.relationLine_MakeOn = new global::System.Data.DataRelation("Line_MakeOn", new global::System.Data.DataColumn[] {
                        this.tablePiece.PieceIDColumn,
                        this.tablePiece.JobNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableMakeOn.PieceIDColumn,
                        this.tableMakeOn.JobNumberColumn}, false);
            this.Relations.Add(this.relationLine_MakeOn);
            // Lists the three columns in the same order as Piece_Outlet, so the relation and the
            // constraint describe the same link.
            this.relationPiece_Outlet = new global::System.Data.DataRelation("Piece_Outlet", new global::System.Data.DataColumn[] {
                        this.tablePiece.PieceIDColumn,
                        this.tablePiece.JobNumberColumn,
                        this.tablePiece.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOutlet.PieceIDColumn,
                        this.tableOutlet.JobNumberColumn,
                        this.tableOutlet.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationPiece_Outlet);
            this.relationFK_ListArea_BOM = new global::System.Data.DataRelation("FK_ListArea_BOM", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBOM.JobNumberColumn,
                        this.tableBOM.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_BOM);
            this.relationFK_ListArea_Loose = new global::System.Data.DataRelation("FK_ListArea_Loose", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoose.JobNumberColumn,
                        this.tableLoose.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_Loose);
            this.relationFK_ListArea_Hanger = new global::System.Data.DataRelation("FK_ListArea_Hanger", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHanger.JobNumberColumn,
                        this.tableHanger.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_Hanger);
            this.relationFK_ListArea_Assembly = new global::System.Data.DataRelation("FK_ListArea_Assembly", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAssembly.JobNumberColumn,
                        this.tableAssembly.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_Assembly);
            this.relationFK_Assembly_AssemblyDetail = new global::System.Data.DataRelation("FK_Assembly_AssemblyDetail", new global::System.Data.DataColumn[] {
                        this.tableAssembly.ListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAssemblyDetail.ListIDColumn}, false);
            this.Relations.Add(this.relationFK_Assembly_AssemblyDetail);
            this.relationFK_Hanger_HangerDetail = new global::System.Data.DataRelation("FK_Hanger_HangerDetail", new global::System.Data.DataColumn[] {
                        this.tableHanger.HangerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHangerDetail.HangerIDColumn}, false);
            this.Relations.Add(this.relationFK_Hanger_HangerDetail);
            this.relationFK_ListArea_PlasticPipe1 = new global::System.Data.DataRelation("FK_ListArea_PlasticPipe1", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlasticPipe.JobNumberColumn,
                        this.tablePlasticPipe.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_PlasticPipe1);
            this.relationFK_PlasticPipe_PlasticFitting = new global::System.Data.DataRelation("FK_PlasticPipe_PlasticFitting", new global::System.Data.DataColumn[] {
                        this.tablePlasticPipe.JobNumberColumn,
                        this.tablePlasticPipe.PieceIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlasticFitting.JobNumberColumn,
                        this.tablePlasticFitting.PieceIDColumn}, false);
            this.Relations.Add(this.relationFK_PlasticPipe_PlasticFitting);
            this.relationFK_ListArea_PlasticStick = new global::System.Data.DataRelation("FK_ListArea_PlasticStick", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlasticStick.JobNumberColumn,
                        this.tablePlasticStick.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_PlasticStick);
            this.relationFK_ListArea_BadItems = new global::System.Data.DataRelation("FK_ListArea_BadItems", new global::System.Data.DataColumn[] {
                        this.tableListArea.JobNumberColumn,
                        this.tableListArea.ListAreaIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBadItems.JobNumberColumn,
                        this.tableBadItems.ListAreaIDColumn}, false);
            this.Relations.Add(this.relationFK_ListArea_BadItems);
            // Job to Line is the second relation rooted at Job, besides tblJobtblListArea.
            this.relationFK_Job_Line = new global::System.Data.DataRelation("FK_Job_Line", new global::System.Data.DataColumn[] {
                        this.tableJob.JobNumberColumn}, new global::System.Data.DataColumn[] {
                        this.tableLine.JobNumberColumn}, false);
            this.Relations.Add(this.relationFK_Job_Line);
            // PipeGroup_Line has no matching constraint and is created with false, so it is
            // navigation only. A Piece whose combination of JobNumber, ListAreaID, FabColor1,
            // PipeCode, FinishID and IsGalvanized matches no PipeGroup is still accepted. Deleting
            // a PipeGroup leaves its Piece rows in place. Parent lookup succeeds only when all six
            // values match, so a Piece differing in IsGalvanized alone finds no PipeGroup.
            this.relationPipeGroup_Line = new global::System.Data.DataRelation("PipeGroup_Line", new global::System.Data.DataColumn[] {
                        this.tablePipeGroup.JobNumberColumn,
                        this.tablePipeGroup.ListAreaIDColumn,
                        this.tablePipeGroup.FabColor1Column,
                        this.tablePipeGroup.PipeCodeColumn,
                        this.tablePipeGroup.FinishIDColumn,
                        this.tablePipeGroup.IsGalvanizedColumn}, new global::System.Data.DataColumn[] {
                        this.tablePiece.JobNumberColumn,
                        this.tablePiece.ListAreaIDColumn,
                        this.tablePiece.FabColor1Column,
                        this.tablePiece.PipeCodeColumn,
                        this.tablePiece.FinishIDColumn,
                        this.tablePiece.IsGalvanizedColumn}, false);
            this.Relations.Add(this.relationPipeGroup_Line);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeJob() {
            // Returning false tells component-model serialization that the Job table property has
            // nothing to persist on its own; the table's contents go through the DataSet's Tables
            // collection instead. Each ShouldSerialize method below does the same for its table.
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeListArea() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePipeGroup() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePiece() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeMakeOn() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeOutlet() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBOM() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLoose() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeHanger() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAssembly() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAssemblyDetail() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeHangerDetail() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePlasticPipe() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePlasticFitting() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializePlasticStick() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeBadItems() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeLine() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeControl() {
            // Control, though linked to no other table, is handled the same way as the linked
            // tables.
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // The sender is not used, and only removals are acted on; additions and refreshes
            // leave the typed table and relation fields as they are.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                // InitVars is rerun after a removal so the typed fields assigned in InitClass,
                // such as tableJob, are brought back in line with what the collections now hold.
                this.InitVars();
            }
        }
    }
}
