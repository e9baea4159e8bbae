// Przykład: robi za enova365 to, co gospodarz robi z dodatkiem dorbenor.kalendext, na zastępstwie
// enova365 ze stubs/. Tworzy bazę z danymi gospodarza, ładuje dodatek, otwiera jego formularze
// i akcje tak, jak wskazują jego rejestracje, i wypisuje, co dodatek zrobił.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using dorbenor.kalendext.Model;

namespace dorbenor.kalendext.Example
{
    public static class Program
    {
        // Co użytkownik wpisuje w pola formularzy dodatku, w tej kolejności.
        private static readonly Dictionary<string, object> Wpisy = new Dictionary<string, object>
        {
            ["NadgodzinyDoLimituRocznego"] = new Time(1, 30),
            ["DwaDniZaSwieto"] = true,
            ["KWKO"] = true,
            ["KWKOSpecial"] = true,
            ["NadgodzinyWartoscDobowa"] = new Time(8, 0),
            ["WyswietlacOpisNaWniosku"] = true,
            ["OpisPlNaWniosku"] = "Urlop na żądanie",
            ["OpisEnNaWniosku"] = "Leave on request",
            ["PierwszeNotyfikacjaZwolnienie"] = true,
        };

        public static void Main()
        {
            var login = new Login();
            // Host data is saved before the add-on is loaded, so no add-on session listener runs
            // on it.
            UtworzDane(login);

            var dodatek = typeof(KalendExtModule).Assembly;
            // Read before Load; on a new Login the key is absent, so TryGetValue leaves wersja at
            // 0.
            login.Versions.TryGetValue("KalendExt", out int wersja);
            login.Load(dodatek);
            Console.WriteLine($"== add-on loaded into a database at version {wersja}, now at {login.Versions["KalendExt"]}");
            // Whatever the add-on's database initializers wrote while loading shows up here.
            Wypisz(login, "after the upgrade");

            var rejestracje = dodatek.GetCustomAttributes<WorkerAttribute>().ToList();
            var trace = new KonsolaTrace();
            // The listener is attached only while actions run, so their Trace output appears under
            // each action's header.
            Trace.Listeners.Add(trace);
            // Every [Action] method gets a fresh worker built with a null row, in its own session,
            // and is invoked with no arguments. No Save follows, so whatever an action leaves in
            // its session reaches the Login only if the action saves it itself.
            foreach (var rejestracja in rejestracje.Where(r => typeof(Table).IsAssignableFrom(r.Host)))
                foreach (var akcja in rejestracja.Worker.GetMethods().Where(m => m.IsDefined(typeof(ActionAttribute))))
                    using (Session session = login.CreateSession())
                    {
                        Console.WriteLine($"== action \"{akcja.GetCustomAttribute<ActionAttribute>().Name}\"");
                        akcja.Invoke(Utworz(rejestracja.Worker, null, session), null);
                    }
            Trace.Listeners.Remove(trace);

            Console.WriteLine("== the add-on's forms, as the host opens them for each row");
            // One session per form registration: every matching row is edited in it, and all of
            // them are saved together at the end.
            foreach (var rejestracja in rejestracje.Where(r => typeof(Row).IsAssignableFrom(r.Host)))
                using (Session session = login.CreateSession())
                {
                    foreach (Row wiersz in Wiersze(session, rejestracja.Host))
                    {
                        var worker = Utworz(rejestracja.Worker, wiersz, session);
                        var isVisible = rejestracja.Worker.GetMethod("IsVisible");
                        // A worker without a public IsVisible method counts as visible; a hidden
                        // one is neither shown nor edited.
                        if (isVisible != null && !(bool)isVisible.Invoke(worker, null))
                        {
                            Console.WriteLine($"{rejestracja.Worker.Name} [{wiersz}]: not visible");
                            continue;
                        }
                        Console.WriteLine($"{rejestracja.Worker.Name} [{wiersz}]: {Formularz(worker)}");
                        Wpisz(worker);
                        Console.WriteLine($"  edited: {Formularz(worker)}");
                    }
                    // Save calls the Saving listeners that Load registered, checks the verifiers
                    // of rows still live, writes every table the session used, then calls Saved; a
                    // failing verifier throws a RowException before anything is written.
                    session.Save();
                }

            using (Session session = login.CreateSession())
            {
                var kalend = session.GetKalend();
                // This is the Monday WP zone from UtworzDane, whose OdGodziny is 23:00; the ?. is
                // needed because one Tuesday zone has no definition.
                var strefa = kalend.StrefyPracy.WgDzien.First(s => s.Definicja?.Kod == "WP");
                // Setting a feature edits the loaded row, turning it from Unchanged into Modified,
                // so the Save below writes it.
                strefa.Features["OdGodziny"] = new Time(22, 0);
                var dzien = new DzienPracy { Pracownik = strefa.Dzien.Pracownik, Data = new Date(2026, 12, 9) };
                kalend.DniPracy.AddRow(dzien);
                // Looked up before Save, so it shows the new day's ext row as it stands right
                // after AddRow.
                Console.WriteLine($"== new work day [{dzien}], its ext row: {Pola(session.GetKalendExt().DniPracyExt.WgHost[dzien])}");
                // Starting at 23:00 and lasting 8 hours, this zone runs past midnight, to 07:00 on
                // 10 December.
                var nowa = new StrefaPracy { Dzien = dzien, Definicja = Definicja(session, "PN"), Od = new Time(23, 0), Czas = new Time(8, 0) };
                kalend.StrefyPracy.AddRow(nowa);
                session.Save();
                Console.WriteLine($"== saved a changed zone [{strefa}] and a new zone [{nowa}]");
                // Both ext rows are read after the Save, so they show what saving wrote for the
                // changed zone and the new one.
                Console.WriteLine($"  {Pola(session.GetKalendExt().StrefyPracyExt.WgHost[strefa])}");
                Console.WriteLine($"  {Pola(session.GetKalendExt().StrefyPracyExt.WgHost[nowa])}");
            }

            using (Session session = login.CreateSession())
            {
                var ext = session.GetKalendExt();
                try
                {
                    // Only RowException is caught; if no calendar ext row existed, First would
                    // throw InvalidOperationException instead.
                    ext.KalendarzeExt.WgHost.First().Delete();
                }
                catch (RowException e)
                {
                    Console.WriteLine($"== deleting a calendar's ext row alone is refused: {e.Message}");
                }
                // The table enumerates untyped, hence Cast; the only absence is the sick leave of
                // 10 December from UtworzDane.
                var nieobecnosc = (Nieobecnosc)session.GetKalend().Nieobecnosci.Cast<Row>().First();
                // Delete first deletes every row found through a key marked DeleteCascade that
                // points to this row's type or a base type, then marks this row Deleted; Save
                // removes them all from the Login.
                nieobecnosc.Delete();
                session.Save();
                // False means the ext row went with its host.
                Console.WriteLine($"  deleted the absence [{nieobecnosc}]; its ext row left: {ext.NieobecnosciExt.WgHost[nieobecnosc] != null}");
            }

            // A new session loads rows only from the Login, so this shows just what earlier
            // sessions saved.
            Wypisz(login, "what the add-on's tables hold, read in a new session");
        }

        // Dane gospodarza: pracownik z kalendarzem z porą nocną, dni pracy ze strefami, nieobecności.
        private static void UtworzDane(Login login)
        {
            // All host rows are added in this one session and saved once; lookups such as
            // Definicja already find unsaved rows, because a table lists its Added rows too.
            using (Session session = login.CreateSession())
            {
                var kalend = session.GetKalend();
                var kalendarz = new Kalendarz { Nazwa = "Podstawowy", Typ = TypKalendarza.Kalendarz, Nocne = new PoraNocna(new Time(22, 0), new Time(8, 0)) };
                kalend.Kalendarze.AddRow(kalendarz);
                kalend.Kalendarze.AddRow(new Kalendarz { Nazwa = "Wzorzec zmianowy", Typ = TypKalendarza.Wzorzec });
                var pracownik = new Pracownik { Nazwisko = "Kowalski", Kalendarz = kalendarz };
                KadryModule.GetInstance(session).Pracownicy.AddRow(pracownik);
                foreach (var kod in new[] { "PN", "WP", "ONG", "NDO", "P" })
                    kalend.DefinicjeStref.AddRow(new DefinicjaStrefy { Kod = kod });

                var poniedzialek = new DzienPracy { Pracownik = pracownik, Data = new Date(2026, 12, 7) };
                var wtorek = new DzienPracy { Pracownik = pracownik, Data = new Date(2026, 12, 8) };
                kalend.DniPracy.AddRow(poniedzialek);
                kalend.DniPracy.AddRow(wtorek);
                Strefa(session, poniedzialek, "PN", new Time(20, 0), new Time(6, 0));
                // The feature is set after AddRow; editing a row that is still Added leaves it
                // Added.
                Strefa(session, poniedzialek, "WP", new Time(14, 0), new Time(2, 0)).Features["OdGodziny"] = new Time(23, 0);
                Strefa(session, wtorek, "NDO", new Time(1, 0), new Time(3, 0)).Features["NDODni"] = 2;
                Strefa(session, wtorek, "P", new Time(8, 0), new Time(8, 0)).Features["NDOCzas"] = new Time(1, 15);
                Strefa(session, wtorek, null, new Time(22, 0), new Time(2, 0));

                var urlop = new DefinicjaNieobecnosci { Nazwa = "Urlop wypoczynkowy", WniosekUrlopowy = true };
                var zwolnienie = new DefinicjaNieobecnosci { Nazwa = "Zwolnienie lekarskie" };
                kalend.DefNieobecnosci.AddRow(urlop);
                kalend.DefNieobecnosci.AddRow(zwolnienie);
                kalend.Nieobecnosci.AddRow(new Nieobecnosc { Pracownik = pracownik, Definicja = zwolnienie, Od = new Date(2026, 12, 10) });
                session.Save();
            }
        }

        /// <summary>
        /// Adds the zone to the session and returns it so the caller can set its features; a null
        /// kod leaves Definicja null.
        /// </summary>
        private static StrefaPracy Strefa(Session session, DzienPracy dzien, string kod, Time od, Time czas)
        {
            var strefa = new StrefaPracy { Dzien = dzien, Definicja = kod == null ? null : Definicja(session, kod), Od = od, Czas = czas };
            session.GetKalend().StrefyPracy.AddRow(strefa);
            return strefa;
        }

        /// <summary>
        /// A code that was never added makes First throw InvalidOperationException.
        /// </summary>
        private static DefinicjaStrefy Definicja(Session session, string kod) =>
            session.GetKalend().DefinicjeStref.Cast<DefinicjaStrefy>().First(d => d.Kod == kod);

        private static IEnumerable<Row> Wiersze(Session session, Type typ)
        {
            var kalend = session.GetKalend();
            // Keeps rows of the five host tables that are instances of typ, so a base row type
            // matches rows of each table deriving from it; ToList fixes the set before the forms
            // start editing.
            return new Table[] { kalend.StrefyPracy, kalend.DniPracy, kalend.Kalendarze, kalend.DefNieobecnosci, kalend.Nieobecnosci }
                .SelectMany(t => t.Cast<Row>()).Where(typ.IsInstanceOfType).ToList();
        }

        // Worker tworzony jak w enova: wiersz w parametrze konstruktora albo we właściwościach [Context].
        private static object Utworz(Type typ, Row wiersz, Session session)
        {
            // The first public constructor with exactly one parameter receives the row, which is
            // null for list workers; without one, a parameterless constructor is used.
            var konstruktor = typ.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1);
            var worker = konstruktor != null ? konstruktor.Invoke(new object[] { wiersz }) : Activator.CreateInstance(typ);
            // A [Context] property of type Session gets the session; any other gets the row.
            foreach (var kontekst in typ.GetProperties().Where(p => p.IsDefined(typeof(ContextAttribute))))
                kontekst.SetValue(worker, kontekst.PropertyType == typeof(Session) ? session : wiersz);
            return worker;
        }

        /// <summary>
        /// The worker itself, followed by every non-null row its public properties hold, such as
        /// the ext row a form edits; Wpisz tries each entry on all of them.
        /// </summary>
        private static IEnumerable<object> Formy(object worker) =>
            new[] { worker }.Concat(worker.GetType().GetProperties().Where(p => typeof(Row).IsAssignableFrom(p.PropertyType))
                .Select(p => p.GetValue(worker)).Where(v => v != null));

        private static string Formularz(object worker) => string.Join(", ", worker.GetType().GetProperties()
            .Where(p => !p.IsDefined(typeof(ContextAttribute)))
            .Select(p => p.GetValue(worker) is Row ext ? Pola(ext) : $"{p.Name}={p.GetValue(worker)}"));

        /// <summary>
        /// Hides properties declared on Row itself, such as ID, State and Session, and those marked
        /// Browsable(false); a field that refers to another row is shown by that row's ToString.
        /// </summary>
        private static string Pola(Row wiersz) => string.Join(", ", wiersz.GetType().GetProperties()
            .Where(p => p.DeclaringType != typeof(Row) && p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false)
            .Select(p => $"{p.Name}={(p.GetValue(wiersz) is Row host ? host.ToString() : p.GetValue(wiersz))}"));

        private static void Wpisz(object worker)
        {
            foreach (var wpis in Wpisy)
                foreach (var forma in Formy(worker))
                {
                    var pole = forma.GetType().GetProperty(wpis.Key);
                    // A MemoText field is filled through Text, whose setter marks the owning row
                    // edited; other fields are set only when a writable property of that name
                    // exists.
                    if (pole?.PropertyType == typeof(MemoText))
                        ((MemoText)pole.GetValue(forma)).Text = (string)wpis.Value;
                    else if (pole != null && pole.CanWrite)
                        pole.SetValue(forma, wpis.Value);
                }
        }

        private static void Wypisz(Login login, string tytul)
        {
            Console.WriteLine($"== {tytul}");
            // A fresh session, so every row printed is read from the Login as saved.
            using (Session session = login.CreateSession())
            {
                var ext = session.GetKalendExt();
                foreach (var tabela in new Table[] { ext.StrefyPracyExt, ext.DniPracyExt, ext.KalendarzeExt, ext.DefNieobecnosciExt, ext.NieobecnosciExt })
                    foreach (Row wiersz in tabela)
                        Console.WriteLine($"  {wiersz.GetType().Name}: {Pola(wiersz)}");
            }
        }

        // Trace akcji na konsoli, każdy wpis w osobnym wierszu.
        private sealed class KonsolaTrace : TraceListener
        {
            /// <summary>
            /// Both overrides end the line and indent by two spaces, so even partial writes print
            /// as separate lines under the current header.
            /// </summary>
            public override void Write(string message) => Console.WriteLine("  " + message);
            public override void WriteLine(string message) => Console.WriteLine("  " + message);
        }
    }
}
