/*
 * Adds a KalendarzExt property to each Kalendarz. The property is backed by a row of the
 * KalendarzeExt table, keyed by the calendar.
 */
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Model;

[assembly: Worker(typeof(dorbenor.kalendext.Extender.KalendarzExtExtender), typeof(Kalendarz))]

namespace dorbenor.kalendext.Extender
{
    public class KalendarzExtExtender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public Kalendarz Kalendarz { get; set; }

        /// <summary>
        /// This is a get-or-create lookup. A calendar without an extension row gets a new one added
        /// and committed on the first read. Later reads return the existing row.
        /// </summary>
        public KalendarzExt KalendarzExt
        {
            get
            {
                using (ITransaction transaction = Session.Logout(true))
                {
                    var kalendarzExt = KalendExtModule.GetInstance(Session).KalendarzeExt.WgHost[Kalendarz];
                    if (kalendarzExt == null)
                    {
                        kalendarzExt = new KalendarzExt(Kalendarz);
                        KalendExtModule.GetInstance(Session).KalendarzeExt.AddRow(kalendarzExt);
                    }
                    transaction.Commit();
                    return kalendarzExt;
                }
            }
        }

        /// <summary>
        /// Returns true only for calendars whose Typ is TypKalendarza.Kalendarz. This is the same
        /// filter the KalendarzeExt initializer uses when it seeds rows.
        /// </summary>
        public bool IsVisible()
        {
            return Kalendarz.Typ == TypKalendarza.Kalendarz;
        }
    }
}
