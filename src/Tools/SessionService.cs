/*
 * Session listener that, while a session is saving, brings the extension row of every changed
 * StrefaPracy up to date. Only Saving does any work; every other callback is empty. For each
 * changed zone that is live, it gets or creates the StrefaPracyExt. It then copies the zone's
 * OdGodziny, NDOCzas and NDODni features, and the night hours from StrefaHelper.GetNocne, into
 * that row. This is the same copy StrefaPracyExtExtender makes on read.
 */
using Soneta.Business;
using Soneta.Kalend;
using dorbenor.kalendext.Model;

[assembly: SessionListener(typeof(dorbenor.kalendext.Tools.SessionService))]

namespace dorbenor.kalendext.Tools
{
    public class SessionService : ISessionListener
    {
        public void BusinessCommit(Session session)
        {
        }

        public void Created(Session session)
        {
        }

        public void OnAdded(Row row)
        {
        }

        public void OnDeleted(Row row)
        {

        }

        public void OnDeleting(Row row)
        {
        }

        public void OnLoaded(Row row)
        {
        }

        public void Saved(Session session)
        {
        }

        public void Saving(Session session)
        {
            // Rows.Changed holds the zones touched in this session. The IsLive check filters out
            // rows that are not live, so no extension row is built or updated for them.
            foreach (StrefaPracy strefaPracy in session.GetKalend().StrefyPracy.Rows.Changed)
            {
                if (strefaPracy.IsLive)
                {
                // A separate transaction is opened and committed for each zone, before the save
                // carries on.
                using (ITransaction transaction = session.Logout(true))
                {
                        var strefaPracyExt = KalendExtModule.GetInstance(session).StrefyPracyExt.WgHost[strefaPracy];
                        if (strefaPracyExt == null)
                        {
                            // A new row is added first and then filled. An existing row has the
                            // same four values overwritten, so edits made directly to them are
                            // replaced on every save of the zone.
                            strefaPracyExt = new StrefaPracyExt(strefaPracy);
                            KalendExtModule.GetInstance(session).StrefyPracyExt.AddRow(strefaPracyExt);
                            strefaPracyExt.OdGodziny = strefaPracy.Features.GetTime("OdGodziny");
                            strefaPracyExt.NDOCzas = strefaPracy.Features.GetTime("NDOCzas");
                            strefaPracyExt.NDODni = strefaPracy.Features.GetInt("NDODni");
                            strefaPracyExt.Nocne = StrefaHelper.GetNocne(strefaPracy);
                        }
                        else
                        {
                            strefaPracyExt.OdGodziny = strefaPracy.Features.GetTime("OdGodziny");
                            strefaPracyExt.NDOCzas = strefaPracy.Features.GetTime("NDOCzas");
                            strefaPracyExt.NDODni = strefaPracy.Features.GetInt("NDODni");
                            strefaPracyExt.Nocne = StrefaHelper.GetNocne(strefaPracy);
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        public void ServerSaved(Session session)
        {
        }

        public void ServerSaving(Session session)
        {
        }
    }
}
