/*
 * Keeps one DzienPracyExt row per DzienPracy. A database initializer fills in rows for existing
 * days when upgrading from a version below 213. A schema hook adds a row whenever a new day is
 * added.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kalend;

[assembly: DatabaseInitializer(typeof(dorbenor.kalendext.Model.DniPracyExt.Initializer213))]

namespace dorbenor.kalendext.Model
{
    public class DniPracyExt : KalendExtModule.DzienPracyExtTable
    {
        internal class Initializer213 : IDatabaseInitializer
        {
            /// <summary>
            /// For version 213 or above, this returns at once. Otherwise it opens its own session,
            /// adds a DzienPracyExt for each day that WgHost shows without one, commits, and saves.
            /// </summary>
            void IDatabaseInitializer.Initialize(Login login, int version)
            {
                if (version >= 213) return;
                using (Session session = login.CreateSession())
                {
                    using (ITransaction t = session.Logout(true))
                    {
                        var modKalend = KalendModule.GetInstance(session);
                        // The inner ToList finishes filtering every day before the first AddRow
                        // runs, so DniPracyExt is not changed while the query is still reading it.
                        var kalendExtModule = KalendExtModule.GetInstance(session);
                        (from dzienPracy in modKalend.DniPracy.WgPracownik.ToList()
                         where kalendExtModule.DniPracyExt.WgHost[dzienPracy] == null
                         select dzienPracy).ToList().ForEach(dzienPracy =>
                                 kalendExtModule.DniPracyExt.AddRow(new DzienPracyExt(dzienPracy)));
                        t.Commit();

                    }
                    session.Save();
                }
            }
        }

        /// <summary>
        /// The static constructor runs once, when the type is first used. It registers DzienAdded
        /// on the DzienPracy schema, so each added day gets an extension row straight away.
        /// </summary>
        static DniPracyExt()
        {
            KalendModule.DzienPracySchema.AddOnAdded(DzienAdded);
        }

        private static void DzienAdded(KalendModule.DzienPracyRow newRow)
        {
            DzienPracyExt dzienPracyExt = new DzienPracyExt((DzienPracy)newRow);
            KalendExtModule.GetInstance(newRow).DniPracyExt.AddRow(dzienPracyExt);
        }
    }
}
