/*
 * Exposes fields of a DzienPracy's extension row. The row is fetched or created once, when the
 * worker is built.
 */
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;
using dorbenor.kalendext.Model;


[assembly: Worker(typeof(dorbenor.timetracking.Extender.DzienPracyExExtender), typeof(DzienPracy))]

namespace dorbenor.timetracking.Extender
{
    public class DzienPracyExExtender
    {
        [Context]
        public Session Session
        {
            get;
            set;
        }

        /// <summary>
        /// GetDzienPracyExt adds a row to DniPracyExt when the day has none, so merely constructing
        /// this worker can add a row.
        /// </summary>
        public DzienPracyExExtender(DzienPracy dzienPracy)
        {
            _dzienPracyExt = DzienPracyExt.GetDzienPracyExt(dzienPracy);
        }

        public bool PracaZdalna
        {
            get { return _dzienPracyExt?.PracaZdalna ?? false; }
        }

        /// <summary>
        /// If the row is null, reads fall back to false and Time.Zero, and a set on
        /// NadgodzinyDoLimituRocznego is dropped.
        /// </summary>
        public Time NadgodzinyDoLimituRocznego
        {
            get { return _dzienPracyExt?.NadgodzinyDoLimituRocznego ?? Time.Zero; }
            set { if (_dzienPracyExt != null) _dzienPracyExt.NadgodzinyDoLimituRocznego = value; }
        }

        private readonly DzienPracyExt _dzienPracyExt;
    }
}
