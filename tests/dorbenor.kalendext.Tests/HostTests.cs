/*
 * Tests the add-on loaded into a database the way the host loads it. Each test gets its own Baza.
 * Some tests save rows first and then call Zaladuj, which loads the KalendExt module assembly with
 * a given stored version. Later sessions then check which ext rows exist and what values they
 * hold. The outcome depends on order: rows saved before loading need the worker or the version
 * upgrade, while rows saved after loading get ext rows from the module itself.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;
using dorbenor.kalendext.Model;
using dorbenor.kalendext.Workers;
using Xunit;

namespace dorbenor.kalendext.Tests
{
    // Dodatek załadowany do bazy tak, jak ładuje go gospodarz.
    public class HostTests
    {
        private readonly Baza baza = new Baza();

        /// <summary>
        /// Writes the stored version before calling Load, so whatever runs during loading already
        /// sees it.
        /// </summary>
        private void Zaladuj(int wersja)
        {
            baza.Login.Versions["KalendExt"] = wersja;
            baza.Login.Load(typeof(KalendExtModule).Assembly);
        }

        [Fact]
        public void Akcja_tworzy_StrefaPracyExt_dla_kazdej_zapisanej_strefy_bez_niej()
        {
            using (Session session = baza.Sesja())
            {
                // This zone is saved before the module is loaded, so it has no StrefaPracyExt row
                // until the worker creates one.
                Baza.DodajStrefe(session, "NDO", new Time(1, 0), new Time(3, 0));
                session.Save();
            }
            Zaladuj(213);
            using (Session session = baza.Sesja())
                new CreateStrefaPracyExtWorker { Session = session }.Create();

            using (Session session = baza.Sesja())
            {
                var ext = session.GetKalendExt().StrefyPracyExt;
                // Two rows: one for Baza's own zone and one for the NDO zone added above.
                Assert.Equal(2, ext.Cast<Row>().Count());
                var strefa = ext.WgHost[Baza.Strefa(session)];
                // These values are checked on Baza's own zone, not on the NDO zone.
                Assert.Equal(new Time(20, 0), strefa.OdGodziny);
                Assert.Equal(new Time(1, 0), strefa.NDOCzas);
                Assert.Equal(3, strefa.NDODni);
                Assert.Equal(new Time(4, 0), strefa.Nocne);
            }
        }

        [Fact]
        public void Zapis_sesji_tworzy_i_odswieza_StrefaPracyExt_zmienionych_stref()
        {
            // The module is loaded before the save, so saving the session alone must create or
            // refresh the ext rows.
            Zaladuj(213);
            using (Session session = baza.Sesja())
            {
                Baza.Strefa(session).Features["OdGodziny"] = new Time(23, 0);
                Baza.DodajStrefe(session, "WP", new Time(14, 0), new Time(2, 0)).Features["OdGodziny"] = new Time(23, 0);
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                var strefy = session.GetKalend().StrefyPracy.WgDzien.ToList();
                var ext = session.GetKalendExt().StrefyPracyExt;
                Assert.Equal(new Time(23, 0), ext.WgHost[strefy[0]].OdGodziny);
                // The WP zone runs from 14:00 for 2:00 with OdGodziny 23:00, so Nocne is -2:00,
                // matching the WP case of -120 minutes in StrefaHelperTests.
                Assert.Equal(new Time(-2, 0), ext.WgHost[strefy[1]].Nocne);
            }
        }

        [Fact]
        public void Nowy_dzien_pracy_dostaje_DzienPracyExt()
        {
            Zaladuj(213);
            using (Session session = baza.Sesja())
            {
                var pracownik = Baza.Dzien(session).Pracownik;
                var dzien = new DzienPracy { Pracownik = pracownik, Data = new Date(2026, 12, 9) };
                // The ext row is looked up right after AddRow, before any Save.
                session.GetKalend().DniPracy.AddRow(dzien);

                var ext = session.GetKalendExt().DniPracyExt.WgHost[dzien];
                Assert.Same(pracownik, ext.Pracownik);
            }
        }

        [Theory]
        [InlineData(0, 1, 1)]
        [InlineData(6, 0, 1)]
        [InlineData(213, 0, 0)]
        public void Inicjacja_bazy_tworzy_wiersze_ext_wedlug_zapisanej_wersji(int wersja, int kalendarzy, int dni)
        {
            // dni dodane, gdy DniPracyExt już obserwował nowe dni, mają wiersze ext: baza ich jeszcze nie ma
            using (Session session = baza.Sesja())
            {
                // InImport allows ext rows to be deleted on their own, which is otherwise
                // rejected, as ModelTests shows.
                session.InImport = true;
                session.GetKalendExt().DniPracyExt.Cast<Row>().ToList().ForEach(r => r.Delete());
                session.Save();
            }
            Zaladuj(wersja);

            // After loading, the stored version reads 213 whatever version was stored before.
            Assert.Equal(213, baza.Login.Versions["KalendExt"]);
            using (Session session = baza.Sesja())
            {
                var ext = session.GetKalendExt();
                // The only calendar ext row expected belongs to Baza's calendar of type Kalendarz.
                Assert.Equal(kalendarzy, ext.KalendarzeExt.Cast<KalendarzExt>().Count(k => k.Host == Baza.Kalendarz(session, TypKalendarza.Kalendarz)));
                Assert.Equal(kalendarzy, ext.KalendarzeExt.Cast<Row>().Count());
                Assert.Equal(dni, ext.DniPracyExt.Cast<Row>().Count());
            }
        }
    }
}
