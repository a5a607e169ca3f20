// The listing dataset's tables and rows in the typed-dataset form. Rows read their columns by name.
namespace LinkCommon.Datasets {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    
    [Serializable()]
    public partial class CYVEVIAListDS : DataSet {
        
        /// <summary>
        /// Each table field is null until InitVars sets it. After that it holds the instance
        /// registered in base.Tables under the matching name, and the typed properties below return
        /// exactly that reference.
        /// </summary>
        private JobDataTable tableJob;
        private ListAreaDataTable tableListArea;
        private PipeGroupDataTable tablePipeGroup;
        private PieceDataTable tablePiece;
        private MakeOnDataTable tableMakeOn;
        private OutletDataTable tableOutlet;
        private BOMDataTable tableBOM;
        private LooseDataTable tableLoose;
        private HangerDataTable tableHanger;
        private AssemblyDataTable tableAssembly;
        private AssemblyDetailDataTable tableAssemblyDetail;
        private HangerDetailDataTable tableHangerDetail;
        private PlasticPipeDataTable tablePlasticPipe;
        private PlasticFittingDataTable tablePlasticFitting;
        private PlasticStickDataTable tablePlasticStick;
        private BadItemsDataTable tableBadItems;
        private LineDataTable tableLine;
        private ControlDataTable tableControl;
        /// <summary>
        /// Each relation field holds the DataRelation of the matching name from Relations once
        /// InitVars has run. DataRelationCollection's string indexer returns null for a name it
        /// does not hold, so a field whose relation was never added stays null.
        /// </summary>
        private DataRelation relationtblJobtblListArea;
        private DataRelation relationFK_ListArea_PipeGroup;
        private DataRelation relationLine_MakeOn;
        private DataRelation relationPiece_Outlet;
        private DataRelation relationFK_ListArea_BOM;
        private DataRelation relationFK_ListArea_Loose;
        private DataRelation relationFK_ListArea_Hanger;
        private DataRelation relationFK_ListArea_Assembly;
        private DataRelation relationFK_Assembly_AssemblyDetail;
        private DataRelation relationFK_Hanger_HangerDetail;
        private DataRelation relationFK_ListArea_PlasticPipe1;
        private DataRelation relationFK_PlasticPipe_PlasticFitting;
        private DataRelation relationFK_ListArea_PlasticStick;
        private DataRelation relationFK_ListArea_BadItems;
        private DataRelation relationFK_Job_Line;
        private DataRelation relationPipeGroup_Line;
        
        /// <summary>
        /// BeginInit and EndInit put the dataset in initialization mode while InitClass builds the
        /// tables and relations. The schema-change handler is attached only after InitClass
        /// returns, so building the initial schema raises no SchemaChanged calls. From then on, one
        /// handler instance receives every add or remove on both the Tables and Relations
        /// collections.
        /// </summary>
        public CYVEVIAListDS() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// These accessors return the cached fields with no lookup. If the tables in base.Tables
        /// are replaced, the accessors follow the new tables only after InitVars has run again.
        /// </summary>
        public JobDataTable Job { get { return this.tableJob; } }
        public ListAreaDataTable ListArea { get { return this.tableListArea; } }
        public PipeGroupDataTable PipeGroup { get { return this.tablePipeGroup; } }
        public PieceDataTable Piece { get { return this.tablePiece; } }
        public MakeOnDataTable MakeOn { get { return this.tableMakeOn; } }
        public OutletDataTable Outlet { get { return this.tableOutlet; } }
        public BOMDataTable BOM { get { return this.tableBOM; } }
        public LooseDataTable Loose { get { return this.tableLoose; } }
        public HangerDataTable Hanger { get { return this.tableHanger; } }
        public AssemblyDataTable Assembly { get { return this.tableAssembly; } }
        public AssemblyDetailDataTable AssemblyDetail { get { return this.tableAssemblyDetail; } }
        public HangerDetailDataTable HangerDetail { get { return this.tableHangerDetail; } }
        public PlasticPipeDataTable PlasticPipe { get { return this.tablePlasticPipe; } }
        public PlasticFittingDataTable PlasticFitting { get { return this.tablePlasticFitting; } }
        public PlasticStickDataTable PlasticStick { get { return this.tablePlasticStick; } }
        public BadItemsDataTable BadItems { get { return this.tableBadItems; } }
        public LineDataTable Line { get { return this.tableLine; } }
        public ControlDataTable Control { get { return this.tableControl; } }
        
        /// <summary>
        /// Copy() builds its copy through Clone, so the copy is a CYVEVIAListDS with its fields set.
        /// </summary>
        public override DataSet Clone() {
            // base.Clone builds an object of this dataset's runtime type, so the cast succeeds,
            // and it copies the schema without rows. InitVars then rebinds the copy's fields from
            // the copy's own Tables and Relations collections, so each typed property of the copy
            // returns a table that belongs to the copy.
            CYVEVIAListDS cln = ((CYVEVIAListDS)(base.Clone()));
            cln.InitVars();
            // The schema serialization mode is set on the copy from the source, so the clone
            // serializes its schema the same way the source does.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Looks up every table and relation by a fixed name and caches it, so these names must
        /// match the ones used when the schema was built. A name that DataTableCollection does not
        /// hold returns null, and casting null succeeds, so a missing table leaves its field null
        /// instead of failing here. A table stored under one of these names but of another class
        /// makes its cast throw InvalidCastException.
        /// </summary>
        internal void InitVars() {
            this.tableJob = ((JobDataTable)(base.Tables["Job"]));
            this.tableListArea = ((ListAreaDataTable)(base.Tables["ListArea"]));
            this.tablePipeGroup = ((PipeGroupDataTable)(base.Tables["PipeGroup"]));
            this.tablePiece = ((PieceDataTable)(base.Tables["Piece"]));
            this.tableMakeOn = ((MakeOnDataTable)(base.Tables["MakeOn"]));
            this.tableOutlet = ((OutletDataTable)(base.Tables["Outlet"]));
            this.tableBOM = ((BOMDataTable)(base.Tables["BOM"]));
            this.tableLoose = ((LooseDataTable)(base.Tables["Loose"]));
            this.tableHanger = ((HangerDataTable)(base.Tables["Hanger"]));
            this.tableAssembly = ((AssemblyDataTable)(base.Tables["Assembly"]));
            this.tableAssemblyDetail = ((AssemblyDetailDataTable)(base.Tables["AssemblyDetail"]));
            this.tableHangerDetail = ((HangerDetailDataTable)(base.Tables["HangerDetail"]));
            this.tablePlasticPipe = ((PlasticPipeDataTable)(base.Tables["PlasticPipe"]));
            this.tablePlasticFitting = ((PlasticFittingDataTable)(base.Tables["PlasticFitting"]));
            this.tablePlasticStick = ((PlasticStickDataTable)(base.Tables["PlasticStick"]));
            this.tableBadItems = ((BadItemsDataTable)(base.Tables["BadItems"]));
            this.tableLine = ((LineDataTable)(base.Tables["Line"]));
            this.tableControl = ((ControlDataTable)(base.Tables["Control"]));
            this.relationtblJobtblListArea = this.Relations["tblJobtblListArea"];
            this.relationFK_ListArea_PipeGroup = this.Relations["FK_ListArea_PipeGroup"];
            this.relationLine_MakeOn = this.Relations["Line_MakeOn"];
            this.relationPiece_Outlet = this.Relations["Piece_Outlet"];
            this.relationFK_ListArea_BOM = this.Relations["FK_ListArea_BOM"];
            this.relationFK_ListArea_Loose = this.Relations["FK_ListArea_Loose"];
            this.relationFK_ListArea_Hanger = this.Relations["FK_ListArea_Hanger"];
            this.relationFK_ListArea_Assembly = this.Relations["FK_ListArea_Assembly"];
            this.relationFK_Assembly_AssemblyDetail = this.Relations["FK_Assembly_AssemblyDetail"];
            this.relationFK_Hanger_HangerDetail = this.Relations["FK_Hanger_HangerDetail"];
            this.relationFK_ListArea_PlasticPipe1 = this.Relations["FK_ListArea_PlasticPipe1"];
            this.relationFK_PlasticPipe_PlasticFitting = this.Relations["FK_PlasticPipe_PlasticFitting"];
            this.relationFK_ListArea_PlasticStick = this.Relations["FK_ListArea_PlasticStick"];
            this.relationFK_ListArea_BadItems = this.Relations["FK_ListArea_BadItems"];
            this.relationFK_Job_Line = this.Relations["FK_Job_Line"];
            this.relationPipeGroup_Line = this.Relations["PipeGroup_Line"];
        }
        
        /// <summary>
        /// What every typed table has: the row count, typed rows by index and foreach over the rows.
        /// </summary>
        [Serializable()]
        public abstract class ListTable<TRow> : TypedTable<TRow>, System.Collections.Generic.IEnumerable<TRow> where TRow : DataRow {
            /// <summary>
            /// The name passed to the base becomes the table's name, which InitVars and
            /// base.Tables["..."] use to find the table again, so it must match those strings
            /// exactly.
            /// </summary>
            protected ListTable(string name) : base(name) { }
            // Tables read back from a dataset serialized in the binary remoting format (the transfer file).
            protected ListTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Walks Rows lazily and casts each row to TRow as it is yielded, so a foreach over Job
            /// gives JobRow values without a cast at the call site. A row of another type in Rows
            /// throws InvalidCastException when it is reached.
            /// </summary>
            public System.Collections.Generic.IEnumerator<TRow> GetEnumerator() { foreach (TRow row in this.Rows) yield return row; }
            /// <summary>
            /// The non-generic path returns the Rows enumerator itself, so untyped callers get
            /// plain DataRow objects with no cast.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.Rows.GetEnumerator(); }
        }
        
        [Serializable()]
        public partial class JobDataTable : ListTable<JobRow> {
            protected JobDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Columns are added in a fixed order, and each one accepts DBNull unless it is a key
            /// column. The final true on the UniqueConstraint makes JobNumber the primary key. As a
            /// result, a second row with an existing JobNumber throws ConstraintException, a row
            /// without one throws NoNullAllowedException, and Rows.Find works on this table.
            /// </summary>
            public JobDataTable() : base("Job") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("JobName", typeof(string));
                base.Columns.Add("JobAddress1", typeof(string));
                base.Columns.Add("JobAddress2", typeof(string));
                base.Columns.Add("JobCity", typeof(string));
                base.Columns.Add("PONumber", typeof(string));
                base.Columns.Add("POJ", typeof(DateTime));
                base.Columns.Add("QDFileName", typeof(string));
                base.Columns.Add("IsMetric", typeof(bool));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["JobNumber"] }, true));
            }
            /// <summary>
            /// Column accessors look the column up by name on every call. DataColumnCollection's
            /// string indexer returns null for a name it does not hold, rather than throwing.
            /// </summary>
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            /// <summary>
            /// Searches through the primary-key index built from the constraint above. It returns
            /// null when no row has that number, so a lookup on an empty Job table gives null, not
            /// an exception.
            /// </summary>
            public JobRow FindByJobNumber(string JobNumber) { return ((JobRow)(this.Rows.Find(new object[] { JobNumber }))); }
            /// <summary>
            /// DataTable calls this whenever it creates a row, through NewRow, Rows.Add with
            /// values, or loading and deserializing. Every row in Job is therefore a JobRow, which
            /// keeps the casts in the enumerator and in GetChildRows callers valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new JobRow(builder); }
        }
        
        public partial class JobRow : DataRow {
            internal JobRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Each getter casts the stored object directly, and a DBNull value makes that cast
            /// throw InvalidCastException. For that reason the nullable columns have IsXNull tests
            /// that callers check first. JobNumber, as the primary key, cannot be DBNull in a row
            /// that is in the table.
            /// </summary>
            public string JobNumber { get { return (string)this["JobNumber"]; } }
            public string JobName { get { return (string)this["JobName"]; } }
            public string JobAddress1 { get { return (string)this["JobAddress1"]; } }
            public string JobAddress2 { get { return (string)this["JobAddress2"]; } }
            public string JobCity { get { return (string)this["JobCity"]; } }
            public string PONumber { get { return (string)this["PONumber"]; } }
            /// <summary>
            /// DateTime is a value type, so a DBNull here cannot become a default date. For
            /// example, with POJ empty, IsPOJNull() returns true and reading POJ throws
            /// InvalidCastException.
            /// </summary>
            public DateTime POJ { get { return (DateTime)this["POJ"]; } }
            public bool IsJobAddress1Null() { return this.IsNull("JobAddress1"); }
            public bool IsJobAddress2Null() { return this.IsNull("JobAddress2"); }
            public bool IsJobCityNull() { return this.IsNull("JobCity"); }
            public bool IsPOJNull() { return this.IsNull("POJ"); }
            public bool IsPONumberNull() { return this.IsNull("PONumber"); }
        }
        
        [Serializable()]
        public partial class ListAreaDataTable : ListTable<ListAreaRow> {
            protected ListAreaDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// The key is the pair (JobNumber, ListAreaID), so an area ID only has to be unique
            /// within one job. For example, (J1, 1) and (J2, 1) can both be stored, but a second
            /// (J1, 1) throws ConstraintException. Rows.Find on this table takes the values in key
            /// order: new object[] { jobNumber, listAreaID }.
            /// </summary>
            public ListAreaDataTable() : base("ListArea") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("ListArea", typeof(string));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["JobNumber"], base.Columns["ListAreaID"] }, true));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ListAreaRow(builder); }
        }
        
        public partial class ListAreaRow : DataRow {
            internal ListAreaRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// ListAreaID is part of the key, so a row in the table always holds a value. ListArea
            /// has no null test, and reading it when it holds DBNull throws InvalidCastException.
            /// </summary>
            public int ListAreaID { get { return (int)this["ListAreaID"]; } }
            public string ListArea { get { return (string)this["ListArea"]; } }
        }
        
        [Serializable()]
        public partial class PipeGroupDataTable : ListTable<PipeGroupRow> {
            protected PipeGroupDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// PipeGroup declares no key or unique constraint, so any combination of values,
            /// duplicates included, is accepted. Rows.Find on this table throws
            /// MissingPrimaryKeyException, which leaves enumeration or relation navigation as the
            /// way to reach its rows.
            /// </summary>
            public PipeGroupDataTable() : base("PipeGroup") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("FabColor1", typeof(int));
                base.Columns.Add("PipeCode", typeof(int));
                base.Columns.Add("FinishID", typeof(int));
                base.Columns.Add("IsGalvanized", typeof(bool));
                base.Columns.Add("Abbr", typeof(string));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            public DataColumn FabColor1Column { get { return base.Columns["FabColor1"]; } }
            public DataColumn PipeCodeColumn { get { return base.Columns["PipeCode"]; } }
            public DataColumn FinishIDColumn { get { return base.Columns["FinishID"]; } }
            public DataColumn IsGalvanizedColumn { get { return base.Columns["IsGalvanized"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PipeGroupRow(builder); }
        }
        
        public partial class PipeGroupRow : DataRow {
            internal PipeGroupRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// JobNumber, ListAreaID, FabColor1 and IsGalvanized have no null test, so each of
            /// these reads throws InvalidCastException if its column holds DBNull.
            /// </summary>
            public string JobNumber { get { return (string)this["JobNumber"]; } }
            public int ListAreaID { get { return (int)this["ListAreaID"]; } }
            public int FabColor1 { get { return (int)this["FabColor1"]; } }
            public int FinishID { get { return (int)this["FinishID"]; } }
            public bool IsGalvanized { get { return (bool)this["IsGalvanized"]; } }
            public string Abbr { get { return (string)this["Abbr"]; } }
            /// <summary>
            /// Test Abbr and FinishID with these methods before reading them, because both reads
            /// throw on DBNull.
            /// </summary>
            public bool IsAbbrNull() { return this.IsNull("Abbr"); }
            public bool IsFinishIDNull() { return this.IsNull("FinishID"); }
            /// <summary>
            /// Resolves the relation named "PipeGroup_Line" from this row's own table on each call,
            /// then returns that relation's child rows as PieceRow values. When no child matches,
            /// the result is an empty array, not null. Which rows count as children depends on the
            /// columns the relation was built with, not on this method. If the table holds no
            /// relation under that name, the lookup gives null and GetChildRows throws.
            /// </summary>
            public PieceRow[] GetPieceRows() { return ((PieceRow[])(base.GetChildRows(this.Table.ChildRelations["PipeGroup_Line"]))); }
        }
        
        [Serializable()]
        public partial class PieceDataTable : ListTable<PieceRow> {
            protected PieceDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Piece keeps the columns the typed getters read, plus PipePartNumber, which is
            /// reached only through the untyped indexer. All columns except the two key columns
            /// accept DBNull.
            /// </summary>
            public PieceDataTable() : base("Piece") {
                base.Columns.Add("PieceID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("LineLabel", typeof(string));
                base.Columns.Add("PieceName", typeof(string));
                base.Columns.Add("FabColor1", typeof(int));
                base.Columns.Add("PipeCode", typeof(int));
                base.Columns.Add("PipeSize", typeof(int));
                base.Columns.Add("FinishID", typeof(int));
                base.Columns.Add("IsGalvanized", typeof(bool));
                base.Columns.Add("LineQty", typeof(int));
                base.Columns.Add("PipeLength", typeof(double));
                base.Columns.Add("EndPrep1", typeof(int));
                base.Columns.Add("EndPrep2", typeof(int));
                base.Columns.Add("ArrowRight", typeof(bool));
                base.Columns.Add("PipePartNumber", typeof(string));
                base.Columns.Add("PNOverride", typeof(bool));
                // The key is (PieceID, JobNumber) in that order, so piece 5 of job A and piece 5
                // of job B can both be stored, while a second (5, A) throws ConstraintException.
                // Rows.Find here takes new object[] { pieceID, jobNumber }. That is the reverse of
                // the PlasticPipe key order, so lookups written for one table do not carry over
                // unchanged to the other.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["PieceID"], base.Columns["JobNumber"] }, true));
            }
            public DataColumn PieceIDColumn { get { return base.Columns["PieceID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            public DataColumn FabColor1Column { get { return base.Columns["FabColor1"]; } }
            public DataColumn PipeCodeColumn { get { return base.Columns["PipeCode"]; } }
            public DataColumn FinishIDColumn { get { return base.Columns["FinishID"]; } }
            public DataColumn IsGalvanizedColumn { get { return base.Columns["IsGalvanized"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PieceRow(builder); }
        }
        
        public partial class PieceRow : DataRow {
            internal PieceRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// PieceName is the only column here with a null test. Every other getter throws
            /// InvalidCastException on DBNull, PipeLength included, since it is a double that
            /// cannot hold DBNull.
            /// </summary>
            public string JobNumber { get { return (string)this["JobNumber"]; } }
            public int ListAreaID { get { return (int)this["ListAreaID"]; } }
            public string LineLabel { get { return (string)this["LineLabel"]; } }
            public string PieceName { get { return (string)this["PieceName"]; } }
            public int PipeCode { get { return (int)this["PipeCode"]; } }
            public int PipeSize { get { return (int)this["PipeSize"]; } }
            public bool IsGalvanized { get { return (bool)this["IsGalvanized"]; } }
            public int LineQty { get { return (int)this["LineQty"]; } }
            public double PipeLength { get { return (double)this["PipeLength"]; } }
            public int EndPrep1 { get { return (int)this["EndPrep1"]; } }
            public int EndPrep2 { get { return (int)this["EndPrep2"]; } }
            public bool ArrowRight { get { return (bool)this["ArrowRight"]; } }
            public bool PNOverride { get { return (bool)this["PNOverride"]; } }
            public bool IsPieceNameNull() { return this.IsNull("PieceName"); }
            /// <summary>
            /// Both helpers resolve their relation by name on every call, "Line_MakeOn" and
            /// "Piece_Outlet" respectively. Each returns an empty array when this piece has no
            /// matching rows, so callers can loop over the result without a null check.
            /// </summary>
            public MakeOnRow[] GetMakeOnRows() { return ((MakeOnRow[])(base.GetChildRows(this.Table.ChildRelations["Line_MakeOn"]))); }
            public OutletRow[] GetOutletRows() { return ((OutletRow[])(base.GetChildRows(this.Table.ChildRelations["Piece_Outlet"]))); }
        }
        
        [Serializable()]
        public partial class MakeOnDataTable : ListTable<MakeOnRow> {
            protected MakeOnDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// MakeOn has no key, so several rows with the same PieceID, JobNumber and ListAreaID
            /// are allowed. This is what lets one piece own many make-on rows through the relation.
            /// </summary>
            public MakeOnDataTable() : base("MakeOn") {
                base.Columns.Add("PieceID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("FittingCode", typeof(int));
                base.Columns.Add("FittingSize", typeof(int));
                base.Columns.Add("IsBullHead", typeof(bool));
                base.Columns.Add("PartNumber", typeof(string));
            }
            public DataColumn PieceIDColumn { get { return base.Columns["PieceID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MakeOnRow(builder); }
        }
        
        public partial class MakeOnRow : DataRow {
            internal MakeOnRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These reads have no null tests. Code that may meet a DBNull FittingCode, FittingSize
            /// or IsBullHead must call IsNull("...") first.
            /// </summary>
            public int FittingCode { get { return (int)this["FittingCode"]; } }
            public int FittingSize { get { return (int)this["FittingSize"]; } }
            public bool IsBullHead { get { return (bool)this["IsBullHead"]; } }
        }
        
        [Serializable()]
        public partial class OutletDataTable : ListTable<OutletRow> {
            protected OutletDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Outlet has no key, so one piece may have any number of outlet rows. Distance is
            /// stored as a double, while OutletAngle and the category IDs are whole numbers.
            /// </summary>
            public OutletDataTable() : base("Outlet") {
                base.Columns.Add("PieceID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("FittingCode", typeof(int));
                base.Columns.Add("FittingSize", typeof(int));
                base.Columns.Add("FittingCategoryID", typeof(int));
                base.Columns.Add("FittingSubCategoryID", typeof(int));
                base.Columns.Add("Distance", typeof(double));
                base.Columns.Add("OutletAngle", typeof(int));
                base.Columns.Add("PartNumber", typeof(string));
            }
            public DataColumn PieceIDColumn { get { return base.Columns["PieceID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OutletRow(builder); }
        }
        
        public partial class OutletRow : DataRow {
            internal OutletRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Every getter casts directly with no null test, so a DBNull in any of these columns
            /// throws InvalidCastException when read.
            /// </summary>
            public int FittingCode { get { return (int)this["FittingCode"]; } }
            public int FittingSize { get { return (int)this["FittingSize"]; } }
            public int FittingCategoryID { get { return (int)this["FittingCategoryID"]; } }
            public int FittingSubCategoryID { get { return (int)this["FittingSubCategoryID"]; } }
            public double Distance { get { return (double)this["Distance"]; } }
            public int OutletAngle { get { return (int)this["OutletAngle"]; } }
        }
        
        [Serializable()]
        public partial class BOMDataTable : ListTable<BOMRow> {
            protected BOMDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// BOM declares no key, so Rows.Find on this table throws MissingPrimaryKeyException.
            /// Quantity and Cost are doubles, while ItemCode and ItemSize are ints.
            /// </summary>
            public BOMDataTable() : base("BOM") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("ItemCode", typeof(int));
                base.Columns.Add("ItemSize", typeof(int));
                base.Columns.Add("ImperialSize", typeof(string));
                base.Columns.Add("Description", typeof(string));
                base.Columns.Add("Quantity", typeof(double));
                base.Columns.Add("PartNumber", typeof(string));
                base.Columns.Add("Cost", typeof(double));
                base.Columns.Add("IsGalvanized", typeof(bool));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            public DataColumn IsGalvanizedColumn { get { return base.Columns["IsGalvanized"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BOMRow(builder); }
        }
        
        public partial class BOMRow : DataRow {
            /// <summary>
            /// BOMRow defines no typed getters. Its values come from the DataRow indexer by name
            /// and need the caller's own DBNull check and cast, for example (double)row["Quantity"]
            /// after !row.IsNull("Quantity").
            /// </summary>
            internal BOMRow(DataRowBuilder rb) : base(rb) { }
        }
        
        [Serializable()]
        public partial class LooseDataTable : ListTable<LooseRow> {
            protected LooseDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Loose has no key and carries its own quantity column named Qty. Unlike BOM's
            /// Quantity, Qty is paired with no cost column.
            /// </summary>
            public LooseDataTable() : base("Loose") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("ItemCode", typeof(int));
                base.Columns.Add("ItemSize", typeof(int));
                base.Columns.Add("Description", typeof(string));
                base.Columns.Add("Qty", typeof(double));
                base.Columns.Add("PartNumber", typeof(string));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LooseRow(builder); }
        }
        
        public partial class LooseRow : DataRow {
            internal LooseRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// ItemCode and ItemSize unbox to int and Qty to double, so a DBNull in any of them
            /// throws on read.
            /// </summary>
            public int ItemCode { get { return (int)this["ItemCode"]; } }
            public int ItemSize { get { return (int)this["ItemSize"]; } }
            public double Qty { get { return (double)this["Qty"]; } }
        }
        
        [Serializable()]
        public partial class HangerDataTable : ListTable<HangerRow> {
            protected HangerDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// HangerID alone is the key, so it must be unique across the whole table, not per job.
            /// For example, hanger 7 in job A and hanger 7 in job B collide with
            /// ConstraintException, unlike ListArea, whose key includes JobNumber.
            /// </summary>
            public HangerDataTable() : base("Hanger") {
                base.Columns.Add("HangerID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("HangerCode", typeof(int));
                base.Columns.Add("HangerSize", typeof(int));
                base.Columns.Add("HangerDescription", typeof(string));
                base.Columns.Add("HangerSizeText", typeof(string));
                base.Columns.Add("HQuantity", typeof(int));
                base.Columns.Add("RodLength", typeof(double));
                base.Columns.Add("LineLabel", typeof(string));
                base.Columns.Add("SubLine", typeof(string));
                base.Columns.Add("PartNumber", typeof(string));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["HangerID"] }, true));
            }
            public DataColumn HangerIDColumn { get { return base.Columns["HangerID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new HangerRow(builder); }
        }
        
        public partial class HangerRow : DataRow {
            internal HangerRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// HangerID cannot be DBNull in a stored row because it is the key. LineLabel and
            /// SubLine have null tests, and the remaining getters throw InvalidCastException if
            /// their column holds DBNull.
            /// </summary>
            public int HangerID { get { return (int)this["HangerID"]; } }
            public string JobNumber { get { return (string)this["JobNumber"]; } }
            public int ListAreaID { get { return (int)this["ListAreaID"]; } }
            public int HangerCode { get { return (int)this["HangerCode"]; } }
            public int HangerSize { get { return (int)this["HangerSize"]; } }
            public string HangerDescription { get { return (string)this["HangerDescription"]; } }
            public string HangerSizeText { get { return (string)this["HangerSizeText"]; } }
            public int HQuantity { get { return (int)this["HQuantity"]; } }
            public double RodLength { get { return (double)this["RodLength"]; } }
            public string LineLabel { get { return (string)this["LineLabel"]; } }
            public string SubLine { get { return (string)this["SubLine"]; } }
            public bool IsLineLabelNull() { return this.IsNull("LineLabel"); }
            public bool IsSubLineNull() { return this.IsNull("SubLine"); }
            /// <summary>
            /// Resolves "FK_Hanger_HangerDetail" by name on each call and returns the matching
            /// detail rows, which is an empty array when none match.
            /// </summary>
            public HangerDetailRow[] GetHangerDetailRows() { return ((HangerDetailRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Hanger_HangerDetail"]))); }
        }
        
        [Serializable()]
        public partial class AssemblyDataTable : ListTable<AssemblyRow> {
            protected AssemblyDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// ListID alone is the key, so assembly IDs must be unique across the whole table
            /// whatever JobNumber or ListAreaID a row carries. Quantity is a double.
            /// </summary>
            public AssemblyDataTable() : base("Assembly") {
                base.Columns.Add("ListID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("ItemCode", typeof(int));
                base.Columns.Add("ItemSize", typeof(int));
                base.Columns.Add("Description", typeof(string));
                base.Columns.Add("Quantity", typeof(double));
                base.Columns.Add("PartNumber", typeof(string));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["ListID"] }, true));
            }
            public DataColumn ListIDColumn { get { return base.Columns["ListID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AssemblyRow(builder); }
        }
        
        public partial class AssemblyRow : DataRow {
            internal AssemblyRow(DataRowBuilder rb) : base(rb) { }
            public int ListID { get { return (int)this["ListID"]; } }
            public string JobNumber { get { return (string)this["JobNumber"]; } }
            public int ListAreaID { get { return (int)this["ListAreaID"]; } }
            public double Quantity { get { return (double)this["Quantity"]; } }
            /// <summary>
            /// Returns the rows linked through "FK_Assembly_AssemblyDetail", re-resolved by name on
            /// each call. The result is an empty array when the assembly has no detail rows.
            /// </summary>
            public AssemblyDetailRow[] GetAssemblyDetailRows() { return ((AssemblyDetailRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Assembly_AssemblyDetail"]))); }
        }
        
        [Serializable()]
        public partial class AssemblyDetailDataTable : ListTable<AssemblyDetailRow> {
            protected AssemblyDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// AssemblyDetail has no key, and its only identifying column is ListID, so a detail
            /// row reaches its job and area only through its parent Assembly row.
            /// </summary>
            public AssemblyDetailDataTable() : base("AssemblyDetail") {
                base.Columns.Add("ListID", typeof(int));
                base.Columns.Add("ItemCode", typeof(int));
                base.Columns.Add("ItemSize", typeof(int));
                base.Columns.Add("Description", typeof(string));
                base.Columns.Add("Qty", typeof(double));
                base.Columns.Add("PartNumber", typeof(string));
            }
            public DataColumn ListIDColumn { get { return base.Columns["ListID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AssemblyDetailRow(builder); }
        }
        
        public partial class AssemblyDetailRow : DataRow {
            internal AssemblyDetailRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// There are no null tests, so each read throws InvalidCastException on DBNull. Qty is
            /// a double while the code and size are ints.
            /// </summary>
            public int ItemCode { get { return (int)this["ItemCode"]; } }
            public int ItemSize { get { return (int)this["ItemSize"]; } }
            public double Qty { get { return (double)this["Qty"]; } }
        }
        
        [Serializable()]
        public partial class HangerDetailDataTable : ListTable<HangerDetailRow> {
            protected HangerDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// HangerDetail has no key and links to its parent only through HangerID. LengthQty is
            /// stored as text, not as a number.
            /// </summary>
            public HangerDetailDataTable() : base("HangerDetail") {
                base.Columns.Add("HangerID", typeof(int));
                base.Columns.Add("ItemCode", typeof(int));
                base.Columns.Add("ItemSize", typeof(int));
                base.Columns.Add("Description", typeof(string));
                base.Columns.Add("Qty", typeof(double));
                base.Columns.Add("CategoryID", typeof(int));
                base.Columns.Add("SubCategoryID", typeof(int));
                base.Columns.Add("LengthQty", typeof(string));
                base.Columns.Add("PartNumber", typeof(string));
            }
            public DataColumn HangerIDColumn { get { return base.Columns["HangerID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new HangerDetailRow(builder); }
        }
        
        public partial class HangerDetailRow : DataRow {
            internal HangerDetailRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// ItemCode, ItemSize, CategoryID and SubCategoryID unbox to int and Qty to double, so
            /// any of them holding DBNull throws on read.
            /// </summary>
            public int ItemCode { get { return (int)this["ItemCode"]; } }
            public int ItemSize { get { return (int)this["ItemSize"]; } }
            public double Qty { get { return (double)this["Qty"]; } }
            public int CategoryID { get { return (int)this["CategoryID"]; } }
            public int SubCategoryID { get { return (int)this["SubCategoryID"]; } }
            /// <summary>
            /// Call this before reading LengthQty through the indexer, because a DBNull there is
            /// not a string.
            /// </summary>
            public bool IsLengthQtyNull() { return this.IsNull("LengthQty"); }
        }
        
        [Serializable()]
        public partial class PlasticPipeDataTable : ListTable<PlasticPipeRow> {
            protected PlasticPipeDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// The key is (JobNumber, PieceID) in that order. For example, Rows.Find here takes new
            /// object[] { jobNumber, pieceID }, and a second row for the same job and piece throws
            /// ConstraintException.
            /// </summary>
            public PlasticPipeDataTable() : base("PlasticPipe") {
                base.Columns.Add("PieceID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("PipeCode", typeof(int));
                base.Columns.Add("PipeSize", typeof(int));
                base.Columns.Add("PipeLength", typeof(double));
                base.Columns.Add("PipePartNumber", typeof(string));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["JobNumber"], base.Columns["PieceID"] }, true));
            }
            public DataColumn PieceIDColumn { get { return base.Columns["PieceID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            public DataColumn PipeCodeColumn { get { return base.Columns["PipeCode"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlasticPipeRow(builder); }
        }
        
        public partial class PlasticPipeRow : DataRow {
            /// <summary>
            /// PlasticPipeRow exposes no typed columns, so reads go through the indexer with the
            /// caller's own DBNull check and cast.
            /// </summary>
            internal PlasticPipeRow(DataRowBuilder rb) : base(rb) { }
        }
        
        [Serializable()]
        public partial class PlasticFittingDataTable : ListTable<PlasticFittingRow> {
            protected PlasticFittingDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// PlasticFitting has no key, so any number of fittings can share one PieceID and
            /// JobNumber.
            /// </summary>
            public PlasticFittingDataTable() : base("PlasticFitting") {
                base.Columns.Add("PieceID", typeof(int));
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("FittingCode", typeof(int));
                base.Columns.Add("FittingSize", typeof(int));
                base.Columns.Add("PartNumber", typeof(string));
            }
            public DataColumn PieceIDColumn { get { return base.Columns["PieceID"]; } }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlasticFittingRow(builder); }
        }
        
        public partial class PlasticFittingRow : DataRow {
            internal PlasticFittingRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// FittingCode and FittingSize unbox to int, so DBNull in either throws on read.
            /// </summary>
            public int FittingCode { get { return (int)this["FittingCode"]; } }
            public int FittingSize { get { return (int)this["FittingSize"]; } }
        }
        
        [Serializable()]
        public partial class PlasticStickDataTable : ListTable<PlasticStickRow> {
            protected PlasticStickDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// PlasticStick has no key. StickLength is a double, while PipeCode and PipeSize are
            /// ints.
            /// </summary>
            public PlasticStickDataTable() : base("PlasticStick") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("PipeCode", typeof(int));
                base.Columns.Add("PipeSize", typeof(int));
                base.Columns.Add("StickLength", typeof(double));
                base.Columns.Add("PipePartNumber", typeof(string));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            public DataColumn PipeCodeColumn { get { return base.Columns["PipeCode"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlasticStickRow(builder); }
        }
        
        public partial class PlasticStickRow : DataRow {
            internal PlasticStickRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// There are no null tests, so reading PipeCode or PipeSize while it holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public int PipeCode { get { return (int)this["PipeCode"]; } }
            public int PipeSize { get { return (int)this["PipeSize"]; } }
        }
        
        [Serializable()]
        public partial class BadItemsDataTable : ListTable<BadItemsRow> {
            protected BadItemsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// BadItems has no key, so duplicate rows are kept as separate entries. ImperialSize is
            /// stored as text beside the integer ItemSize.
            /// </summary>
            public BadItemsDataTable() : base("BadItems") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("ListAreaID", typeof(int));
                base.Columns.Add("ItemCode", typeof(int));
                base.Columns.Add("ItemSize", typeof(int));
                base.Columns.Add("ImperialSize", typeof(string));
                base.Columns.Add("Description", typeof(string));
                base.Columns.Add("Quantity", typeof(double));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            public DataColumn ListAreaIDColumn { get { return base.Columns["ListAreaID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BadItemsRow(builder); }
        }
        
        public partial class BadItemsRow : DataRow {
            internal BadItemsRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Every getter here casts directly. ImperialSize and Description have no null tests,
            /// so a row missing either one throws InvalidCastException when that property is read.
            /// </summary>
            public string JobNumber { get { return (string)this["JobNumber"]; } }
            public int ListAreaID { get { return (int)this["ListAreaID"]; } }
            public string ImperialSize { get { return (string)this["ImperialSize"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public double Quantity { get { return (double)this["Quantity"]; } }
        }
        
        [Serializable()]
        public partial class LineDataTable : ListTable<LineRow> {
            protected LineDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Line has only text columns and no key, so Rows.Find on this table throws
            /// MissingPrimaryKeyException.
            /// </summary>
            public LineDataTable() : base("Line") {
                base.Columns.Add("JobNumber", typeof(string));
                base.Columns.Add("LineLabel", typeof(string));
                base.Columns.Add("Description", typeof(string));
            }
            public DataColumn JobNumberColumn { get { return base.Columns["JobNumber"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LineRow(builder); }
        }
        
        public partial class LineRow : DataRow {
            /// <summary>
            /// LineRow exposes no typed getters, so its values are read through the indexer, for
            /// example (string)row["LineLabel"] after a DBNull check.
            /// </summary>
            internal LineRow(DataRowBuilder rb) : base(rb) { }
        }
        
        [Serializable()]
        public partial class ControlDataTable : ListTable<ControlRow> {
            protected ControlDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Name is the primary key, so the table holds at most one row per name. For example,
            /// adding a second row with an existing Name throws ConstraintException, and a row left
            /// without a Name throws NoNullAllowedException when added.
            /// </summary>
            public ControlDataTable() : base("Control") {
                base.Columns.Add("Name", typeof(string));
                base.Columns.Add("Value", typeof(string));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { base.Columns["Name"] }, true));
            }
            /// <summary>
            /// Adds a row created by NewControlRow to Rows. A row that already belongs to a table
            /// makes Rows.Add throw ArgumentException.
            /// </summary>
            public void AddControlRow(ControlRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Returns a detached row whose columns hold DBNull until they are set, and it is not
            /// in Rows until AddControlRow is called. For example, call NewControlRow, set Name "K"
            /// and Value "1", then call AddControlRow, after which FindByName("K").Value returns
            /// "1".
            /// </summary>
            public ControlRow NewControlRow() { return ((ControlRow)(this.NewRow())); }
            /// <summary>
            /// Searches through the primary-key index on Name and returns null when no row has that
            /// name.
            /// </summary>
            public ControlRow FindByName(string Name) { return ((ControlRow)(this.Rows.Find(new object[] { Name }))); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ControlRow(builder); }
        }
        
        public partial class ControlRow : DataRow {
            internal ControlRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Assigning Name on a row that is already in the table goes through the key, so
            /// renaming it to a name another row holds throws ConstraintException.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            /// <summary>
            /// Value has no null test, so reading it on a row whose Value was never set throws
            /// InvalidCastException.
            /// </summary>
            public string Value { get { return (string)this["Value"]; } set { this["Value"] = value; } }
        }
    }
}
