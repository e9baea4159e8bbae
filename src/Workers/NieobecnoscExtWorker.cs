/*
 * Gives read-only access to an absence's extension row and to its two notification flags.
 */
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Model;

[assembly: Worker(typeof(dorbenor.kalendext.Workers.NieobecnoscExtWorker), typeof(Nieobecnosc))]

namespace dorbenor.kalendext.Workers
{
    public class NieobecnoscExtWorker
    {
        [Context]
        public Nieobecnosc Nieobecnosc { get; set; }

        private Session Session => Nieobecnosc.Session;

        /// <summary>
        /// Only looks the row up. Unlike NieobecnoscExtExtender it never creates one, so it returns
        /// null when the absence has no row.
        /// </summary>
        public NieobecnoscExt NieobecnoscExt
        {
            get { return Session.GetKalendExt().NieobecnosciExt.WgHost[Nieobecnosc]; }
        }

        /// <summary>
        /// Both flags read false when there is no row. The lookup is repeated on each access of
        /// NieobecnoscExt.
        /// </summary>
        public bool PierwszeNotyfikacjaZwolnienie
        {
            get { return NieobecnoscExt != null && NieobecnoscExt.PierwszeNotyfikacjaZwolnienie; }
        }

        public bool DrugaNotyfikacjaZwolnienie
        {
            get { return NieobecnoscExt != null && NieobecnoscExt.DrugaNotyfikacjaZwolnienie; }
        }
    }
}
