/*
 * Defines the extension row for a DzienPracy, plus a get-or-create lookup for it.
 */
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Business;

namespace dorbenor.kalendext.Model
{
    public class DzienPracyExt : KalendExtModule.DzienPracyExtRow
    {
        public DzienPracyExt() : base()
        {

        }

        /// <summary>
        /// Binds the row to the day and copies the day's Pracownik once, at creation.
        /// </summary>
        public DzienPracyExt(DzienPracy dzienPracy) : base()
        {
            Host = dzienPracy;
            Pracownik = dzienPracy.Pracownik;
        }
        /// <summary>
        /// Deletion is allowed only when the host row's status has RowStatus.Detail or the session
        /// is importing. Otherwise a RowException is thrown.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if ((Host.Status & RowStatus.Detail) == 0 && !Session.InImport)
                throw new RowException(this, @"Dodatkowe informacje o dniu pracy moga być kasowane tylko razem z dzniem pracy.");
        }

        // Zwraca wiersz dodatkowych danych dnia pracy, tworząc go, gdy jeszcze nie istnieje
        public static DzienPracyExt GetDzienPracyExt(DzienPracy dzienPracy)
        {
            // The lookup uses the WgHost index of the module reached from the day. A row is built
            // and added only when the lookup gives null, so the result is never null, and
            // DzienPracyExExtender relies on that.
            var dzienPracyExt = KalendExtModule.GetInstance(dzienPracy).DniPracyExt.WgHost[dzienPracy];
            if (dzienPracyExt != null) return dzienPracyExt;
            else
            {
                dzienPracyExt = new DzienPracyExt(dzienPracy);
                KalendExtModule.GetInstance(dzienPracy).DniPracyExt.AddRow(dzienPracyExt);
                return dzienPracyExt;
            }
        }
    }
}
