/*
 * Per-client session record holding an id, a settings dictionary and the signed-in user. The start
 * and last-ping timestamps are both stamped with local time when the session is constructed.
 * Assigning User also refreshes the last-ping time.
 */
using System;
using System.Collections.Generic;

using elmeVio.BriraTro.Shared.DataContracts;

namespace elmeVio.BriraTro.Services.Framework
{
    public class Session
    {
        private String sessionId;
        /// <summary>
        /// The constructor does not initialise this, so it stays null until a caller assigns a
        /// dictionary.
        /// </summary>
        private Dictionary<String, Object> settings;
        private User user;

        public Session()
        {
            SessionStart = DateTime.Now;
            SessionLastPing = DateTime.Now;
        }

        /// <summary>
        /// Session ID.
        /// </summary>
        public String SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// Čas začiatku session.
        /// </summary>
        public DateTime SessionStart
        {
            get;
            set;
        }

        /// <summary>
        /// Čas posledného health checku od klienta.
        /// </summary>
        public DateTime SessionLastPing
        {
            get;
            set;
        }

        public Dictionary<String, Object> Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        /// <summary>
        /// Prihlásený používateľ.
        /// </summary>
        public User User
        {
            get { return user; }
            set
            {
                // Setting the user counts as client activity, so the ping time is bumped before
                // the user is stored.
                SessionLastPing = DateTime.Now;
                user = value;
            }
        }
    }
}
