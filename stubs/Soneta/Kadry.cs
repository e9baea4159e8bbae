// Stand-in for enova365 (Soneta.Kadry): the employee rows that dorbenor.kalendext reads, written from
// its calls, not from enova's code, which cannot be had here. Plain on purpose: an employee keeps one
// calendar, so pracownik[data] gives the same employment on every day.
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;

namespace Soneta.Kadry
{
    public class KadryModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new KadryModule(session));

        public static KadryModule GetInstance(ISessionable session) => (KadryModule)session?.Session?.Modules[moduleInfo];

        private KadryModule(Session session) : base(session) { }

        public static readonly TableInfo PracownicyTableInfo = new TableInfo.Create<PracownicyTable, Pracownik, PracownikRecord>("Pracownicy");

        public PracownicyTable Pracownicy => (PracownicyTable)Session.Tables[PracownicyTableInfo];

        public class PracownicyTable : Table
        {
        }
    }

    public class Pracownik : Row
    {
        private PracownikRecord record;

        public Pracownik() : base(true) { }

        protected override TableInfo TableInfo => KadryModule.PracownicyTableInfo;
        protected override void AssignRecord(Record rec) { record = (PracownikRecord)rec; }

        public string Nazwisko
        {
            get { GetRecord(); return record.Nazwisko; }
            set { GetEdit(true); record.Nazwisko = value; }
        }

        public Kalendarz Kalendarz
        {
            get { GetRecord(); return (Kalendarz)GetRowReference(ref record.Kalendarz); }
            set { GetEdit(true); record.Kalendarz = value; }
        }

        // Dane pracownika obowiązujące w danym dniu.
        public PracHistoria this[Date data] => new PracHistoria(new EtatPracownika(Kalendarz));

        public override string ToString() => Nazwisko;
    }

    public sealed class PracownikRecord : Record
    {
        public string Nazwisko;
        public IRow Kalendarz;

        public override Record Clone() => (Record)MemberwiseClone();
        public override void Load(RecordReader creator)
        {
            Nazwisko = creator.Read_string();
            Kalendarz = creator.Read_Row("Kalendarze");
        }
    }

    public class PracHistoria
    {
        internal PracHistoria(EtatPracownika etat) { Etat = etat; }
        public EtatPracownika Etat { get; }
    }

    public class EtatPracownika
    {
        internal EtatPracownika(Kalendarz kalendarz) { Kalendarz = kalendarz; }
        public Kalendarz Kalendarz { get; }
    }
}
