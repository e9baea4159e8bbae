/*
 * Action that creates missing StrefaPracyExt rows for work zones in bulk. It takes the zones in
 * the current view, or every zone when the view is empty, and splits them into chunks of 10000.
 * Each chunk runs in its own session and transaction, and is saved before the next one starts.
 * Only zones without an extension row get one; existing rows are left as they are. Progress is
 * written to Trace under the Progress category.
 */
using System.Collections.Generic;
using Soneta.Business;
using Soneta.Kalend;
using System.Linq;
using System.Diagnostics;
using dorbenor.kalendext.Model;
using dorbenor.kalendext.Tools;
using System;



[assembly: Worker(typeof(dorbenor.kalendext.Workers.CreateStrefaPracyExtWorker), typeof(StrefyPracy))]

namespace dorbenor.kalendext.Workers
{
    public class CreateStrefaPracyExtWorker
    {
        [Context]
        public Session Session { get; set; }

        [Action("DorbeNor Tools\\Stworz strefy pracy ext", Mode = ActionMode.SingleSession | ActionMode.Progress)]
        public void Create()
        {
            const string messageFormat = @"Rozpoczęto tworzenie strefy pracy ext";
            Trace.WriteLine(messageFormat, "DorbeNor Tools");

            //  ustaw flagę SHOWOUTPUT by w wynikach wykonania pokazać okno "Rezultat"
            Trace.WriteLine("SHOWOUTPUT", "DorbeNor Tools");

            // An empty view means all zones, which are then read through the WgDzien index.
            StrefaPracy[] arrayStrefaPracy = KalendModule.GetInstance(Session).StrefyPracy.CreateView().ToArray();

            List<StrefaPracy> listStrefaPracy = arrayStrefaPracy.Length == 0 ? KalendModule.GetInstance(Session).StrefyPracy.WgDzien.ToList() : arrayStrefaPracy.ToList();
            IEnumerable<List<StrefaPracy>> smaller = SplitList(listStrefaPracy, 10000);
            int i = 0;
            foreach (var subList in smaller)
            {
                // A fresh session is used for each chunk and is saved and disposed after it. A
                // failure in a later chunk therefore leaves earlier chunks saved.
                using (Session session = Session.Login.CreateSession(false, false))
                {
                    using (ITransaction trans = session.Logout(true))
                    {
                        KalendExtModule kalendExtModule = KalendExtModule.GetInstance(session);
                        foreach (StrefaPracy strefaPracy in subList)
                        {
                            Trace.Write("Przetwarzana strefa: " + strefaPracy, "Progress");
                            // session[strefaPracy] gives this zone as a row of the chunk's
                            // session. The new extension row is then bound to that row.
                            var strefaPracyCurrent = (StrefaPracy)session[strefaPracy];
                            // The percentage is taken over all zones, not over the chunk, and
                            // integer division rounds down. For example, with 25000 zones and i =
                            // 12500, this prints 50.
                            Trace.Write((100 * i / listStrefaPracy.Count), "Progress");
                            i++;

                            StrefaPracyExt strefaPracyExt = kalendExtModule.StrefyPracyExt.WgHost[strefaPracyCurrent];
                            if (strefaPracyExt == null)
                            {
                                strefaPracyExt = new StrefaPracyExt(strefaPracyCurrent);
                                kalendExtModule.StrefyPracyExt.AddRow(strefaPracyExt);
                                strefaPracyExt.OdGodziny = strefaPracyCurrent.Features.GetTime("OdGodziny");
                                strefaPracyExt.NDOCzas = strefaPracyCurrent.Features.GetTime("NDOCzas");
                                strefaPracyExt.NDODni = strefaPracyCurrent.Features.GetInt("NDODni");
                                strefaPracyExt.Nocne = StrefaHelper.GetNocne(strefaPracyCurrent);
                            };
                        }
                        trans.Commit();
                    }
                    session.Save();
                }
            }
            Trace.Write(-1,"Progress");
        }


        /// <summary>
        /// Yields consecutive slices of at most nSize items. For example, 25000 items with nSize
        /// 10000 give slices of 10000, 10000 and 5000. An empty list yields nothing, and nSize must
        /// be positive.
        /// </summary>
        public IEnumerable<List<T>> SplitList<T>(List<T> listIn, int nSize = 10000)
        {
            for (int i = 0; i < listIn.Count; i += nSize)
            {
                yield return listIn.GetRange(i, Math.Min(nSize, listIn.Count - i));
            }
        }
    }
}
