/*
 * Per-operation WCF extension that stores a session id. Current finds it on
 * OperationContext.Current or attaches a new one, so callers within one operation share the same
 * instance until it is removed.
 */
using System.ServiceModel;

namespace elmeVio.BriraTro.Shared.Framework
{
    public class WcfOperationContext: IExtension<OperationContext>
    {
        private string sessionId;
        public string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        

        public static WcfOperationContext Current
        {
            get
            {
                // Outside a WCF operation there is no OperationContext, and Current returns null.
                if (OperationContext.Current != null)
                {
                    var wcfOperationContext = OperationContext.Current.Extensions.Find<WcfOperationContext>();
                    if (wcfOperationContext == null)
                    {
                        wcfOperationContext = new WcfOperationContext();
                        OperationContext.Current.Extensions.Add(wcfOperationContext);
                    }
                    return wcfOperationContext;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Attach and Detach do nothing, and the extension keeps no reference to its owner.
        /// </summary>
        public void Attach(OperationContext owner) 
        { }

        public void Detach(OperationContext owner) 
        { }

    }
}
