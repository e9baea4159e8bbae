/*
 * Adds a DefNieobecnoscExt property to each DefinicjaNieobecnosci. The property is backed by a row
 * of the module's DefNieobecnosciExt table, keyed by the definition.
 */
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Model;

[assembly: Worker(typeof(dorbenor.kalendext.Extender.DefNieobecnoscExtExtender), typeof(DefinicjaNieobecnosci))]

namespace dorbenor.kalendext.Extender
{
    public class DefNieobecnoscExtExtender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public DefinicjaNieobecnosci DefinicjaNieobecnosci { get; set; }

        /// <summary>
        /// Reading this property can write. When WgHost has no row for the definition, a new one is
        /// built and added inside a committed transaction. Later reads then find and return that
        /// same row.
        /// </summary>
        public DefNieobecnoscExt DefNieobecnoscExt
        {
            get
            {
                using (ITransaction transaction = Session.Logout(true))
                {
                    var defNieobecnoscExt = KalendExtModule.GetInstance(Session).DefNieobecnosciExt.WgHost[DefinicjaNieobecnosci];
                    if (defNieobecnoscExt == null)
                    {
                        defNieobecnoscExt = new DefNieobecnoscExt(DefinicjaNieobecnosci);
                        KalendExtModule.GetInstance(Session).DefNieobecnosciExt.AddRow(defNieobecnoscExt);
                    }
                    transaction.Commit();
                    return defNieobecnoscExt;
                }
            }
        }

        /// <summary>
        /// Returns true only for definitions whose WniosekUrlopowy flag is set, and false for all
        /// others.
        /// </summary>
        public bool IsVisible()
        {
            return DefinicjaNieobecnosci.WniosekUrlopowy;
        }
    }
}
