/*
 * WCF authorization hook that grants every operation; a request is refused only if the check
 * itself throws, and then the exception is logged first.
 */
using elmeVio.BriraTro.Shared.Enums;

using System;
using System.ServiceModel;

namespace elmeVio.BriraTro.Services.Framework
{
    public class GlobalAuthorizationManager : ServiceAuthorizationManager
    {
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            try
            {
                // allow all requests now

                return true;
            }
            catch (Exception ex)
            {
                // The message is empty, so the exception is the only detail recorded.
                ServicesUtils.Default.Log("", ServiceLogLevel.Exception, e: ex);

                return false;
            }
        }
    }
}
