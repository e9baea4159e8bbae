/*
 * Defines the extension row for DefinicjaNieobecnosci and its table.
 */
using Soneta.Business;
using Soneta.Kalend;

namespace dorbenor.kalendext.Model
{
    public class DefNieobecnoscExt : KalendExtModule.DefNieobecnoscExtRow
    {
        /// <summary>
        /// One overload passes a RowCreator to the base. The other binds the new row to its
        /// definition.
        /// </summary>
        public DefNieobecnoscExt(RowCreator creator) : base(creator) { }

        public DefNieobecnoscExt(DefinicjaNieobecnosci host) : base(host) { }

        /// <summary>
        /// Deletion is refused with a RowException unless the host row's status carries
        /// RowStatus.Detail or the session is importing.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if ((Host.Status & RowStatus.Detail) == 0 && !Session.InImport)
                throw new RowException(this, @"Dodatkowe informacje o dniu pracy moga być kasowane tylko razem z dzniem pracy.");
        }
    }

    public class DefNieobecnosciExt : KalendExtModule.DefNieobecnoscExtTable
    {
    }
}
