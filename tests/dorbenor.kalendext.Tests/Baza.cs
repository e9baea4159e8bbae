/*
 * Builds a small stored data set through the enova365 stubs and gives the tests short ways to find
 * its rows again. The constructor fills one Login in a single session and saves it; each later
 * session from Sesja reads those saved rows. The static finders each take a session and return a
 * row by key or by a flag, so tests can reach the same data from any of their sessions.
 * DodajStrefe is the one helper that adds rows, always to the single work day.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dorbenor.kalendext.Tests
{
    // Baza z danymi gospodarza, zrobiona przez zastępstwo enova365: pracownik z kalendarzem z porą nocną
    // 22:00-6:00, drugi kalendarz innego typu, dzień pracy ze strefą PN 20:00-2:00 z cechami,
    // definicje nieobecności z wnioskiem urlopowym i bez niego, nieobecność.
    internal sealed class Baza
    {
        /// <summary>
        /// Each Baza has its own Login, so data saved here is seen only by sessions of this
        /// instance.
        /// </summary>
        public readonly Login Login = new Login();

        public Baza()
        {
            using (Session session = Login.CreateSession())
            {
                var kalend = session.GetKalend();
                // A night period from 22:00 with an 8-hour limit ends at 30:00, that is 6:00 the
                // next morning.
                var kalendarz = new Kalendarz { Nazwa = "Podstawowy", Typ = TypKalendarza.Kalendarz, Nocne = new PoraNocna(new Time(22, 0), new Time(8, 0)) };
                kalend.Kalendarze.AddRow(kalendarz);
                // This calendar keeps the default night period, so the finder can tell the two
                // calendars apart only by Typ.
                kalend.Kalendarze.AddRow(new Kalendarz { Nazwa = "Wzorzec", Typ = TypKalendarza.Wzorzec });
                var pracownik = new Pracownik { Nazwisko = "Nowak", Kalendarz = kalendarz };
                KadryModule.GetInstance(session).Pracownicy.AddRow(pracownik);
                var dzien = new DzienPracy { Pracownik = pracownik, Data = new Date(2026, 12, 7) };
                kalend.DniPracy.AddRow(dzien);
                // A zone from 20:00 lasting 6 hours ends at 26:00, which is 2:00 the next day.
                var strefa = DodajStrefe(session, "PN", new Time(20, 0), new Time(6, 0));
                strefa.Features["OdGodziny"] = new Time(20, 0);
                strefa.Features["NDOCzas"] = new Time(1, 0);
                strefa.Features["NDODni"] = 3;
                var zwolnienie = new DefinicjaNieobecnosci { Nazwa = "Zwolnienie" };
                // Urlop is added before Zwolnienie, but Definicja finds each by its
                // WniosekUrlopowy flag, so the order does not matter.
                kalend.DefNieobecnosci.AddRow(new DefinicjaNieobecnosci { Nazwa = "Urlop", WniosekUrlopowy = true });
                kalend.DefNieobecnosci.AddRow(zwolnienie);
                // The absence is dated the day after the work day.
                kalend.Nieobecnosci.AddRow(new Nieobecnosc { Pracownik = pracownik, Definicja = zwolnienie, Od = new Date(2026, 12, 8) });
                session.Save();
            }
        }

        public Session Sesja() => Login.CreateSession();

        /// <summary>
        /// Baza makes only one work day, so First returns it; on an empty key First throws.
        /// </summary>
        public static DzienPracy Dzien(Session session) => session.GetKalend().DniPracy.WgPracownik.First();
        /// <summary>
        /// Zones are ordered by (Dzien, ID); while only the PN zone exists, this returns that zone.
        /// </summary>
        public static StrefaPracy Strefa(Session session) => session.GetKalend().StrefyPracy.WgDzien.First();
        /// <summary>
        /// There is exactly one calendar of each TypKalendarza, so the filter picks one row.
        /// </summary>
        public static Kalendarz Kalendarz(Session session, TypKalendarza typ) => session.GetKalend().Kalendarze.WgNazwy.First(k => k.Typ == typ);
        /// <summary>
        /// KalendTable is not typed, hence the Cast before the flag filter.
        /// </summary>
        public static DefinicjaNieobecnosci Definicja(Session session, bool wniosek) =>
            session.GetKalend().DefNieobecnosci.Cast<DefinicjaNieobecnosci>().First(d => d.WniosekUrlopowy == wniosek);
        public static Nieobecnosc Nieobecnosc(Session session) => session.GetKalend().Nieobecnosci.Cast<Nieobecnosc>().First();

        // Strefa dnia pracy; kod null to strefa bez definicji.
        public static StrefaPracy DodajStrefe(Session session, string kod, Time od, Time czas)
        {
            var kalend = session.GetKalend();
            // The definition goes into its table before the zone refers to it.
            var definicja = kod == null ? null : new DefinicjaStrefy { Kod = kod };
            if (definicja != null) kalend.DefinicjeStref.AddRow(definicja);
            var strefa = new StrefaPracy { Dzien = Dzien(session), Definicja = definicja, Od = od, Czas = czas };
            kalend.StrefyPracy.AddRow(strefa);
            return strefa;
        }
    }
}
