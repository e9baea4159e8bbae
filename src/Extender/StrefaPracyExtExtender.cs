/*
 * Adds a StrefaPracyExt property to each StrefaPracy. Reading it creates the extension row when
 * missing. On every read it also copies the zone's OdGodziny, NDOCzas and NDODni features, and its
 * night hours from StrefaHelper.GetNocne, into that row. SessionService makes the same copy for
 * changed zones when a session saves.
 */
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Model;
using dorbenor.kalendext.Tools;


[assembly: Worker(typeof(dorbenor.kalendext.Extender.StrefaPracyExtExtender), typeof(StrefaPracy))]

namespace dorbenor.kalendext.Extender
{
    public class StrefaPracyExtExtender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public StrefaPracy StrefaPracy { get; set; }

        /// <summary>
        /// The four fields are written on every read, even when the row already exists. The
        /// returned row therefore holds the zone's values as of this read.
        /// </summary>
        public StrefaPracyExt StrefaPracyExt
        {
            get
            {
                using (ITransaction transaction = Session.Logout(true))
                {
                    var strefaPracyExt = KalendExtModule.GetInstance(Session).StrefyPracyExt.WgHost[StrefaPracy];
                    if (strefaPracyExt == null)
                    {
                        // AddRow runs before the field writes, so the values are set on a row that
                        // is already in the table. Data and Pracownik come from the zone's day
                        // through the constructor.
                        strefaPracyExt = new StrefaPracyExt(StrefaPracy);
                        KalendExtModule.GetInstance(Session).StrefyPracyExt.AddRow(strefaPracyExt);
                        strefaPracyExt.OdGodziny = StrefaPracy.Features.GetTime("OdGodziny");
                        strefaPracyExt.NDOCzas = StrefaPracy.Features.GetTime("NDOCzas");
                        strefaPracyExt.NDODni = StrefaPracy.Features.GetInt("NDODni");
                        strefaPracyExt.Nocne = StrefaHelper.GetNocne(StrefaPracy);
                    }
                    else
                    {
                        strefaPracyExt.OdGodziny = StrefaPracy.Features.GetTime("OdGodziny");
                        strefaPracyExt.NDOCzas = StrefaPracy.Features.GetTime("NDOCzas");
                        strefaPracyExt.NDODni = StrefaPracy.Features.GetInt("NDODni");
                        strefaPracyExt.Nocne = StrefaHelper.GetNocne(StrefaPracy);
                    }
                    transaction.Commit();
                    return strefaPracyExt;
                }
            }
        }
    }
}
