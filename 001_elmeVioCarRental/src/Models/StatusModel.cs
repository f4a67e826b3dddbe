/*
 * Keeps the status messages shown while work runs, keyed by a GUID string that AddStatus returns
 * and RemoveStatus takes back. Entries whose Running is null count as one-shot and are purged on
 * the next add or remove. Every change raises OnStatusChanged with the live dictionary itself, so
 * handlers holding it see later changes too.
 */
using elmeVio.CarRental.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elmeVio.CarRental.Models
{
    public class StatusModel : BaseModel
    {
        public event EventHandler<ModelEventArgs> OnStatusChanged;

        private Dictionary<String, Status> statuses = new Dictionary<String, Status>();

        public String AddStatus(String caption, bool? running = null)
        {
            // Iterates a copy of the keys because removing from a Dictionary while enumerating its
            // keys throws.
            foreach (string statusKey in statuses.Keys.ToList())
            {
                Status status = null;
                statuses.TryGetValue(statusKey, out status);
                if (status != null)
                {
                    if (!status.Running.HasValue)
                    {
                        statuses.Remove(statusKey);
                    }
                }
            }
            var newStatus = new Status {Running = running, Caption = caption, Modified = DateTime.Now};
            var uuid = Guid.NewGuid().ToString();
            statuses.Add(uuid, newStatus);
            if (OnStatusChanged != null)
            {
                OnStatusChanged(this, new ModelEventArgs(statuses));
            }
            return uuid;
        }

        public void RemoveStatus(String statusId)
        {
            foreach (string statusKey in statuses.Keys.ToList())
            {
                Status status = null;
                statuses.TryGetValue(statusKey, out status);
                if (status != null)
                {
                    if (!status.Running.HasValue)
                    {
                        statuses.Remove(statusKey);
                    }
                }
            }
            // An unknown or already removed id is ignored, but OnStatusChanged is still raised.
            statuses.Remove(statusId);
            var eventHandler = OnStatusChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new ModelEventArgs(statuses));
            }
        }
    }
}
