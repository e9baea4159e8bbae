/*
 * Adds a NieobecnoscExt property to each Nieobecnosc. The first read creates the extension row
 * when it is missing, and every read opens and commits a transaction.
 */
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Model;

[assembly: Worker(typeof(dorbenor.kalendext.Extender.NieobecnoscExtExtender), typeof(Nieobecnosc))]

namespace dorbenor.kalendext.Extender
{
    public class NieobecnoscExtExtender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public Nieobecnosc Nieobecnosc { get; set; }

        /// <summary>
        /// The row is looked up through the WgHost index. A new NieobecnoscExt is built and added
        /// only when that lookup gives null. Unlike NieobecnoscExtWorker, which only looks the row
        /// up, this getter creates it.
        /// </summary>
        public NieobecnoscExt NieobecnoscExt
        {
            get
            {
                    using (ITransaction transaction = Session.Logout(true))
                {
                    var nieobecnoscExt = KalendExtModule.GetInstance(Session).NieobecnosciExt.WgHost[Nieobecnosc];
                    if (nieobecnoscExt == null)
                    {
                        nieobecnoscExt = new NieobecnoscExt(Nieobecnosc);
                        KalendExtModule.GetInstance(Session).NieobecnosciExt.AddRow(nieobecnoscExt);
                    }
                    transaction.Commit();
                    return nieobecnoscExt;
                }
            }
        }
    }
}
