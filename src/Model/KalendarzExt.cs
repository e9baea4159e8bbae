/*
 * Holds the extension rows for calendars. A database initializer adds a KalendarzExt for each
 * calendar of type Kalendarz that lacks one, when upgrading from a version below 6. KalendarzExt
 * keeps KWKO and KWKOSpecial from both being set: setting either one to true clears the other.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;

[assembly: DatabaseInitializer(typeof(dorbenor.kalendext.Model.KalendarzeExt.InitializerKalendExt))]

namespace dorbenor.kalendext.Model
{
    public class KalendarzeExt : KalendExtModule.KalendarzExtTable
    {
        internal class InitializerKalendExt : IDatabaseInitializer
        {
            void IDatabaseInitializer.Initialize(Login login, int version)
            {
                // For version 6 or above nothing happens. Otherwise the work runs in a separate
                // session that is saved at the end.
                if (version >= 6) return;
                using (Session session = login.CreateSession(false, true, "Inicjacja definicji dla kalendarz ext"))
                {
                    using (ITransaction t = session.Logout(true))
                    {
                        // Only calendars whose Typ equals TypKalendarza.Kalendarz are taken, which
                        // matches KalendarzExtExtender.IsVisible.
                        var condition = new FieldCondition.Equal("Typ", TypKalendarza.Kalendarz);
                        var kalendarze = KalendModule.GetInstance(session).Kalendarze.WgNazwy[condition];

                        var kalendExtModule = KalendExtModule.GetInstance(session);
                        foreach (KalendarzBase kalendarz in kalendarze)
                        {
                            KalendarzExt kalendarzExt = kalendExtModule.KalendarzeExt.WgHost[kalendarz];
                            if (kalendarzExt == null)
                            {
                                kalendarzExt = new KalendarzExt(kalendarz);
                                kalendExtModule.KalendarzeExt.AddRow(kalendarzExt);
                                // Each new row is committed with CommitUI as soon as it is added.
                                // Calendars that already have a row are skipped, so a rerun adds
                                // nothing twice.
                                t.CommitUI();
                            }
                        }
                    }
                    session.Save();
                }
            }
        }
    }

    public class KalendarzExt : KalendExtModule.KalendarzExtRow
    {
        /// <summary>
        /// These fields cache the last value read or written. Each getter reloads its field from
        /// the base property, so the base value is the one that counts.
        /// </summary>
        private bool _kwko;
        public bool _kwkoSpecial;

        public KalendarzExt() : base()
        {
        }

        public KalendarzExt(KalendarzBase kalendarz) : base()
        {
            Host = kalendarz;
        }
        /// <summary>
        /// Setting KWKO to true forces KWKOSpecial to false, while setting it to false leaves
        /// KWKOSpecial unchanged. For example, with KWKOSpecial true, assigning KWKO = true gives
        /// KWKO true and KWKOSpecial false.
        /// </summary>
        public bool KWKO
        {
            get
            {
                _kwko = base.KWKO;
                return _kwko;
            }
            set
            {
                _kwko = value;
                base.KWKO = value;
                if (_kwko)
                {
                    base.KWKOSpecial = false;
                }
            }
        }

        /// <summary>
        /// Works as the mirror of KWKO: setting it to true clears KWKO, and setting it to false
        /// changes nothing else.
        /// </summary>
        public bool KWKOSpecial
        {
            get
            {
                _kwkoSpecial = base.KWKOSpecial;
                return _kwkoSpecial;
            }
            set
            {
                _kwkoSpecial = value;
                base.KWKOSpecial = value;
                if (_kwkoSpecial) base.KWKO = false;
            }
        }

        /// <summary>
        /// Deletion throws a RowException unless the host calendar's status includes
        /// RowStatus.Detail or the session is importing.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if ((Host.Status & RowStatus.Detail) == 0 && !Session.InImport)
                throw new RowException(this, @"Dodatkowe informacje o dniu pracy moga być kasowane tylko razem z dzniem pracy.");

        }
    }
}
