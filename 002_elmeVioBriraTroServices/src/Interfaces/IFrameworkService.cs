/*
 * WCF contract for session lifecycle and diagnostics: Connect, ChangePassword, a one-way
 * Disconnect, and three ping variants.
 */
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using System;
using System.ServiceModel;

namespace elmeVio.BriraTro.Services.Interfaces
{
    /// <summary>
    /// Interfaca of service contract.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/Services", Name = "FrameworkService")]
    [ServiceKnownType("RegisterKnownTypes", typeof(SharedUtils))]
    public interface IFrameworkService
    {
        /// <summary>
        /// Takes the client's MAC address and returns the signed-in user in the response.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<User> Connect(String macAddress);

        /// <summary>
        /// Both the old and the new password are sent; the result is a string response.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<String> ChangePassword(String oldPwd, String newPwd);

        /// <summary>
        /// Disconnects the current session.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Disconnect();

        [OperationContract(IsOneWay = false)]
        ResponseContract<String> Ping(String ping);

        [OperationContract(IsOneWay = false)]
        ResponseContract<String> PingException(String ping);

        /// <summary>
        /// Unlike the other pings, this one takes its argument wrapped in a RequestContract.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        ResponseContract<String> PingWarning(RequestContract<String> ping);
    }
}
