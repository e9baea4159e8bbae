/*
 * Defines the extension row for a Nieobecnosc and its table.
 */
using Soneta.Business;
using Soneta.Kalend;


namespace dorbenor.kalendext.Model
{
    public class NieobecnoscExt : KalendExtModule.NieobecnoscExtRow
    {
        /// <summary>
        /// One constructor passes a RowCreator to the base. The other binds the row to its absence.
        /// </summary>
        public NieobecnoscExt(RowCreator creator) : base(creator) { }

        public NieobecnoscExt(Nieobecnosc host) : base(host) { }

        /// <summary>
        /// Deletion throws a RowException unless the host row's status includes RowStatus.Detail or
        /// the session is importing.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if ((Host.Status & RowStatus.Detail) == 0 && !Session.InImport)
                throw new RowException(this, @"Dodatkowe informacje o dniu pracy moga być kasowane tylko razem z dzniem pracy.");
        }

    }

    public class NieobecnosciExt : KalendExtModule.NieobecnoscExtTable
    {
    }
}
