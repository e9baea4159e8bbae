/*
 * Checks the model of the five ext tables against their hosts: zone, work day, calendar, absence
 * definition and absence. Wiersze builds one ext row per host through the add-on's extenders, or
 * through DzienPracyExt.GetDzienPracyExt for the day. It also returns a lookup for each ext row
 * that works in any session. The tests then check that the rows are found after a save, that
 * deleting an ext row directly is refused outside import, that deleting a host removes its ext
 * rows, and that StrefaPracyExt enforces its required fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Extender;
using dorbenor.kalendext.Model;
using Xunit;

namespace dorbenor.kalendext.Tests
{
    public class ModelTests
    {
        private readonly Baza baza = new Baza();

        // Gospodarze z Bazy i ich wiersze ext, utworzone przez extendery dodatku.
        private static List<(Row Host, Func<Session, Row> Ext)> Wiersze(Session session)
        {
            var ext = session.GetKalendExt();
            var strefa = Baza.Strefa(session);
            var dzien = Baza.Dzien(session);
            var kalendarz = Baza.Kalendarz(session, TypKalendarza.Kalendarz);
            var definicja = Baza.Definicja(session, true);
            var nieobecnosc = Baza.Nieobecnosc(session);
            // The property value is thrown away; reading it is what makes the extender supply the
            // ext row.
            _ = new StrefaPracyExtExtender { Session = session, StrefaPracy = strefa }.StrefaPracyExt;
            DzienPracyExt.GetDzienPracyExt(dzien);
            _ = new KalendarzExtExtender { Session = session, Kalendarz = kalendarz }.KalendarzExt;
            _ = new DefNieobecnoscExtExtender { Session = session, DefinicjaNieobecnosci = definicja }.DefNieobecnoscExt;
            _ = new NieobecnoscExtExtender { Session = session, Nieobecnosc = nieobecnosc }.NieobecnoscExt;
            // Each lookup maps the host into the session it is given with s[host] and casts it
            // before the WgHost lookup, so the pair stays usable after the creating session is
            // closed.
            return new List<(Row, Func<Session, Row>)>
            {
                (strefa, s => s.GetKalendExt().StrefyPracyExt.WgHost[(StrefaPracy)s[strefa]]),
                (dzien, s => s.GetKalendExt().DniPracyExt.WgHost[(DzienPracy)s[dzien]]),
                (kalendarz, s => s.GetKalendExt().KalendarzeExt.WgHost[(KalendarzBase)s[kalendarz]]),
                (definicja, s => s.GetKalendExt().DefNieobecnosciExt.WgHost[(DefinicjaNieobecnosci)s[definicja]]),
                (nieobecnosc, s => s.GetKalendExt().NieobecnosciExt.WgHost[(Nieobecnosc)s[nieobecnosc]]),
            };
        }

        [Fact]
        public void Modul_i_jego_tabele_znajduja_wiersze_zapisane_w_innej_sesji()
        {
            List<(Row Host, Func<Session, Row> Ext)> wiersze;
            using (Session session = baza.Sesja())
            {
                // GetInstance and GetKalendExt must return the same module object for a session.
                Assert.Same(KalendExtModule.GetInstance(session), session.GetKalendExt());
                wiersze = Wiersze(session);
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                foreach (var wiersz in wiersze)
                    Assert.NotNull(wiersz.Ext(session));
                var pracownik = Baza.Dzien(session).Pracownik;
                var ext = KalendExtModule.GetInstance(session);
                // Baza's employee owns exactly one zone and one day, so each WgPracownik index
                // holds exactly one ext row.
                Assert.Single(ext.StrefyPracyExt.WgPracownik[pracownik]);
                Assert.Single(ext.DniPracyExt.WgPracownik[pracownik]);
            }
        }

        [Fact]
        public void Wiersz_ext_usuwany_sam_jest_odrzucany_chyba_ze_w_imporcie()
        {
            using (Session session = baza.Sesja())
            {
                var wiersze = Wiersze(session);
                session.Save();
                foreach (var wiersz in wiersze)
                    Assert.Throws<RowException>(() => wiersz.Ext(session).Delete());

                // With InImport set the same deletes succeed, and every lookup then returns null.
                session.InImport = true;
                foreach (var wiersz in wiersze)
                    wiersz.Ext(session).Delete();
                Assert.All(wiersze, w => Assert.Null(w.Ext(session)));
            }
        }

        [Fact]
        public void Usuniecie_gospodarza_usuwa_jego_wiersze_ext()
        {
            List<(Row Host, Func<Session, Row> Ext)> wiersze;
            using (Session session = baza.Sesja())
            {
                wiersze = Wiersze(session);
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                foreach (var wiersz in wiersze)
                    session[wiersz.Host].Delete();
                session.Save();
            }
            using (Session session = baza.Sesja())
            {
                var ext = session.GetKalendExt();
                Assert.Empty(ext.StrefyPracyExt);
                Assert.Empty(ext.DniPracyExt);
                Assert.Empty(ext.KalendarzeExt);
                Assert.Empty(ext.DefNieobecnosciExt);
                Assert.Empty(ext.NieobecnosciExt);
            }
        }

        [Fact]
        public void StrefaPracyExt_wymaga_Host_Pracownik_i_Data()
        {
            using (Session session = baza.Sesja())
            {
                var ext = new StrefaPracyExt();
                // The Host setter rejects null at once.
                Assert.Throws<RequiredException>(() => ext.Host = null);
                ext.Host = Baza.Strefa(session);
                session.GetKalendExt().StrefyPracyExt.AddRow(ext);
                // Pracownik and Data are checked only at Save; each missing value fails separately
                // until both are copied from the host's day.
                Assert.Throws<RequiredException>(() => session.Save());
                ext.Pracownik = ext.Host.Dzien.Pracownik;
                Assert.Throws<RequiredException>(() => session.Save());
                ext.Data = ext.Host.Dzien.Data;
                session.Save();
            }
        }
    }
}
