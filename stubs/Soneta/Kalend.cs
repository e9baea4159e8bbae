// Stand-in for enova365 (Soneta.Kalend): the host's work-time calendar rows and tables that
// dorbenor.kalendext reads, written from its calls, not from enova's code, which cannot be had here.
using System;
using System.Collections.Generic;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Kalend
{
    public enum TypKalendarza { Kalendarz, Wzorzec }

    // Pora nocna kalendarza: od godziny Od przez Limit godzin.
    public readonly struct PoraNocna
    {
        public PoraNocna(Time od, Time limit)
        {
            Od = od;
            Limit = limit;
        }
        public Time Od { get; }
        public Time Limit { get; }
    }

    public class KalendModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new KalendModule(session));

        public static KalendModule GetInstance(ISessionable session) => (KalendModule)session?.Session?.Modules[moduleInfo];

        private KalendModule(Session session) : base(session) { }

        public static readonly TableInfo DniPracyTableInfo = new TableInfo.Create<DniPracy, DzienPracy, DzienPracyRecord>("DniPracy");
        public static readonly TableInfo StrefyPracyTableInfo = new TableInfo.Create<StrefyPracy, StrefaPracy, StrefaPracyRecord>("StrefyPracy");
        public static readonly TableInfo KalendarzeTableInfo = new TableInfo.Create<Kalendarze, Kalendarz, KalendarzRecord>("Kalendarze");
        public static readonly TableInfo DefinicjeStrefTableInfo = new TableInfo.Create<KalendTable, DefinicjaStrefy, DefinicjaStrefyRecord>("DefStref");
        public static readonly TableInfo DefNieobecnosciTableInfo = new TableInfo.Create<KalendTable, DefinicjaNieobecnosci, DefinicjaNieobecnosciRecord>("DefNieobecnosci");
        public static readonly TableInfo NieobecnosciTableInfo = new TableInfo.Create<KalendTable, Nieobecnosc, NieobecnoscRecord>("Nieobecnosci");

        internal static readonly KeyInfo keyInfoDzienPracyWgPracownik = new KeyInfo(DniPracyTableInfo,
            table => new HostKey<DzienPracy>(table, row => new object[] { row.Pracownik, row.Data })) { Name = "WgPracownik", RelationTo = "Pracownik" };
        internal static readonly KeyInfo keyInfoStrefaPracyWgDzien = new KeyInfo(StrefyPracyTableInfo,
            table => new HostKey<StrefaPracy>(table, row => new object[] { row.Dzien, row.ID })) { Name = "WgDzien", RelationTo = "DzienPracy", DeleteCascade = true };
        internal static readonly KeyInfo keyInfoKalendarzWgNazwy = new KeyInfo(KalendarzeTableInfo,
            table => new HostKey<Kalendarz>(table, row => new object[] { row.Nazwa })) { Name = "WgNazwy" };

        public DniPracy DniPracy => (DniPracy)Session.Tables[DniPracyTableInfo];
        public StrefyPracy StrefyPracy => (StrefyPracy)Session.Tables[StrefyPracyTableInfo];
        public Kalendarze Kalendarze => (Kalendarze)Session.Tables[KalendarzeTableInfo];
        public KalendTable DefinicjeStref => (KalendTable)Session.Tables[DefinicjeStrefTableInfo];
        public KalendTable DefNieobecnosci => (KalendTable)Session.Tables[DefNieobecnosciTableInfo];
        public KalendTable Nieobecnosci => (KalendTable)Session.Tables[NieobecnosciTableInfo];

        public class KalendTable : Table
        {
        }

        // Klucz wiersza gospodarza: dane klucza czytane z właściwości wiersza.
        private sealed class HostKey<T> : Key<T> where T : Row
        {
            private readonly Func<T, object[]> data;

            internal HostKey(Table table, Func<T, object[]> data) : base(table) { this.data = data; }

            protected override object[] GetData(Row row, Record rec) => data((T)row);
        }

        public abstract class DzienPracyRow : Row
        {
            private DzienPracyRecord record;

            protected DzienPracyRow() : base(true) { }

            protected override TableInfo TableInfo => DniPracyTableInfo;
            protected override void AssignRecord(Record rec) { record = (DzienPracyRecord)rec; }

            public Pracownik Pracownik
            {
                get { GetRecord(); return (Pracownik)GetRowReference(ref record.Pracownik); }
                set { GetEdit(true); record.Pracownik = value; }
            }

            public Date Data
            {
                get { GetRecord(); return record.Data; }
                set { GetEdit(true); record.Data = value; }
            }

            protected override void OnAdded()
            {
                base.OnAdded();
                DzienPracySchema.OnAdded?.Invoke(this);
            }

            public override string ToString() => $"{Pracownik} {Data}";
        }

        public static class DzienPracySchema
        {
            internal static RowDelegate<DzienPracyRow> OnAdded;
            public static void AddOnAdded(RowDelegate<DzienPracyRow> value) { OnAdded += value; }
        }
    }

    public class DniPracy : KalendModule.KalendTable
    {
        public Key<DzienPracy> WgPracownik => (Key<DzienPracy>)Session.Keys[KalendModule.keyInfoDzienPracyWgPracownik];
    }

    public class StrefyPracy : KalendModule.KalendTable
    {
        public Key<StrefaPracy> WgDzien => (Key<StrefaPracy>)Session.Keys[KalendModule.keyInfoStrefaPracyWgDzien];
        public View<StrefaPracy> CreateView() => new View<StrefaPracy>(this);
    }

    public class Kalendarze : KalendModule.KalendTable
    {
        public Key<Kalendarz> WgNazwy => (Key<Kalendarz>)Session.Keys[KalendModule.keyInfoKalendarzWgNazwy];
    }

    public static class StaticsKalendModule
    {
        public static KalendModule GetKalend(this Session session) => KalendModule.GetInstance(session);
    }

    public class DzienPracy : KalendModule.DzienPracyRow
    {
    }

    public sealed class DzienPracyRecord : Record
    {
        public IRow Pracownik;
        public Date Data;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator)
        {
            Pracownik = creator.Read_Row("Pracownicy");
            Data = creator.Read_date();
        }
    }

    public class StrefaPracy : Row
    {
        private StrefaPracyRecord record;

        public StrefaPracy() : base(true) { }

        protected override TableInfo TableInfo => KalendModule.StrefyPracyTableInfo;
        protected override void AssignRecord(Record rec) { record = (StrefaPracyRecord)rec; }

        public DzienPracy Dzien
        {
            get { GetRecord(); return (DzienPracy)GetRowReference(ref record.Dzien); }
            set { GetEdit(true); record.Dzien = value; }
        }

        public DefinicjaStrefy Definicja
        {
            get { GetRecord(); return (DefinicjaStrefy)GetRowReference(ref record.Definicja); }
            set { GetEdit(true); record.Definicja = value; }
        }

        public Time Od
        {
            get { GetRecord(); return record.Od; }
            set { GetEdit(true); record.Od = value; }
        }

        public Time Czas
        {
            get { GetRecord(); return record.Czas; }
            set { GetEdit(true); record.Czas = value; }
        }

        public FromTime OkresPracy() => new FromTime(Od, Czas);

        public override string ToString() => $"{Dzien} {Definicja?.Kod} {OkresPracy()}";
    }

    public sealed class StrefaPracyRecord : Record
    {
        public IRow Dzien;
        public IRow Definicja;
        public Time Od;
        public Time Czas;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator)
        {
            Dzien = creator.Read_Row("DniPracy");
            Definicja = creator.Read_Row("DefStref");
            Od = creator.Read_time();
            Czas = creator.Read_time();
        }
    }

    public class DefinicjaStrefy : Row
    {
        private DefinicjaStrefyRecord record;

        public DefinicjaStrefy() : base(true) { }

        protected override TableInfo TableInfo => KalendModule.DefinicjeStrefTableInfo;
        protected override void AssignRecord(Record rec) { record = (DefinicjaStrefyRecord)rec; }

        public string Kod
        {
            get { GetRecord(); return record.Kod; }
            set { GetEdit(true); record.Kod = value; }
        }

        public override string ToString() => Kod;
    }

    public sealed class DefinicjaStrefyRecord : Record
    {
        public string Kod;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator) { Kod = creator.Read_string(); }
    }

    public abstract class KalendarzBase : Row
    {
        private KalendarzRecord record;

        protected KalendarzBase() : base(true) { }

        protected override TableInfo TableInfo => KalendModule.KalendarzeTableInfo;
        protected override void AssignRecord(Record rec) { record = (KalendarzRecord)rec; }

        public string Nazwa
        {
            get { GetRecord(); return record.Nazwa; }
            set { GetEdit(true); record.Nazwa = value; }
        }

        public TypKalendarza Typ
        {
            get { GetRecord(); return record.Typ; }
            set { GetEdit(true); record.Typ = value; }
        }

        public PoraNocna Nocne
        {
            get { GetRecord(); return record.Nocne; }
            set { GetEdit(true); record.Nocne = value; }
        }

        public override string ToString() => Nazwa;
    }

    public class Kalendarz : KalendarzBase
    {
    }

    public sealed class KalendarzRecord : Record
    {
        public string Nazwa;
        public TypKalendarza Typ;
        public PoraNocna Nocne;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator)
        {
            Nazwa = creator.Read_string();
            Typ = (TypKalendarza)creator.Read_int();
            Nocne = new PoraNocna(creator.Read_time(), creator.Read_time());
        }
    }

    public class DefinicjaNieobecnosci : Row
    {
        private DefinicjaNieobecnosciRecord record;

        public DefinicjaNieobecnosci() : base(true) { }

        protected override TableInfo TableInfo => KalendModule.DefNieobecnosciTableInfo;
        protected override void AssignRecord(Record rec) { record = (DefinicjaNieobecnosciRecord)rec; }

        public string Nazwa
        {
            get { GetRecord(); return record.Nazwa; }
            set { GetEdit(true); record.Nazwa = value; }
        }

        public bool WniosekUrlopowy
        {
            get { GetRecord(); return record.WniosekUrlopowy; }
            set { GetEdit(true); record.WniosekUrlopowy = value; }
        }

        public override string ToString() => Nazwa;
    }

    public sealed class DefinicjaNieobecnosciRecord : Record
    {
        public string Nazwa;
        public bool WniosekUrlopowy;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator)
        {
            Nazwa = creator.Read_string();
            WniosekUrlopowy = creator.Read_boolean();
        }
    }

    public class Nieobecnosc : Row
    {
        private NieobecnoscRecord record;

        public Nieobecnosc() : base(true) { }

        protected override TableInfo TableInfo => KalendModule.NieobecnosciTableInfo;
        protected override void AssignRecord(Record rec) { record = (NieobecnoscRecord)rec; }

        public Pracownik Pracownik
        {
            get { GetRecord(); return (Pracownik)GetRowReference(ref record.Pracownik); }
            set { GetEdit(true); record.Pracownik = value; }
        }

        public DefinicjaNieobecnosci Definicja
        {
            get { GetRecord(); return (DefinicjaNieobecnosci)GetRowReference(ref record.Definicja); }
            set { GetEdit(true); record.Definicja = value; }
        }

        public Date Od
        {
            get { GetRecord(); return record.Od; }
            set { GetEdit(true); record.Od = value; }
        }

        public override string ToString() => $"{Pracownik} {Definicja} {Od}";
    }

    public sealed class NieobecnoscRecord : Record
    {
        public IRow Pracownik;
        public IRow Definicja;
        public Date Od;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator)
        {
            Pracownik = creator.Read_Row("Pracownicy");
            Definicja = creator.Read_Row("DefNieobecnosci");
            Od = creator.Read_date();
        }
    }
}
