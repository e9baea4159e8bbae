/*
 * Checks the extenders and worker of dorbenor.kalendext against the stubbed host rows that Baza
 * builds. Most tests write through an extender in one session and save. They then read the values
 * back in a new session of the same Baza, so each value must come from a stored row rather than
 * from an object held in memory. Visibility tests pick host rows whose type or flag should hide
 * the extension.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;
using dorbenor.kalendext.Extender;
using dorbenor.kalendext.Model;
using dorbenor.kalendext.Workers;
using dorbenor.timetracking.Extender;
using Xunit;

namespace dorbenor.kalendext.Tests
{
    public class ExtenderTests
    {
        /// <summary>
        /// xUnit makes a new test class instance for each test, so every test starts from a fresh
        /// Baza.
        /// </summary>
        private readonly Baza baza = new Baza();

        [Fact]
        public void StrefaPracyExt_jest_tworzona_z_cech_strefy_i_odswiezana_przy_kazdym_odczycie()
        {
            using (Session session = baza.Sesja())
            {
                var strefa = Baza.Strefa(session);
                var ext = new StrefaPracyExtExtender { Session = session, StrefaPracy = strefa }.StrefaPracyExt;

                Assert.Same(strefa, ext.Host);
                Assert.Equal(strefa.Dzien.Pracownik, ext.Pracownik);
                Assert.Equal(new Date(2026, 12, 7), ext.Data);
                // These three values come from the features Baza set on the PN zone.
                Assert.Equal(new Time(20, 0), ext.OdGodziny);
                Assert.Equal(new Time(1, 0), ext.NDOCzas);
                Assert.Equal(3, ext.NDODni);
                // Zone 20:00-26:00 meets night period 22:00-30:00 over 22:00-26:00, which is four
                // hours.
                Assert.Equal(new Time(4, 0), ext.Nocne);

                // After a feature changes, a new extender returns the same object but with the new
                // value, so the fields are read again on each access.
                strefa.Features["NDODni"] = 5;
                var odswiezona = new StrefaPracyExtExtender { Session = session, StrefaPracy = strefa }.StrefaPracyExt;
                Assert.Same(ext, odswiezona);
                Assert.Equal(5, odswiezona.NDODni);
            }
        }

        [Fact]
        public void DzienPracyExExtender_tworzy_brakujacy_wiersz_i_zapisuje_nadgodziny()
        {
            using (Session session = baza.Sesja())
            {
                session.InImport = true;
                // The ext row may not exist, hence the ?.; deleting and saving it lets the next
                // session start with no ext row for this day.
                session.GetKalendExt().DniPracyExt.WgHost[Baza.Dzien(session)]?.Delete();
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                var extender = new DzienPracyExExtender(Baza.Dzien(session)) { Session = session };
                // With no row, the defaults are false and zero.
                Assert.False(extender.PracaZdalna);
                Assert.Equal(Time.Zero, extender.NadgodzinyDoLimituRocznego);
                // This write has to create the missing row, since the next session checks for it.
                extender.NadgodzinyDoLimituRocznego = new Time(2, 30);
                session.Save();
            }
            // The third session reads the table by host key, without the extender.
            using (Session session = baza.Sesja())
                Assert.Equal(new Time(2, 30), session.GetKalendExt().DniPracyExt.WgHost[Baza.Dzien(session)].NadgodzinyDoLimituRocznego);
        }

        [Fact]
        public void KalendarzExt_widoczny_tylko_dla_kalendarza_a_KWKO_i_KWKOSpecial_wykluczaja_sie()
        {
            using (Session session = baza.Sesja())
            {
                // A pattern calendar (Wzorzec) hides the extension.
                Assert.False(new KalendarzExtExtender { Session = session, Kalendarz = Baza.Kalendarz(session, TypKalendarza.Wzorzec) }.IsVisible());
                var extender = new KalendarzExtExtender { Session = session, Kalendarz = Baza.Kalendarz(session, TypKalendarza.Kalendarz) };
                Assert.True(extender.IsVisible());

                var ext = extender.KalendarzExt;
                // When both flags are set in turn, the last write wins and clears the other: KWKO
                // ends false here, and setting it again clears KWKOSpecial.
                ext.KWKO = true;
                ext.KWKOSpecial = true;
                Assert.False(ext.KWKO);
                ext.KWKO = true;
                Assert.False(ext.KWKOSpecial);
                ext.DwaDniZaSwieto = true;
                ext.NadgodzinyWartoscDobowa = new Time(8, 0);
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                var ext = new KalendarzExtExtender { Session = session, Kalendarz = Baza.Kalendarz(session, TypKalendarza.Kalendarz) }.KalendarzExt;
                // The reload keeps the last state written: KWKO on, KWKOSpecial off.
                Assert.True(ext.KWKO);
                Assert.False(ext.KWKOSpecial);
                Assert.True(ext.DwaDniZaSwieto);
                Assert.Equal(new Time(8, 0), ext.NadgodzinyWartoscDobowa);
            }
        }

        [Fact]
        public void DefNieobecnoscExt_widoczna_tylko_z_wnioskiem_urlopowym_i_zachowuje_opisy()
        {
            using (Session session = baza.Sesja())
            {
                // A definition without WniosekUrlopowy hides the extension.
                Assert.False(new DefNieobecnoscExtExtender { Session = session, DefinicjaNieobecnosci = Baza.Definicja(session, false) }.IsVisible());
                var extender = new DefNieobecnoscExtExtender { Session = session, DefinicjaNieobecnosci = Baza.Definicja(session, true) };
                Assert.True(extender.IsVisible());
                extender.DefNieobecnoscExt.WyswietlacOpisNaWniosku = true;
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                // The texts are written in a second session, so the third one sees both writes on
                // the single row that WgHost gives for the definition.
                var ext = new DefNieobecnoscExtExtender { Session = session, DefinicjaNieobecnosci = Baza.Definicja(session, true) }.DefNieobecnoscExt;
                ext.OpisPlNaWniosku.Text = "Urlop";
                ext.OpisEnNaWniosku.Text = "Leave";
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                var ext = session.GetKalendExt().DefNieobecnosciExt.WgHost[Baza.Definicja(session, true)];
                Assert.True(ext.WyswietlacOpisNaWniosku);
                Assert.Equal("Urlop", ext.OpisPlNaWniosku.Text);
                Assert.Equal("Leave", ext.OpisEnNaWniosku.Text);
            }
        }

        [Fact]
        public void NieobecnoscExtWorker_czyta_flagi_z_wiersza_zapisanego_przez_NieobecnoscExtExtender()
        {
            using (Session session = baza.Sesja())
            {
                // Reading through the worker before any extender call gives false flags and
                // creates no row, as the empty key shows.
                var worker = new NieobecnoscExtWorker { Nieobecnosc = Baza.Nieobecnosc(session) };
                Assert.False(worker.PierwszeNotyfikacjaZwolnienie);
                Assert.False(worker.DrugaNotyfikacjaZwolnienie);
                Assert.Empty(session.GetKalendExt().NieobecnosciExt.WgHost);

                // Only the extender creates the ext row that the worker later reads.
                var ext = new NieobecnoscExtExtender { Session = session, Nieobecnosc = Baza.Nieobecnosc(session) }.NieobecnoscExt;
                ext.PierwszeNotyfikacjaZwolnienie = true;
                ext.DrugaNotyfikacjaZwolnienie = true;
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                var worker = new NieobecnoscExtWorker { Nieobecnosc = Baza.Nieobecnosc(session) };
                Assert.True(worker.PierwszeNotyfikacjaZwolnienie);
                Assert.True(worker.DrugaNotyfikacjaZwolnienie);
            }
        }
    }
}
