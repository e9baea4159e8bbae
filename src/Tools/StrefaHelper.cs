using Soneta.Kalend;
using Soneta.Types;
using System;
using System.Linq;


namespace dorbenor.kalendext.Tools
{
    public class StrefaHelper
    {
        public static Time GetNocne(StrefaPracy strefa)
        {
            var pracownik = strefa.Dzien.Pracownik;
            Date data = strefa.Dzien.Data;
            FromTime Noc2()
            {
                var nocne = pracownik[data].Etat.Kalendarz.Nocne;
                var result = new FromTime(nocne.Od, nocne.Limit);
                if (result.Contain(Time.Midnight))
                {
                    result = new FromTime(new Time(0, 0), nocne.Limit - (Time.Midnight - nocne.Od));
                }
                return result;
            }
            FromTime Noc()
            {
                var nocne = pracownik[data].Etat.Kalendarz.Nocne;
                return new FromTime(nocne.Od, nocne.Limit);
            }
            string[] array = new string[] { "PN", "NDO", "NP", "OWP", "PND", "PNDW", "BF", "PNCH" };

            var nocePrev = Time.Zero;
            var noc = Noc();
            var noc2 = Noc2();

            if (strefa.Definicja == null)
                return nocePrev;

            if (array.Contains(strefa.Definicja.Kod))
            {
                if (strefa.OkresPracy().IsIntersection(noc))
                    nocePrev += strefa.OkresPracy().Intersection(noc).Time;
                else if (strefa.OkresPracy().IsIntersection(noc2))
                    nocePrev += strefa.OkresPracy().Intersection(noc2).Time;
            }

            switch (strefa.Definicja.Kod)
            {
                case "WP":
                case "ONG":
                    var czas = new FromTime(strefa.Features.GetTime("OdGodziny"), strefa.Czas);
                    if (czas.IsIntersection(noc))
                        nocePrev -= czas.Intersection(noc).Time;
                    else if (czas.IsIntersection(noc2))
                        nocePrev -= czas.Intersection(noc2).Time;
                    break;
            }
            return nocePrev;
        }
    }

}
