/*
 * Computes how much of a work zone falls inside the night window of the employee's calendar for
 * that day.
 */
using Soneta.Kalend;
using Soneta.Types;
using System;
using System.Linq;


namespace dorbenor.kalendext.Tools
{
    public class StrefaHelper
    {
        /// <summary>
        /// The night window comes from the calendar of the employee's Etat on the zone's date. A
        /// zone with no Definicja gives Time.Zero. For a Kod in kodyNocne, the overlap of
        /// OkresPracy with the window is added: the whole window is tried first, and the
        /// after-midnight part only when the first gives no overlap. For WP and ONG, the overlap of
        /// the span starting at the OdGodziny feature and lasting Czas is subtracted instead. Any
        /// other code gives Time.Zero.
        /// </summary>
        public static Time GetNocne(StrefaPracy strefa)
        {
            var pracownik = strefa.Dzien.Pracownik;
            Date data = strefa.Dzien.Data;
            // When the window contains Time.Midnight, only its part after midnight is kept. With
            // Od 22:00 and Limit 8h, where Time.Midnight - Od is 2h, it becomes a window from 0:00
            // lasting 6h.
            FromTime NocPoPolnocy()
            {
                var nocne = pracownik[data].Etat.Kalendarz.Nocne;
                var result = new FromTime(nocne.Od, nocne.Limit);
                if (result.Contain(Time.Midnight))
                {
                    result = new FromTime(Time.Zero, nocne.Limit - (Time.Midnight - nocne.Od));
                }
                return result;
            }
            FromTime Noc()
            {
                var nocne = pracownik[data].Etat.Kalendarz.Nocne;
                return new FromTime(nocne.Od, nocne.Limit);
            }
            string[] kodyNocne = new string[] { "PN", "NDO", "NP", "OWP", "PND", "PNDW", "BF", "PNCH" };

            var godzinyNocne = Time.Zero;
            // Both windows are built before the Definicja check. So the employee's calendar for
            // the date is read even when the method then returns Time.Zero.
            var noc = Noc();
            var nocPoPolnocy = NocPoPolnocy();

            if (strefa.Definicja == null)
                return godzinyNocne;

            if (kodyNocne.Contains(strefa.Definicja.Kod))
            {
                if (strefa.OkresPracy().IsIntersection(noc))
                    godzinyNocne += strefa.OkresPracy().Intersection(noc).Time;
                else if (strefa.OkresPracy().IsIntersection(nocPoPolnocy))
                    godzinyNocne += strefa.OkresPracy().Intersection(nocPoPolnocy).Time;
            }

            switch (strefa.Definicja.Kod)
            {
                case "WP":
                case "ONG":
                    var czas = new FromTime(strefa.Features.GetTime("OdGodziny"), strefa.Czas);
                    if (czas.IsIntersection(noc))
                        godzinyNocne -= czas.Intersection(noc).Time;
                    else if (czas.IsIntersection(nocPoPolnocy))
                        godzinyNocne -= czas.Intersection(nocPoPolnocy).Time;
                    break;
            }
            return godzinyNocne;
        }
    }

}
