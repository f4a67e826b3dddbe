/*
 * Keeps the status messages shown while operations run, keyed by generated ids, and raises
 * OnStatusChanged with the whole dictionary after every change. AddStatus returns the id that the
 * caller later passes to RemoveStatus.
 */
using elmeVio.BriraTro.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elmeVio.BriraTro.Models
{
    public class StatusModel : BaseModel
    {
        #region Events

        public event EventHandler<ModelEventArgs> OnStatusChanged;

        #endregion

        Dictionary<String, Status> statuses = new Dictionary<String, Status>();

        #region Methods

        /// <summary>
        /// Before adding, drops every entry whose Running is null, so a status added without a
        /// running flag lasts only until the next add or remove. Example: adding "A" with null and
        /// then "B" with true leaves only "B".
        /// </summary>
        public String AddStatus(String caption, bool? running = null)
        {
            List<String> keysList = statuses.Keys.ToList();
            foreach (String item in keysList)
            {
                Status status = null;
                statuses.TryGetValue(item, out status);
                if (status != null)
                {
                    if (status.Running == null)
                    {
                        statuses.Remove(item);
                    }                    
                }
            }
            Status s = new Status()
            {
                Running = running,
                Caption = caption,
                Modified = DateTime.Now
            };
            String id = Guid.NewGuid().ToString();
            statuses.Add(id, s);
            // Handlers receive the live dictionary, not a copy, so they should read it during the
            // event.
            OnStatusChanged?.Invoke(this, new ModelEventArgs(statuses));
            return id;
        }
        public void RemoveStatus(String statusId)
        {
            List<String> keysList = statuses.Keys.ToList();
            foreach (string item in keysList)
            {
                Status status = null;
                statuses.TryGetValue(item, out status);
                if (status != null)
                {
                    if (status.Running == null)
                    {
                        statuses.Remove(item);
                    }                    
                }
            }
            statuses.Remove(statusId);
            OnStatusChanged?.Invoke(this, new ModelEventArgs(statuses));
        }

        #endregion

    }
}
