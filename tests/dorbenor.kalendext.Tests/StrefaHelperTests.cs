using Soneta.Business;
using Soneta.Types;
using dorbenor.kalendext.Tools;
using Xunit;

namespace dorbenor.kalendext.Tests
{
    // Pora nocna kalendarza pracownika: 22:00-6:00.
    public class StrefaHelperTests
    {
        [Theory]
        [InlineData("PN", 20, 6, 0, 240)]    // wieczorna część nocy: 22:00-2:00
        [InlineData("NDO", 1, 3, 0, 180)]    // część po północy: 1:00-4:00
        [InlineData("WP", 14, 2, 23, -120)]  // WP odejmuje (OdGodziny 23:00, Czas 2:00)
        [InlineData("P", 22, 2, 0, 0)]       // kod spoza obu list
        [InlineData(null, 22, 2, 0, 0)]      // strefa bez definicji
        public void GetNocne(string kod, int od, int czas, int odGodziny, int minuty)
        {
            using (Session session = new Baza().Sesja())
            {
                var strefa = Baza.DodajStrefe(session, kod, new Time(od, 0), new Time(czas, 0));
                // For WP the night part comes from OdGodziny 23:00 and Czas 2:00 (23:00-1:00, 120
                // minutes subtracted), not from the zone's 14:00-16:00.
                strefa.Features["OdGodziny"] = new Time(odGodziny, 0);

                Assert.Equal(new Time(0, minuty), StrefaHelper.GetNocne(strefa));
            }
        }
    }
}
