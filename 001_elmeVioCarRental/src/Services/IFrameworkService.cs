/*
 * Declares the WCF contract for connecting and disconnecting a client, changing the password and
 * checking that the service answers. The contract allows sessions but does not require them. Each
 * Async method shares its synchronous twin's Action, so both map to one operation. Replies come
 * wrapped in ResponseContract, except Disconnect, which is one-way and returns nothing.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using elmeVio.BriraTro.Shared;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.CarRental.Services
{
    [ServiceContract(Namespace = "http://contracts.example/Services", Name = "FrameworkService",
                     SessionMode = SessionMode.Allowed)]
    [ServiceKnownType("RegisterKnownTypes",typeof(SharedUtils))]
    public interface IFrameworkService
    {
        #region Connect
        /// <summary>
        /// Sends a MAC address string and returns a User inside the response.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/Connect", ReplyAction = "http://contracts.example/Services/FrameworkService/ConnectResponse")]
        ResponseContract<User> Connect(string macAddress);
        /// <summary>
        /// Takes the old and new password as plain strings and returns a string result.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/ChangePassword", ReplyAction = "http://contracts.example/Services/FrameworkService/ChangePasswordResponse")]
        ResponseContract<string> ChangePassword(string oldPwd, string newPwd);
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/ChangePassword", ReplyAction = "http://contracts.example/Services/FrameworkService/ChangePasswordResponse")]
        Task<ResponseContract<string>> ChangePasswordAsync(string oldPwd, string newPwd);
        #endregion

        #region Connect
        /// <summary>
        /// Sits in a second Connect region, apart from Connect, but the shared Action still pairs
        /// it with Connect.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/Connect", ReplyAction = "http://contracts.example/Services/FrameworkService/ConnectResponse")]
        Task<ResponseContract<User>> ConnectAsync(string macAddress);
        #endregion

        #region Disconnect
        /// <summary>
        /// One-way means the client does not wait for a reply, so faults raised by the service do
        /// not reach the caller.
        /// </summary>
        [OperationContract(IsOneWay=true, Action = "http://contracts.example/Services/FrameworkService/Disconnect")]
        void Disconnect();
        /// <summary>
        /// The returned Task completes once the message is sent, not when the service has handled
        /// it.
        /// </summary>
        [OperationContract(IsOneWay=true, Action = "http://contracts.example/Services/FrameworkService/Disconnect")]
        Task DisconnectAsync();
        #endregion

        #region Testing
        /// <summary>
        /// Test call that takes a string and returns a string inside a ResponseContract.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/Ping", ReplyAction = "http://contracts.example/Services/FrameworkService/PingResponse")]
        ResponseContract<string> Ping(string ping);
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/Ping", ReplyAction = "http://contracts.example/Services/FrameworkService/PingResponse")]
        Task<ResponseContract<string>> PingAsync(string ping);
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/PingException", ReplyAction = "http://contracts.example/Services/FrameworkService/PingExceptionResponse")]
        ResponseContract<string> PingException(string ping);
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/PingException", ReplyAction = "http://contracts.example/Services/FrameworkService/PingExceptionResponse")]
        Task<ResponseContract<string>> PingExceptionAsync(string ping);
        /// <summary>
        /// Unlike the other test calls, this one wraps its argument in a RequestContract.
        /// </summary>
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/PingWarning", ReplyAction = "http://contracts.example/Services/FrameworkService/PingWarningResponse")]
        ResponseContract<string> PingWarning(RequestContract<string> ping);
        [OperationContract(Action = "http://contracts.example/Services/FrameworkService/PingWarning", ReplyAction = "http://contracts.example/Services/FrameworkService/PingWarningResponse")]
        Task<ResponseContract<string>> PingWarningAsync(RequestContract<string> ping);
        #endregion
    }
}
