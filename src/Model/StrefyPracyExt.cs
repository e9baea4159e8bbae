/*
 * Defines the extension row for a StrefaPracy and its table.
 */
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;

namespace dorbenor.kalendext.Model
{
    public class StrefaPracyExt : KalendExtModule.StrefaPracyExtRow
    {
        public StrefaPracyExt() : base()
        {
        }

        /// <summary>
        /// Data and Pracownik are copied from the zone's day once, at creation. The shown code
        /// later refreshes only OdGodziny, NDOCzas, NDODni and Nocne, not these two.
        /// </summary>
        public StrefaPracyExt(StrefaPracy strefaPracy) : base()
        {
            Host = strefaPracy;
            Data = strefaPracy.Dzien.Data;
            Pracownik = strefaPracy.Dzien.Pracownik;
        }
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

    public class StrefyPracyExt : KalendExtModule.StrefaPracyExtTable
    {

    }
}
