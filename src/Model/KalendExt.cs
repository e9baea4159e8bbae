using System.ComponentModel;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Business.App;

[assembly: ModuleType("KalendExt", typeof(dorbenor.kalendext.Model.KalendExtModule), 213)]

namespace dorbenor.kalendext.Model
{
    [System.CodeDom.Compiler.GeneratedCode("Soneta.CodeGenerators", "4")]
    public class KalendExtModule : Module
    {
        private static ModuleInfo moduleInfo = new ModuleInfo((Session session) => { return new KalendExtModule(session); });

        public static KalendExtModule GetInstance(ISessionable session)
        {
            return (KalendExtModule)(session ?.Session?.Modules[moduleInfo]);
        }

        private KalendExtModule(Session session) : base(session) { }

        private Soneta.Kadry.KadryModule moduleKadry = null;
	    [Browsable(false)]
	    public new Soneta.Kadry.KadryModule Kadry => this.moduleKadry ??= Soneta.Kadry.KadryModule.GetInstance(this.Session);

        private Soneta.Kalend.KalendModule moduleKalend = null;
	    [Browsable(false)]
	    public new Soneta.Kalend.KalendModule Kalend => this.moduleKalend ??= Soneta.Kalend.KalendModule.GetInstance(this.Session);

        public StrefyPracyExt StrefyPracyExt => (StrefyPracyExt)this.Session.Tables[StrefyPracyExtTableInfo];

        public KalendarzeExt KalendarzeExt => (KalendarzeExt)this.Session.Tables[KalendarzeExtTableInfo];

        public DefNieobecnosciExt DefNieobecnosciExt => (DefNieobecnosciExt)this.Session.Tables[DefNieobecnosciExtTableInfo];

        public DniPracyExt DniPracyExt => (DniPracyExt)this.Session.Tables[DniPracyExtTableInfo];

        public NieobecnosciExt NieobecnosciExt => (NieobecnosciExt)this.Session.Tables[NieobecnosciExtTableInfo];

        // Tables

        #region TABLE StrefyPracyExt

        public static readonly TableInfo StrefyPracyExtTableInfo = new TableInfo.Create<StrefyPracyExt, StrefaPracyExt, StrefaPracyExtRecord>("StrefaPr");

        private static KeyInfo keyInfoStrefaPracyExtHost = new KeyInfo(StrefyPracyExtTableInfo, (table) => { return new StrefaPracyExtTable.HostRelation(table); })
        {Name = "Dodatkowe strefa pracy", RelationTo = "StrefaPracy", DeleteCascade = true, RelationRight = RelationRightType.Master, PrimaryRelation = true, Guided = RelationGuidedType.Master, Unique = true, PrimaryKey = true, KeyFields = new string[]{"Host"}};
        private static KeyInfo keyInfoStrefaPracyExtPracownik = new KeyInfo(StrefyPracyExtTableInfo, (table) => { return new StrefaPracyExtTable.PracownikRelation(table); })
        {Name = "Relacja pola Pracownik", RelationTo = "Pracownik", KeyFields = new string[]{"Pracownik", "ID"}};


        public abstract class StrefaPracyExtTable : Table
        {
            protected StrefaPracyExtTable() { }
            public StrefaPracyExtTable.HostRelation WgHost 
            { 
                get { return (HostRelation)Session.Keys[KalendExtModule.keyInfoStrefaPracyExtHost]; } 
            }
            public StrefaPracyExtTable.PracownikRelation WgPracownik 
            { 
                get { return (PracownikRelation)Session.Keys[KalendExtModule.keyInfoStrefaPracyExtPracownik]; } 
            }


	        public KalendExtModule Module => (KalendExtModule)base.Module;
            public System.Linq.IQueryable<StrefaPracyExt> AsQuery()
            {
                return base.AsQuery<StrefaPracyExt>();
            }
            public StrefaPracyExt this[int id] => (StrefaPracyExt)base[id];
            public StrefaPracyExt[] this[int[] ids] => (StrefaPracyExt[])base[ids];

            protected override Row CreateRow(RowCreator creator)
            {
                return new StrefaPracyExt();
            }

            [Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("Host");
                names.Append(divider);
                names.Append("Pracownik");
                names.Append(divider);
                names.Append("Data");
                names.Append(divider);
                names.Append("OdGodziny");
                names.Append(divider);
                names.Append("NDOCzas");
                names.Append(divider);
                names.Append("NDODni");
                names.Append(divider);
                names.Append("Nocne");		
            }

	        public class HostRelation : Soneta.Business.Key<StrefaPracyExt>
            {
                internal HostRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((StrefaPracyExtRecord)rec).Host};
                }
                
                public StrefaPracyExt this[Soneta.Kalend.StrefaPracy host]
                {
                    get { return this.Find(new object[]{host}) ; }
                }}
    
            public class PracownikRelation : Soneta.Business.Key<StrefaPracyExt>
            {
                internal PracownikRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((StrefaPracyExtRecord)rec).Pracownik, row.ID};
                }
                public Soneta.Business.SubTable<StrefaPracyExt> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get { return new Soneta.Business.SubTable<StrefaPracyExt>(this, pracownik); }
                }
            }
        }
        
        [Soneta.Types.Caption("Strefa pracy – dodatkowe pola")]
        public abstract class StrefaPracyExtRow : Soneta.Business.Row
        {
            private StrefaPracyExtRecord record;

            protected override void AssignRecord(Soneta.Business.Record rec)
            {
                record = (StrefaPracyExtRecord)rec;
            }

            protected StrefaPracyExtRow() : base(true)
            {}

            protected override Soneta.Business.Row PrimaryRow { get { return this.Host; } }	
	        [Required]
            public Soneta.Kalend.StrefaPracy Host
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kalend.StrefaPracy)GetRowReference(ref record.Host);
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.HostBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
                    if (value == null)
                    {
                        throw new RequiredException(this, "Host");
                    }
                    CheckAccessDenied(value);
			        this.record.Host = value;
			        LockGuidedRoot();
                    if (this.State != RowState.Detached) ResyncSet(keyInfoStrefaPracyExtHost);
                    KalendExtModule.StrefaPracyExtSchema.HostAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }
	        [Required, Caption("Pracownika")]
            public Soneta.Kadry.Pracownik Pracownik
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kadry.Pracownik)GetRowReference(ref record.Pracownik);
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.PracownikBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
                    if (value == null)
                    {
                        throw new RequiredException(this, "Pracownik");
                    }
			        this.record.Pracownik = value;
                    if (this.State != RowState.Detached) ResyncSet(keyInfoStrefaPracyExtPracownik);
                    KalendExtModule.StrefaPracyExtSchema.PracownikAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }
	        [Required, Caption("Data")]
            public Soneta.Types.Date Data
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.Data;
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.DataBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    if (value == Date.MinValue)
                    {
                        throw new RequiredException(this, "Data");
                    }
                    GetEdit(this.record == null); 
			        this.record.Data = value;
                    KalendExtModule.StrefaPracyExtSchema.DataAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }
	        [Caption("Od godziny")]
            public Soneta.Types.Time OdGodziny
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.OdGodziny;
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.OdGodzinyBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.OdGodziny = value;
                    KalendExtModule.StrefaPracyExtSchema.OdGodzinyAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }
	        [Caption("NDOCzas")]
            public Soneta.Types.Time NDOCzas
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.NDOCzas;
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.NDOCzasBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.NDOCzas = value;
                    KalendExtModule.StrefaPracyExtSchema.NDOCzasAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }
	        [Caption("NDODni")]
            public int NDODni
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.NDODni;
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.NDODniBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.NDODni = value;
                    KalendExtModule.StrefaPracyExtSchema.NDODniAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }
	        [Caption("Godziny nocne")]
            public Soneta.Types.Time Nocne
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.Nocne;
		        }
		        set
		        {
                    KalendExtModule.StrefaPracyExtSchema.NocneBeforeEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.Nocne = value;
                    KalendExtModule.StrefaPracyExtSchema.NocneAfterEdit?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
		        }
	        }

	        [Browsable(false)]
            public new StrefyPracyExt Table => (StrefyPracyExt)base.Table;
	        [Browsable(false)]
            public KalendExtModule Module => Table.Module;
            protected override TableInfo TableInfo => KalendExtModule.StrefyPracyExtTableInfo;

            public override sealed AccessRights GetObjectRight()
            {
                AccessRights ar = CalcObjectRight();
                KalendExtModule.StrefaPracyExtSchema.OnCalcObjectRight?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref ar);
                return ar;
            }
            protected override sealed AccessRights GetParentsObjectRight()
            {
                AccessRights ar = CalcParentsObjectRight();
                KalendExtModule.StrefaPracyExtSchema.OnCalcParentsObjectRight?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref ar);
                return ar;
            }
            protected override bool CalcReadOnly()
            {
                bool ar = false;
                KalendExtModule.StrefaPracyExtSchema.OnCalcReadOnly?.Invoke((KalendExtModule.StrefaPracyExtRow)this, ref ar);
                return ar;
            }

            protected override AccessRights CalcParentsObjectRight() { return this.Host?.GetObjectRight() ?? AccessRights.Denied; }
            protected override void OnAdded()
            {
                base.OnAdded();
                this.Session.Verifiers.Add(new HostRequiredVerifier(this));
                this.Session.Verifiers.Add(new PracownikRequiredVerifier(this));
                this.Session.Verifiers.Add(new DataRequiredVerifier(this));
                KalendExtModule.StrefaPracyExtSchema.OnAdded?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
            }
            protected override void OnLoaded()
            {
                base.OnLoaded();
                KalendExtModule.StrefaPracyExtSchema.OnLoaded?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
            }
            protected override void OnEditing()
            {
                base.OnEditing();
                KalendExtModule.StrefaPracyExtSchema.OnEditing?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                KalendExtModule.StrefaPracyExtSchema.OnDeleting?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                KalendExtModule.StrefaPracyExtSchema.OnDeleted?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                KalendExtModule.StrefaPracyExtSchema.OnRepacked?.Invoke((KalendExtModule.StrefaPracyExtRow)this);
            }
            protected override void LockGuidedRoot() { base.LockGuidedRoot((Soneta.Business.Row)this.Host); }
            public override Soneta.Business.GuidedRow GetGuidedRoot()
            {
                return this.Host?.GetGuidedRoot(); ;
            }

            private class HostRequiredVerifier : RequiredVerifier
            {
                internal HostRequiredVerifier(Soneta.Business.IRow row) : base(row, "Host")
                { }
                protected override bool IsValid()
                {
                    return ((StrefaPracyExtRow)this.Row).Host != null;
                }
            }
    
            private class PracownikRequiredVerifier : RequiredVerifier
            {
                internal PracownikRequiredVerifier(Soneta.Business.IRow row) : base(row, "Pracownik")
                { }
                protected override bool IsValid()
                {
                    return ((StrefaPracyExtRow)this.Row).Pracownik != null;
                }
            }
        
            private class DataRequiredVerifier : RequiredVerifier
            {
                internal DataRequiredVerifier(Soneta.Business.IRow row) : base(row, "Data")
                { }
                protected override bool IsValid()
                {
                    return ((StrefaPracyExtRow)this.Row).Data != Date.MinValue;
                }
            }}

        public sealed class StrefaPracyExtRecord : Soneta.Business.Record
        { 
	        [Required, ParentTable("StrefaPracy")]
            public Soneta.Business.IRow Host;
	        [Required, ParentTable("Pracownik")]
            public Soneta.Business.IRow Pracownik;
	        [Required]
            public Soneta.Types.Date Data;
            public Soneta.Types.Time OdGodziny;
            public Soneta.Types.Time NDOCzas;
            public int NDODni;
            public Soneta.Types.Time Nocne;

            public override Soneta.Business.Record Clone()
            {
                return (StrefaPracyExtRecord)this.MemberwiseClone();
            }
            public override void Load(Soneta.Business.RecordReader creator)
            {
                this.Host = creator.Read_Row("StrefyPracy");
                this.Pracownik = creator.Read_Row("Pracownicy");
                this.Data = creator.Read_date();
                this.OdGodziny = creator.Read_time();
                this.NDOCzas = creator.Read_time();
                this.NDODni = creator.Read_int();
                this.Nocne = creator.Read_time();
            }
        }
        
        public static class StrefaPracyExtSchema 
        {
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Kalend.StrefaPracy> HostBeforeEdit;
            public static void AddHostBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Kalend.StrefaPracy> value) { HostBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> HostAfterEdit;
            public static void AddHostAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { HostAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Kadry.Pracownik> PracownikBeforeEdit;
            public static void AddPracownikBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Kadry.Pracownik> value) { PracownikBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> PracownikAfterEdit;
            public static void AddPracownikAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { PracownikAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Date> DataBeforeEdit;
            public static void AddDataBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Date> value) { DataBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> DataAfterEdit;
            public static void AddDataAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { DataAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Time> OdGodzinyBeforeEdit;
            public static void AddOdGodzinyBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Time> value) { OdGodzinyBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OdGodzinyAfterEdit;
            public static void AddOdGodzinyAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OdGodzinyAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Time> NDOCzasBeforeEdit;
            public static void AddNDOCzasBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Time> value) { NDOCzasBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> NDOCzasAfterEdit;
            public static void AddNDOCzasAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { NDOCzasAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, int> NDODniBeforeEdit;
            public static void AddNDODniBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, int> value) { NDODniBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> NDODniAfterEdit;
            public static void AddNDODniAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { NDODniAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Time> NocneBeforeEdit;
            public static void AddNocneBeforeEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow, Soneta.Types.Time> value) { NocneBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> NocneAfterEdit;
            public static void AddNocneAfterEdit(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { NocneAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OnLoaded;
            public static void AddOnLoaded(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnLoaded += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OnAdded;
            public static void AddOnAdded(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnAdded += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OnEditing;
            public static void AddOnEditing(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnEditing += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OnDeleting;
            public static void AddOnDeleting(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnDeleting += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OnDeleted;
            public static void AddOnDeleted(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnDeleted += value; }
            internal static RowDelegate<KalendExtModule.StrefaPracyExtRow> OnRepacked;
            public static void AddOnRepacked(RowDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnRepacked += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.StrefaPracyExtRow> OnCalcObjectRight;
            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnCalcObjectRight += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.StrefaPracyExtRow> OnCalcParentsObjectRight;
            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnCalcParentsObjectRight += value; }
            internal static RowReadOnlyDelegate<KalendExtModule.StrefaPracyExtRow> OnCalcReadOnly;
            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<KalendExtModule.StrefaPracyExtRow> value) { OnCalcReadOnly += value; }
        }

        #endregion TABLE StrefyPracyExt

        #region TABLE KalendarzeExt

        public static readonly TableInfo KalendarzeExtTableInfo = new TableInfo.Create<KalendarzeExt, KalendarzExt, KalendarzExtRecord>("Kalendar");

        private static KeyInfo keyInfoKalendarzExtHost = new KeyInfo(KalendarzeExtTableInfo, (table) => { return new KalendarzExtTable.HostRelation(table); })
        {Name = "Dodatkowe strefa pracy", RelationTo = "KalendarzBase", DeleteCascade = true, RelationRight = RelationRightType.Master, PrimaryRelation = true, Guided = RelationGuidedType.Master, Unique = true, PrimaryKey = true, KeyFields = new string[]{"Host"}};


        public abstract class KalendarzExtTable : Table
        {
            protected KalendarzExtTable() { }
            public KalendarzExtTable.HostRelation WgHost 
            { 
                get { return (HostRelation)Session.Keys[KalendExtModule.keyInfoKalendarzExtHost]; } 
            }

	        public KalendExtModule Module => (KalendExtModule)base.Module;
            public System.Linq.IQueryable<KalendarzExt> AsQuery()
            {
                return base.AsQuery<KalendarzExt>();
            }
            public KalendarzExt this[int id] => (KalendarzExt)base[id];
            public KalendarzExt[] this[int[] ids] => (KalendarzExt[])base[ids];

            protected override Row CreateRow(RowCreator creator)
            {
                return new KalendarzExt();
            }

            [Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("Host");
                names.Append(divider);
                names.Append("DwaDniZaSwieto");
                names.Append(divider);
                names.Append("KWKO");
                names.Append(divider);
                names.Append("KWKOSpecial");
                names.Append(divider);
                names.Append("NadgodzinyWartoscDobowa");		
            }

	        public class HostRelation : Soneta.Business.Key<KalendarzExt>
            {
                internal HostRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((KalendarzExtRecord)rec).Host};
                }
                
                public KalendarzExt this[Soneta.Kalend.KalendarzBase host]
                {
                    get { return this.Find(new object[]{host}) ; }
                }}
    }
        
        [Soneta.Types.Caption("Kalendarz – dodatkowe pola")]
        public abstract class KalendarzExtRow : Soneta.Business.Row
        {
            private KalendarzExtRecord record;

            protected override void AssignRecord(Soneta.Business.Record rec)
            {
                record = (KalendarzExtRecord)rec;
            }

            protected KalendarzExtRow() : base(true)
            {}

            protected override Soneta.Business.Row PrimaryRow { get { return this.Host; } }	
	        [Required]
            public Soneta.Kalend.KalendarzBase Host
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kalend.KalendarzBase)GetRowReference(ref record.Host);
		        }
		        set
		        {
                    KalendExtModule.KalendarzExtSchema.HostBeforeEdit?.Invoke((KalendExtModule.KalendarzExtRow)this, ref value);
                    GetEdit(this.record == null); 
                    if (value == null)
                    {
                        throw new RequiredException(this, "Host");
                    }
                    CheckAccessDenied(value);
			        this.record.Host = value;
			        LockGuidedRoot();
                    if (this.State != RowState.Detached) ResyncSet(keyInfoKalendarzExtHost);
                    KalendExtModule.KalendarzExtSchema.HostAfterEdit?.Invoke((KalendExtModule.KalendarzExtRow)this);
		        }
	        }
	        [Caption("Dwa dni za nadgodziny w świeto")]
            public bool DwaDniZaSwieto
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.DwaDniZaSwieto;
		        }
		        set
		        {
                    KalendExtModule.KalendarzExtSchema.DwaDniZaSwietoBeforeEdit?.Invoke((KalendExtModule.KalendarzExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.DwaDniZaSwieto = value;
                    KalendExtModule.KalendarzExtSchema.DwaDniZaSwietoAfterEdit?.Invoke((KalendExtModule.KalendarzExtRow)this);
		        }
	        }
	        [Caption("Kalendarz KWKO")]
            public bool KWKO
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.KWKO;
		        }
		        set
		        {
                    KalendExtModule.KalendarzExtSchema.KWKOBeforeEdit?.Invoke((KalendExtModule.KalendarzExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.KWKO = value;
                    KalendExtModule.KalendarzExtSchema.KWKOAfterEdit?.Invoke((KalendExtModule.KalendarzExtRow)this);
		        }
	        }
	        [Caption("Kalendarz KWKO special (określa rejestracje nadgodzin w weekendy jako normalne nadgodziny) ")]
            public bool KWKOSpecial
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.KWKOSpecial;
		        }
		        set
		        {
                    KalendExtModule.KalendarzExtSchema.KWKOSpecialBeforeEdit?.Invoke((KalendExtModule.KalendarzExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.KWKOSpecial = value;
                    KalendExtModule.KalendarzExtSchema.KWKOSpecialAfterEdit?.Invoke((KalendExtModule.KalendarzExtRow)this);
		        }
	        }
	        [Caption("Nadgodziny wartość dobowa - liczba godzin normy dobowej dla weryfikatora KontrolaNormyDobowej")]
            public Soneta.Types.Time NadgodzinyWartoscDobowa
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.NadgodzinyWartoscDobowa;
		        }
		        set
		        {
                    KalendExtModule.KalendarzExtSchema.NadgodzinyWartoscDobowaBeforeEdit?.Invoke((KalendExtModule.KalendarzExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.NadgodzinyWartoscDobowa = value;
                    KalendExtModule.KalendarzExtSchema.NadgodzinyWartoscDobowaAfterEdit?.Invoke((KalendExtModule.KalendarzExtRow)this);
		        }
	        }

	        [Browsable(false)]
            public new KalendarzeExt Table => (KalendarzeExt)base.Table;
	        [Browsable(false)]
            public KalendExtModule Module => Table.Module;
            protected override TableInfo TableInfo => KalendExtModule.KalendarzeExtTableInfo;

            public override sealed AccessRights GetObjectRight()
            {
                AccessRights ar = CalcObjectRight();
                KalendExtModule.KalendarzExtSchema.OnCalcObjectRight?.Invoke((KalendExtModule.KalendarzExtRow)this, ref ar);
                return ar;
            }
            protected override sealed AccessRights GetParentsObjectRight()
            {
                AccessRights ar = CalcParentsObjectRight();
                KalendExtModule.KalendarzExtSchema.OnCalcParentsObjectRight?.Invoke((KalendExtModule.KalendarzExtRow)this, ref ar);
                return ar;
            }
            protected override bool CalcReadOnly()
            {
                bool ar = false;
                KalendExtModule.KalendarzExtSchema.OnCalcReadOnly?.Invoke((KalendExtModule.KalendarzExtRow)this, ref ar);
                return ar;
            }

            protected override AccessRights CalcParentsObjectRight() { return this.Host?.GetObjectRight() ?? AccessRights.Denied; }
            protected override void OnAdded()
            {
                base.OnAdded();
                this.Session.Verifiers.Add(new HostRequiredVerifier(this));
                KalendExtModule.KalendarzExtSchema.OnAdded?.Invoke((KalendExtModule.KalendarzExtRow)this);
            }
            protected override void OnLoaded()
            {
                base.OnLoaded();
                KalendExtModule.KalendarzExtSchema.OnLoaded?.Invoke((KalendExtModule.KalendarzExtRow)this);
            }
            protected override void OnEditing()
            {
                base.OnEditing();
                KalendExtModule.KalendarzExtSchema.OnEditing?.Invoke((KalendExtModule.KalendarzExtRow)this);
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                KalendExtModule.KalendarzExtSchema.OnDeleting?.Invoke((KalendExtModule.KalendarzExtRow)this);
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                KalendExtModule.KalendarzExtSchema.OnDeleted?.Invoke((KalendExtModule.KalendarzExtRow)this);
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                KalendExtModule.KalendarzExtSchema.OnRepacked?.Invoke((KalendExtModule.KalendarzExtRow)this);
            }
            protected override void LockGuidedRoot() { base.LockGuidedRoot((Soneta.Business.Row)this.Host); }
            public override Soneta.Business.GuidedRow GetGuidedRoot()
            {
                return this.Host?.GetGuidedRoot(); ;
            }

            private class HostRequiredVerifier : RequiredVerifier
            {
                internal HostRequiredVerifier(Soneta.Business.IRow row) : base(row, "Host")
                { }
                protected override bool IsValid()
                {
                    return ((KalendarzExtRow)this.Row).Host != null;
                }
            }}

        public sealed class KalendarzExtRecord : Soneta.Business.Record
        { 
	        [Required, ParentTable("KalendarzBase")]
            public Soneta.Business.IRow Host;
            public bool DwaDniZaSwieto;
            public bool KWKO;
            public bool KWKOSpecial;
            public Soneta.Types.Time NadgodzinyWartoscDobowa;

            public override Soneta.Business.Record Clone()
            {
                return (KalendarzExtRecord)this.MemberwiseClone();
            }
            public override void Load(Soneta.Business.RecordReader creator)
            {
                this.Host = creator.Read_Row("Kalendarze");
                this.DwaDniZaSwieto = creator.Read_boolean();
                this.KWKO = creator.Read_boolean();
                this.KWKOSpecial = creator.Read_boolean();
                this.NadgodzinyWartoscDobowa = creator.Read_time();
            }
        }
        
        public static class KalendarzExtSchema 
        {
            internal static RowDelegate<KalendExtModule.KalendarzExtRow, Soneta.Kalend.KalendarzBase> HostBeforeEdit;
            public static void AddHostBeforeEdit(RowDelegate<KalendExtModule.KalendarzExtRow, Soneta.Kalend.KalendarzBase> value) { HostBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> HostAfterEdit;
            public static void AddHostAfterEdit(RowDelegate<KalendExtModule.KalendarzExtRow> value) { HostAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow, bool> DwaDniZaSwietoBeforeEdit;
            public static void AddDwaDniZaSwietoBeforeEdit(RowDelegate<KalendExtModule.KalendarzExtRow, bool> value) { DwaDniZaSwietoBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> DwaDniZaSwietoAfterEdit;
            public static void AddDwaDniZaSwietoAfterEdit(RowDelegate<KalendExtModule.KalendarzExtRow> value) { DwaDniZaSwietoAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow, bool> KWKOBeforeEdit;
            public static void AddKWKOBeforeEdit(RowDelegate<KalendExtModule.KalendarzExtRow, bool> value) { KWKOBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> KWKOAfterEdit;
            public static void AddKWKOAfterEdit(RowDelegate<KalendExtModule.KalendarzExtRow> value) { KWKOAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow, bool> KWKOSpecialBeforeEdit;
            public static void AddKWKOSpecialBeforeEdit(RowDelegate<KalendExtModule.KalendarzExtRow, bool> value) { KWKOSpecialBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> KWKOSpecialAfterEdit;
            public static void AddKWKOSpecialAfterEdit(RowDelegate<KalendExtModule.KalendarzExtRow> value) { KWKOSpecialAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow, Soneta.Types.Time> NadgodzinyWartoscDobowaBeforeEdit;
            public static void AddNadgodzinyWartoscDobowaBeforeEdit(RowDelegate<KalendExtModule.KalendarzExtRow, Soneta.Types.Time> value) { NadgodzinyWartoscDobowaBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> NadgodzinyWartoscDobowaAfterEdit;
            public static void AddNadgodzinyWartoscDobowaAfterEdit(RowDelegate<KalendExtModule.KalendarzExtRow> value) { NadgodzinyWartoscDobowaAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> OnLoaded;
            public static void AddOnLoaded(RowDelegate<KalendExtModule.KalendarzExtRow> value) { OnLoaded += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> OnAdded;
            public static void AddOnAdded(RowDelegate<KalendExtModule.KalendarzExtRow> value) { OnAdded += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> OnEditing;
            public static void AddOnEditing(RowDelegate<KalendExtModule.KalendarzExtRow> value) { OnEditing += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> OnDeleting;
            public static void AddOnDeleting(RowDelegate<KalendExtModule.KalendarzExtRow> value) { OnDeleting += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> OnDeleted;
            public static void AddOnDeleted(RowDelegate<KalendExtModule.KalendarzExtRow> value) { OnDeleted += value; }
            internal static RowDelegate<KalendExtModule.KalendarzExtRow> OnRepacked;
            public static void AddOnRepacked(RowDelegate<KalendExtModule.KalendarzExtRow> value) { OnRepacked += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.KalendarzExtRow> OnCalcObjectRight;
            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<KalendExtModule.KalendarzExtRow> value) { OnCalcObjectRight += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.KalendarzExtRow> OnCalcParentsObjectRight;
            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<KalendExtModule.KalendarzExtRow> value) { OnCalcParentsObjectRight += value; }
            internal static RowReadOnlyDelegate<KalendExtModule.KalendarzExtRow> OnCalcReadOnly;
            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<KalendExtModule.KalendarzExtRow> value) { OnCalcReadOnly += value; }
        }

        #endregion TABLE KalendarzeExt

        #region TABLE DefNieobecnosciExt

        public static readonly TableInfo DefNieobecnosciExtTableInfo = new TableInfo.Create<DefNieobecnosciExt, DefNieobecnoscExt, DefNieobecnoscExtRecord>("DefNieob");

        private static KeyInfo keyInfoDefNieobecnoscExtHost = new KeyInfo(DefNieobecnosciExtTableInfo, (table) => { return new DefNieobecnoscExtTable.HostRelation(table); })
        {Name = "Dodatkowe Def Nieobecnosci", RelationTo = "DefinicjaNieobecnosci", DeleteCascade = true, RelationRight = RelationRightType.Master, PrimaryRelation = true, Guided = RelationGuidedType.Master, Unique = true, PrimaryKey = true, KeyFields = new string[]{"Host"}};


        public abstract class DefNieobecnoscExtTable : Table
        {
            protected DefNieobecnoscExtTable() { }
            public DefNieobecnoscExtTable.HostRelation WgHost 
            { 
                get { return (HostRelation)Session.Keys[KalendExtModule.keyInfoDefNieobecnoscExtHost]; } 
            }

	        public KalendExtModule Module => (KalendExtModule)base.Module;
            public System.Linq.IQueryable<DefNieobecnoscExt> AsQuery()
            {
                return base.AsQuery<DefNieobecnoscExt>();
            }
            public DefNieobecnoscExt this[int id] => (DefNieobecnoscExt)base[id];
            public DefNieobecnoscExt[] this[int[] ids] => (DefNieobecnoscExt[])base[ids];

            protected override Row CreateRow(RowCreator creator)
            {
                return new DefNieobecnoscExt(creator);
            }

            [Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("Host");
                names.Append(divider);
                names.Append("WyswietlacOpisNaWniosku");		
            }

	        public class HostRelation : Soneta.Business.Key<DefNieobecnoscExt>
            {
                internal HostRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((DefNieobecnoscExtRecord)rec).Host};
                }
                
                public DefNieobecnoscExt this[Soneta.Kalend.DefinicjaNieobecnosci host]
                {
                    get { return this.Find(new object[]{host}) ; }
                }}
    }
        
        [Soneta.Types.Caption("Definicja nieobecności – dodatkowe pola")]
        public abstract class DefNieobecnoscExtRow : Soneta.Business.Row
        {
            private DefNieobecnoscExtRecord record;

            protected override void AssignRecord(Soneta.Business.Record rec)
            {
                record = (DefNieobecnoscExtRecord)rec;
            }

            protected DefNieobecnoscExtRow(Soneta.Business.RowCreator creator) : base(false) {}
            
            protected DefNieobecnoscExtRow([Required] Soneta.Kalend.DefinicjaNieobecnosci host) : base(true) 
            {
                if (host == null)
                {
                    throw new RequiredException(this, "Host");
                }
                CheckAccessDenied(host);
                base.GetRecord();
                this.record.Host = host;
            }
            protected override Soneta.Business.Row PrimaryRow { get { return this.Host; } }	
	        [Required]
            public Soneta.Kalend.DefinicjaNieobecnosci Host
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kalend.DefinicjaNieobecnosci)GetRowReference(ref record.Host);
		        }
	        }
	        [Category("Ogólne"), Caption("Czy wyswietlać opis na wniosku")]
            public bool WyswietlacOpisNaWniosku
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.WyswietlacOpisNaWniosku;
		        }
		        set
		        {
                    KalendExtModule.DefNieobecnoscExtSchema.WyswietlacOpisNaWnioskuBeforeEdit?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.WyswietlacOpisNaWniosku = value;
                    KalendExtModule.DefNieobecnoscExtSchema.WyswietlacOpisNaWnioskuAfterEdit?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
		        }
	        }
	        [Category("Ogólne"), Caption("Opis PL wyświetlany na wniosku")]
            public Soneta.Business.MemoText OpisPlNaWniosku
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); 
			        if (this.record.OpisPlNaWniosku == null) this.record.OpisPlNaWniosku = CreateMemoText("OpisPlNaWniosku");
			        return this.record.OpisPlNaWniosku;
		        }
		        set
		        {
                    KalendExtModule.DefNieobecnoscExtSchema.OpisPlNaWnioskuBeforeEdit?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.OpisPlNaWniosku = value;
                    KalendExtModule.DefNieobecnoscExtSchema.OpisPlNaWnioskuAfterEdit?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
		        }
	        }
	        [Category("Ogólne"), Caption("Opis PL wyświetlany na wniosku")]
            public Soneta.Business.MemoText OpisEnNaWniosku
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); 
			        if (this.record.OpisEnNaWniosku == null) this.record.OpisEnNaWniosku = CreateMemoText("OpisEnNaWniosku");
			        return this.record.OpisEnNaWniosku;
		        }
		        set
		        {
                    KalendExtModule.DefNieobecnoscExtSchema.OpisEnNaWnioskuBeforeEdit?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.OpisEnNaWniosku = value;
                    KalendExtModule.DefNieobecnoscExtSchema.OpisEnNaWnioskuAfterEdit?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
		        }
	        }

	        [Browsable(false)]
            public new DefNieobecnosciExt Table => (DefNieobecnosciExt)base.Table;
	        [Browsable(false)]
            public KalendExtModule Module => Table.Module;
            protected override TableInfo TableInfo => KalendExtModule.DefNieobecnosciExtTableInfo;

            public override sealed AccessRights GetObjectRight()
            {
                AccessRights ar = CalcObjectRight();
                KalendExtModule.DefNieobecnoscExtSchema.OnCalcObjectRight?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this, ref ar);
                return ar;
            }
            protected override sealed AccessRights GetParentsObjectRight()
            {
                AccessRights ar = CalcParentsObjectRight();
                KalendExtModule.DefNieobecnoscExtSchema.OnCalcParentsObjectRight?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this, ref ar);
                return ar;
            }
            protected override bool CalcReadOnly()
            {
                bool ar = false;
                KalendExtModule.DefNieobecnoscExtSchema.OnCalcReadOnly?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this, ref ar);
                return ar;
            }

            protected override AccessRights CalcParentsObjectRight() { return this.Host?.GetObjectRight() ?? AccessRights.Denied; }
            protected override void OnAdded()
            {
                base.OnAdded();
                KalendExtModule.DefNieobecnoscExtSchema.OnAdded?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
            }
            protected override void OnLoaded()
            {
                base.OnLoaded();
                KalendExtModule.DefNieobecnoscExtSchema.OnLoaded?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
            }
            protected override void OnEditing()
            {
                base.OnEditing();
                KalendExtModule.DefNieobecnoscExtSchema.OnEditing?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                KalendExtModule.DefNieobecnoscExtSchema.OnDeleting?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                KalendExtModule.DefNieobecnoscExtSchema.OnDeleted?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                KalendExtModule.DefNieobecnoscExtSchema.OnRepacked?.Invoke((KalendExtModule.DefNieobecnoscExtRow)this);
            }
            protected override void LockGuidedRoot() { base.LockGuidedRoot((Soneta.Business.Row)this.Host); }
            public override Soneta.Business.GuidedRow GetGuidedRoot()
            {
                return this.Host?.GetGuidedRoot(); ;
            }
        }

        public sealed class DefNieobecnoscExtRecord : Soneta.Business.Record
        { 
	        [Required, ParentTable("DefinicjaNieobecnosci")]
            public Soneta.Business.IRow Host;
            public bool WyswietlacOpisNaWniosku;
            public Soneta.Business.MemoText OpisPlNaWniosku;
            public Soneta.Business.MemoText OpisEnNaWniosku;

            public override Soneta.Business.Record Clone()
            {
                DefNieobecnoscExtRecord ar = (DefNieobecnoscExtRecord)this.MemberwiseClone();
                if (this.OpisPlNaWniosku != null)
                    ar.OpisPlNaWniosku = this.OpisPlNaWniosku.Clone();
                if (this.OpisEnNaWniosku != null)
                    ar.OpisEnNaWniosku = this.OpisEnNaWniosku.Clone();
                return ar;
            }
            public override void Load(Soneta.Business.RecordReader creator)
            {
                this.Host = creator.Read_Row("DefNieobecnosci");
                this.WyswietlacOpisNaWniosku = creator.Read_boolean();
            }
        }
        
        public static class DefNieobecnoscExtSchema 
        {
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow, bool> WyswietlacOpisNaWnioskuBeforeEdit;
            public static void AddWyswietlacOpisNaWnioskuBeforeEdit(RowDelegate<KalendExtModule.DefNieobecnoscExtRow, bool> value) { WyswietlacOpisNaWnioskuBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> WyswietlacOpisNaWnioskuAfterEdit;
            public static void AddWyswietlacOpisNaWnioskuAfterEdit(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { WyswietlacOpisNaWnioskuAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow, Soneta.Business.MemoText> OpisPlNaWnioskuBeforeEdit;
            public static void AddOpisPlNaWnioskuBeforeEdit(RowDelegate<KalendExtModule.DefNieobecnoscExtRow, Soneta.Business.MemoText> value) { OpisPlNaWnioskuBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OpisPlNaWnioskuAfterEdit;
            public static void AddOpisPlNaWnioskuAfterEdit(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OpisPlNaWnioskuAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow, Soneta.Business.MemoText> OpisEnNaWnioskuBeforeEdit;
            public static void AddOpisEnNaWnioskuBeforeEdit(RowDelegate<KalendExtModule.DefNieobecnoscExtRow, Soneta.Business.MemoText> value) { OpisEnNaWnioskuBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OpisEnNaWnioskuAfterEdit;
            public static void AddOpisEnNaWnioskuAfterEdit(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OpisEnNaWnioskuAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OnLoaded;
            public static void AddOnLoaded(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnLoaded += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OnAdded;
            public static void AddOnAdded(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnAdded += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OnEditing;
            public static void AddOnEditing(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnEditing += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OnDeleting;
            public static void AddOnDeleting(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnDeleting += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OnDeleted;
            public static void AddOnDeleted(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnDeleted += value; }
            internal static RowDelegate<KalendExtModule.DefNieobecnoscExtRow> OnRepacked;
            public static void AddOnRepacked(RowDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnRepacked += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.DefNieobecnoscExtRow> OnCalcObjectRight;
            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnCalcObjectRight += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.DefNieobecnoscExtRow> OnCalcParentsObjectRight;
            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnCalcParentsObjectRight += value; }
            internal static RowReadOnlyDelegate<KalendExtModule.DefNieobecnoscExtRow> OnCalcReadOnly;
            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<KalendExtModule.DefNieobecnoscExtRow> value) { OnCalcReadOnly += value; }
        }

        #endregion TABLE DefNieobecnosciExt

        #region TABLE DniPracyExt

        public static readonly TableInfo DniPracyExtTableInfo = new TableInfo.Create<DniPracyExt, DzienPracyExt, DzienPracyExtRecord>("DniPracyExt");

        private static KeyInfo keyInfoDzienPracyExtHost = new KeyInfo(DniPracyExtTableInfo, (table) => { return new DzienPracyExtTable.HostRelation(table); })
        {Name = "Dodatkowe dzień pracy", RelationTo = "DzienPracy", DeleteCascade = true, RelationRight = RelationRightType.Master, PrimaryRelation = true, Guided = RelationGuidedType.Master, Unique = true, PrimaryKey = true, KeyFields = new string[]{"Host"}};
        private static KeyInfo keyInfoDzienPracyExtPracownik = new KeyInfo(DniPracyExtTableInfo, (table) => { return new DzienPracyExtTable.PracownikRelation(table); })
        {Name = "Relacja pola Pracownik", RelationTo = "Pracownik", KeyFields = new string[]{"Pracownik", "ID"}};


        public abstract class DzienPracyExtTable : Table
        {
            protected DzienPracyExtTable() { }
            public DzienPracyExtTable.HostRelation WgHost 
            { 
                get { return (HostRelation)Session.Keys[KalendExtModule.keyInfoDzienPracyExtHost]; } 
            }
            public DzienPracyExtTable.PracownikRelation WgPracownik 
            { 
                get { return (PracownikRelation)Session.Keys[KalendExtModule.keyInfoDzienPracyExtPracownik]; } 
            }


	        public KalendExtModule Module => (KalendExtModule)base.Module;
            public System.Linq.IQueryable<DzienPracyExt> AsQuery()
            {
                return base.AsQuery<DzienPracyExt>();
            }
            public DzienPracyExt this[int id] => (DzienPracyExt)base[id];
            public DzienPracyExt[] this[int[] ids] => (DzienPracyExt[])base[ids];

            protected override Row CreateRow(RowCreator creator)
            {
                return new DzienPracyExt();
            }

            [Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("Host");
                names.Append(divider);
                names.Append("Pracownik");
                names.Append(divider);
                names.Append("PracaZdalna");
                names.Append(divider);
                names.Append("NadgodzinyDoLimituRocznego");		
            }

	        public class HostRelation : Soneta.Business.Key<DzienPracyExt>
            {
                internal HostRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((DzienPracyExtRecord)rec).Host};
                }
                
                public DzienPracyExt this[Soneta.Kalend.DzienPracy host]
                {
                    get { return this.Find(new object[]{host}) ; }
                }}
    
            public class PracownikRelation : Soneta.Business.Key<DzienPracyExt>
            {
                internal PracownikRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((DzienPracyExtRecord)rec).Pracownik, row.ID};
                }
                public Soneta.Business.SubTable<DzienPracyExt> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get { return new Soneta.Business.SubTable<DzienPracyExt>(this, pracownik); }
                }
            }
        }
        
        [Soneta.Types.Caption("Dzień pracy – dodatkowe pola")]
        public abstract class DzienPracyExtRow : Soneta.Business.Row
        {
            private DzienPracyExtRecord record;

            protected override void AssignRecord(Soneta.Business.Record rec)
            {
                record = (DzienPracyExtRecord)rec;
            }

            protected DzienPracyExtRow() : base(true)
            {}

            protected override Soneta.Business.Row PrimaryRow { get { return this.Host; } }	
	        [Required]
            public Soneta.Kalend.DzienPracy Host
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kalend.DzienPracy)GetRowReference(ref record.Host);
		        }
		        set
		        {
                    KalendExtModule.DzienPracyExtSchema.HostBeforeEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
                    if (value == null)
                    {
                        throw new RequiredException(this, "Host");
                    }
                    CheckAccessDenied(value);
			        this.record.Host = value;
			        LockGuidedRoot();
                    if (this.State != RowState.Detached) ResyncSet(keyInfoDzienPracyExtHost);
                    KalendExtModule.DzienPracyExtSchema.HostAfterEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this);
		        }
	        }
	        [Caption("Pracownika")]
            public Soneta.Kadry.Pracownik Pracownik
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kadry.Pracownik)GetRowReference(ref record.Pracownik);
		        }
		        set
		        {
                    KalendExtModule.DzienPracyExtSchema.PracownikBeforeEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref value);
                    GetEdit(this.record == null);
                    if (!AllowsEditImportantFields("Pracownik"))
                    {
                        throw new ColReadOnlyException(this, "Pracownik");
                    }
			        this.record.Pracownik = value;
                    if (this.State != RowState.Detached)
                    {
                        ResyncSet(keyInfoDzienPracyExtPracownik);
                        if (this.State == RowState.Modified)
                        {
                            this.Session.Verifiers.Add(new ImportantColumnVerifier<DzienPracyExt>((DzienPracyExt)this, "Pracownik"));
                        }}
                    KalendExtModule.DzienPracyExtSchema.PracownikAfterEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this);
		        }
	        }
	        public bool IsReadOnlyPracownik() { return this.IsReadOnly() || !(AllowsEditImportantFields("Pracownik")); }
	        [Caption("Praca zdalna")]
            public bool PracaZdalna
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.PracaZdalna;
		        }
		        set
		        {
                    KalendExtModule.DzienPracyExtSchema.PracaZdalnaBeforeEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref value);
                    if (!AllowsEditImportantFields("PracaZdalna"))
                    {
                        throw new ColReadOnlyException(this, "PracaZdalna");
                    }
                    GetEdit(this.record == null); 
			        this.record.PracaZdalna = value;
                    if (this.State == RowState.Modified)
                    {
                        this.Session.Verifiers.Add(new ImportantColumnVerifier<DzienPracyExt>((DzienPracyExt)this, "PracaZdalna"));
                    }
                    KalendExtModule.DzienPracyExtSchema.PracaZdalnaAfterEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this);
		        }
	        }
	        public bool IsReadOnlyPracaZdalna() { return this.IsReadOnly() || !(AllowsEditImportantFields("PracaZdalna")); }
	        [Caption("Nadgodziny do limitu rocznego")]
            public Soneta.Types.Time NadgodzinyDoLimituRocznego
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.NadgodzinyDoLimituRocznego;
		        }
		        set
		        {
                    KalendExtModule.DzienPracyExtSchema.NadgodzinyDoLimituRocznegoBeforeEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.NadgodzinyDoLimituRocznego = value;
                    KalendExtModule.DzienPracyExtSchema.NadgodzinyDoLimituRocznegoAfterEdit?.Invoke((KalendExtModule.DzienPracyExtRow)this);
		        }
	        }

	        [Browsable(false)]
            public new DniPracyExt Table => (DniPracyExt)base.Table;
	        [Browsable(false)]
            public KalendExtModule Module => Table.Module;
            protected override TableInfo TableInfo => KalendExtModule.DniPracyExtTableInfo;

            public override sealed AccessRights GetObjectRight()
            {
                AccessRights ar = CalcObjectRight();
                KalendExtModule.DzienPracyExtSchema.OnCalcObjectRight?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref ar);
                return ar;
            }
            protected override sealed AccessRights GetParentsObjectRight()
            {
                AccessRights ar = CalcParentsObjectRight();
                KalendExtModule.DzienPracyExtSchema.OnCalcParentsObjectRight?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref ar);
                return ar;
            }
            protected override bool CalcReadOnly()
            {
                bool ar = false;
                KalendExtModule.DzienPracyExtSchema.OnCalcReadOnly?.Invoke((KalendExtModule.DzienPracyExtRow)this, ref ar);
                return ar;
            }

            protected override AccessRights CalcParentsObjectRight() { return this.Host?.GetObjectRight() ?? AccessRights.Denied; }
            protected override void OnAdded()
            {
                base.OnAdded();
                this.Session.Verifiers.Add(new HostRequiredVerifier(this));
                KalendExtModule.DzienPracyExtSchema.OnAdded?.Invoke((KalendExtModule.DzienPracyExtRow)this);
            }
            protected override void OnLoaded()
            {
                base.OnLoaded();
                KalendExtModule.DzienPracyExtSchema.OnLoaded?.Invoke((KalendExtModule.DzienPracyExtRow)this);
            }
            protected override void OnEditing()
            {
                base.OnEditing();
                KalendExtModule.DzienPracyExtSchema.OnEditing?.Invoke((KalendExtModule.DzienPracyExtRow)this);
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                KalendExtModule.DzienPracyExtSchema.OnDeleting?.Invoke((KalendExtModule.DzienPracyExtRow)this);
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                KalendExtModule.DzienPracyExtSchema.OnDeleted?.Invoke((KalendExtModule.DzienPracyExtRow)this);
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                KalendExtModule.DzienPracyExtSchema.OnRepacked?.Invoke((KalendExtModule.DzienPracyExtRow)this);
            }
            protected override void LockGuidedRoot() { base.LockGuidedRoot((Soneta.Business.Row)this.Host); }
            public override Soneta.Business.GuidedRow GetGuidedRoot()
            {
                return this.Host?.GetGuidedRoot(); ;
            }

            private class HostRequiredVerifier : RequiredVerifier
            {
                internal HostRequiredVerifier(Soneta.Business.IRow row) : base(row, "Host")
                { }
                protected override bool IsValid()
                {
                    return ((DzienPracyExtRow)this.Row).Host != null;
                }
            }}

        public sealed class DzienPracyExtRecord : Soneta.Business.Record
        { 
	        [Required, ParentTable("DzienPracy")]
            public Soneta.Business.IRow Host;
	        [ParentTable("Pracownik")]
            public Soneta.Business.IRow Pracownik;
            public bool PracaZdalna;
            public Soneta.Types.Time NadgodzinyDoLimituRocznego;

            public override Soneta.Business.Record Clone()
            {
                return (DzienPracyExtRecord)this.MemberwiseClone();
            }
            public override void Load(Soneta.Business.RecordReader creator)
            {
                this.Host = creator.Read_Row("DniPracy");
                this.Pracownik = creator.Read_Row("Pracownicy");
                this.PracaZdalna = creator.Read_boolean();
                this.NadgodzinyDoLimituRocznego = creator.Read_time();
            }
        }
        
        public static class DzienPracyExtSchema 
        {
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow, Soneta.Kalend.DzienPracy> HostBeforeEdit;
            public static void AddHostBeforeEdit(RowDelegate<KalendExtModule.DzienPracyExtRow, Soneta.Kalend.DzienPracy> value) { HostBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> HostAfterEdit;
            public static void AddHostAfterEdit(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { HostAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow, Soneta.Kadry.Pracownik> PracownikBeforeEdit;
            public static void AddPracownikBeforeEdit(RowDelegate<KalendExtModule.DzienPracyExtRow, Soneta.Kadry.Pracownik> value) { PracownikBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> PracownikAfterEdit;
            public static void AddPracownikAfterEdit(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { PracownikAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow, bool> PracaZdalnaBeforeEdit;
            public static void AddPracaZdalnaBeforeEdit(RowDelegate<KalendExtModule.DzienPracyExtRow, bool> value) { PracaZdalnaBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> PracaZdalnaAfterEdit;
            public static void AddPracaZdalnaAfterEdit(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { PracaZdalnaAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow, Soneta.Types.Time> NadgodzinyDoLimituRocznegoBeforeEdit;
            public static void AddNadgodzinyDoLimituRocznegoBeforeEdit(RowDelegate<KalendExtModule.DzienPracyExtRow, Soneta.Types.Time> value) { NadgodzinyDoLimituRocznegoBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> NadgodzinyDoLimituRocznegoAfterEdit;
            public static void AddNadgodzinyDoLimituRocznegoAfterEdit(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { NadgodzinyDoLimituRocznegoAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> OnLoaded;
            public static void AddOnLoaded(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { OnLoaded += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> OnAdded;
            public static void AddOnAdded(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { OnAdded += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> OnEditing;
            public static void AddOnEditing(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { OnEditing += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> OnDeleting;
            public static void AddOnDeleting(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { OnDeleting += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> OnDeleted;
            public static void AddOnDeleted(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { OnDeleted += value; }
            internal static RowDelegate<KalendExtModule.DzienPracyExtRow> OnRepacked;
            public static void AddOnRepacked(RowDelegate<KalendExtModule.DzienPracyExtRow> value) { OnRepacked += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.DzienPracyExtRow> OnCalcObjectRight;
            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<KalendExtModule.DzienPracyExtRow> value) { OnCalcObjectRight += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.DzienPracyExtRow> OnCalcParentsObjectRight;
            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<KalendExtModule.DzienPracyExtRow> value) { OnCalcParentsObjectRight += value; }
            internal static RowReadOnlyDelegate<KalendExtModule.DzienPracyExtRow> OnCalcReadOnly;
            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<KalendExtModule.DzienPracyExtRow> value) { OnCalcReadOnly += value; }
        }

        #endregion TABLE DniPracyExt

        #region TABLE NieobecnosciExt

        public static readonly TableInfo NieobecnosciExtTableInfo = new TableInfo.Create<NieobecnosciExt, NieobecnoscExt, NieobecnoscExtRecord>("Nieobecn");

        private static KeyInfo keyInfoNieobecnoscExtHost = new KeyInfo(NieobecnosciExtTableInfo, (table) => { return new NieobecnoscExtTable.HostRelation(table); })
        {Name = "Dodatkowe nieobecnosc", RelationTo = "Nieobecnosc", DeleteCascade = true, RelationRight = RelationRightType.Master, PrimaryRelation = true, Guided = RelationGuidedType.Master, Unique = true, PrimaryKey = true, KeyFields = new string[]{"Host"}};


        public abstract class NieobecnoscExtTable : Table
        {
            protected NieobecnoscExtTable() { }
            public NieobecnoscExtTable.HostRelation WgHost 
            { 
                get { return (HostRelation)Session.Keys[KalendExtModule.keyInfoNieobecnoscExtHost]; } 
            }

	        public KalendExtModule Module => (KalendExtModule)base.Module;
            public System.Linq.IQueryable<NieobecnoscExt> AsQuery()
            {
                return base.AsQuery<NieobecnoscExt>();
            }
            public NieobecnoscExt this[int id] => (NieobecnoscExt)base[id];
            public NieobecnoscExt[] this[int[] ids] => (NieobecnoscExt[])base[ids];

            protected override Row CreateRow(RowCreator creator)
            {
                return new NieobecnoscExt(creator);
            }

            [Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("Host");
                names.Append(divider);
                names.Append("PierwszeNotyfikacjaZwolnienie");
                names.Append(divider);
                names.Append("DrugaNotyfikacjaZwolnienie");		
            }

	        public class HostRelation : Soneta.Business.Key<NieobecnoscExt>
            {
                internal HostRelation(Soneta.Business.Table table) : base(table)
                {
                }
                protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
                {
                    return new object[]{((NieobecnoscExtRecord)rec).Host};
                }
                
                public NieobecnoscExt this[Soneta.Kalend.Nieobecnosc host]
                {
                    get { return this.Find(new object[]{host}) ; }
                }}
    }
        
        [Soneta.Types.Caption("Nieobecności – dodatkowe pola")]
        public abstract class NieobecnoscExtRow : Soneta.Business.Row
        {
            private NieobecnoscExtRecord record;

            protected override void AssignRecord(Soneta.Business.Record rec)
            {
                record = (NieobecnoscExtRecord)rec;
            }

            protected NieobecnoscExtRow(Soneta.Business.RowCreator creator) : base(false) {}
            
            protected NieobecnoscExtRow([Required] Soneta.Kalend.Nieobecnosc host) : base(true) 
            {
                if (host == null)
                {
                    throw new RequiredException(this, "Host");
                }
                CheckAccessDenied(host);
                base.GetRecord();
                this.record.Host = host;
            }
            protected override Soneta.Business.Row PrimaryRow { get { return this.Host; } }	
	        [Required]
            public Soneta.Kalend.Nieobecnosc Host
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return (Soneta.Kalend.Nieobecnosc)GetRowReference(ref record.Host);
		        }
	        }
	        [Caption("Pierwsza notyfikacja zwolnienie chorobowe")]
            public bool PierwszeNotyfikacjaZwolnienie
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.PierwszeNotyfikacjaZwolnienie;
		        }
		        set
		        {
                    KalendExtModule.NieobecnoscExtSchema.PierwszeNotyfikacjaZwolnienieBeforeEdit?.Invoke((KalendExtModule.NieobecnoscExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.PierwszeNotyfikacjaZwolnienie = value;
                    KalendExtModule.NieobecnoscExtSchema.PierwszeNotyfikacjaZwolnienieAfterEdit?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
		        }
	        }
	        [Caption("Druga notyfikacja zwolnienie chorobowe")]
            public bool DrugaNotyfikacjaZwolnienie
	        {
		        get
		        {
			        if (this.record == null) GetRecord(); return this.record.DrugaNotyfikacjaZwolnienie;
		        }
		        set
		        {
                    KalendExtModule.NieobecnoscExtSchema.DrugaNotyfikacjaZwolnienieBeforeEdit?.Invoke((KalendExtModule.NieobecnoscExtRow)this, ref value);
                    GetEdit(this.record == null); 
			        this.record.DrugaNotyfikacjaZwolnienie = value;
                    KalendExtModule.NieobecnoscExtSchema.DrugaNotyfikacjaZwolnienieAfterEdit?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
		        }
	        }

	        [Browsable(false)]
            public new NieobecnosciExt Table => (NieobecnosciExt)base.Table;
	        [Browsable(false)]
            public KalendExtModule Module => Table.Module;
            protected override TableInfo TableInfo => KalendExtModule.NieobecnosciExtTableInfo;

            public override sealed AccessRights GetObjectRight()
            {
                AccessRights ar = CalcObjectRight();
                KalendExtModule.NieobecnoscExtSchema.OnCalcObjectRight?.Invoke((KalendExtModule.NieobecnoscExtRow)this, ref ar);
                return ar;
            }
            protected override sealed AccessRights GetParentsObjectRight()
            {
                AccessRights ar = CalcParentsObjectRight();
                KalendExtModule.NieobecnoscExtSchema.OnCalcParentsObjectRight?.Invoke((KalendExtModule.NieobecnoscExtRow)this, ref ar);
                return ar;
            }
            protected override bool CalcReadOnly()
            {
                bool ar = false;
                KalendExtModule.NieobecnoscExtSchema.OnCalcReadOnly?.Invoke((KalendExtModule.NieobecnoscExtRow)this, ref ar);
                return ar;
            }

            protected override AccessRights CalcParentsObjectRight() { return this.Host?.GetObjectRight() ?? AccessRights.Denied; }
            protected override void OnAdded()
            {
                base.OnAdded();
                KalendExtModule.NieobecnoscExtSchema.OnAdded?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
            }
            protected override void OnLoaded()
            {
                base.OnLoaded();
                KalendExtModule.NieobecnoscExtSchema.OnLoaded?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
            }
            protected override void OnEditing()
            {
                base.OnEditing();
                KalendExtModule.NieobecnoscExtSchema.OnEditing?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                KalendExtModule.NieobecnoscExtSchema.OnDeleting?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                KalendExtModule.NieobecnoscExtSchema.OnDeleted?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                KalendExtModule.NieobecnoscExtSchema.OnRepacked?.Invoke((KalendExtModule.NieobecnoscExtRow)this);
            }
            protected override void LockGuidedRoot() { base.LockGuidedRoot((Soneta.Business.Row)this.Host); }
            public override Soneta.Business.GuidedRow GetGuidedRoot()
            {
                return this.Host?.GetGuidedRoot(); ;
            }
        }

        public sealed class NieobecnoscExtRecord : Soneta.Business.Record
        { 
	        [Required, ParentTable("Nieobecnosc")]
            public Soneta.Business.IRow Host;
            public bool PierwszeNotyfikacjaZwolnienie;
            public bool DrugaNotyfikacjaZwolnienie;

            public override Soneta.Business.Record Clone()
            {
                return (NieobecnoscExtRecord)this.MemberwiseClone();
            }
            public override void Load(Soneta.Business.RecordReader creator)
            {
                this.Host = creator.Read_Row("Nieobecnosci");
                this.PierwszeNotyfikacjaZwolnienie = creator.Read_boolean();
                this.DrugaNotyfikacjaZwolnienie = creator.Read_boolean();
            }
        }
        
        public static class NieobecnoscExtSchema 
        {
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow, bool> PierwszeNotyfikacjaZwolnienieBeforeEdit;
            public static void AddPierwszeNotyfikacjaZwolnienieBeforeEdit(RowDelegate<KalendExtModule.NieobecnoscExtRow, bool> value) { PierwszeNotyfikacjaZwolnienieBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> PierwszeNotyfikacjaZwolnienieAfterEdit;
            public static void AddPierwszeNotyfikacjaZwolnienieAfterEdit(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { PierwszeNotyfikacjaZwolnienieAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow, bool> DrugaNotyfikacjaZwolnienieBeforeEdit;
            public static void AddDrugaNotyfikacjaZwolnienieBeforeEdit(RowDelegate<KalendExtModule.NieobecnoscExtRow, bool> value) { DrugaNotyfikacjaZwolnienieBeforeEdit += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> DrugaNotyfikacjaZwolnienieAfterEdit;
            public static void AddDrugaNotyfikacjaZwolnienieAfterEdit(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { DrugaNotyfikacjaZwolnienieAfterEdit += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> OnLoaded;
            public static void AddOnLoaded(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnLoaded += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> OnAdded;
            public static void AddOnAdded(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnAdded += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> OnEditing;
            public static void AddOnEditing(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnEditing += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> OnDeleting;
            public static void AddOnDeleting(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnDeleting += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> OnDeleted;
            public static void AddOnDeleted(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnDeleted += value; }
            internal static RowDelegate<KalendExtModule.NieobecnoscExtRow> OnRepacked;
            public static void AddOnRepacked(RowDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnRepacked += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.NieobecnoscExtRow> OnCalcObjectRight;
            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnCalcObjectRight += value; }
            internal static RowAccessRightsDelegate<KalendExtModule.NieobecnoscExtRow> OnCalcParentsObjectRight;
            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnCalcParentsObjectRight += value; }
            internal static RowReadOnlyDelegate<KalendExtModule.NieobecnoscExtRow> OnCalcReadOnly;
            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<KalendExtModule.NieobecnoscExtRow> value) { OnCalcReadOnly += value; }
        }

        #endregion TABLE NieobecnosciExt
    }
}
