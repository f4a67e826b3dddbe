using System;
using System.ServiceModel;
using System.Threading.Tasks;
using elmeVio.CarRental.Shared;
using elmeVio.CarRental.Shared.DataContracts;
using elmeVio.CarRental.Shared.Enums;

namespace elmeVio.CarRental.Services
{
    [ServiceContract(Namespace = "http://elmevio.sk/Services",
                     SessionMode = SessionMode.Allowed)]
    [ServiceKnownType("RegisterKnownTypes",typeof(SharedUtils))]
    public interface IFrameworkService
    {
        #region Connect
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/Connect", ReplyAction = "http://elmevio.sk/Services/FrameworkService/ConnectResponse")]
        ResponseContract<User> Connect(string macAddress);
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/ChangePassword", ReplyAction = "http://elmevio.sk/Services/FrameworkService/ChangePasswordResponse")]
        Task<ResponseContract<string>> ChangePasswordAsync(string oldPwd, string newPwd);
        #endregion

        #region Connect
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/Connect", ReplyAction = "http://elmevio.sk/Services/FrameworkService/ConnectResponse")]
        Task<ResponseContract<User>> ConnectAsync(string macAddress);
        #endregion

        #region Disconnect
        [OperationContract(IsOneWay=true, Action = "http://elmevio.sk/Services/FrameworkService/Disconnect")]
        void Disconnect();
        [OperationContract(IsOneWay=true, Action = "http://elmevio.sk/Services/FrameworkService/Disconnect")]
        Task DisconnectAsync();
        #endregion

        #region Testing
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/Ping", ReplyAction = "http://elmevio.sk/Services/FrameworkService/PingResponse")]
        ResponseContract<string> Ping(string ping);
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/Ping", ReplyAction = "http://elmevio.sk/Services/FrameworkService/PingResponse")]
        Task<ResponseContract<string>> PingAsync(string ping);
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/PingException", ReplyAction = "http://elmevio.sk/Services/FrameworkService/PingExceptionResponse")]
        ResponseContract<string> PingException(string ping);
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/PingException", ReplyAction = "http://elmevio.sk/Services/FrameworkService/PingExceptionResponse")]
        Task<ResponseContract<string>> PingExceptionAsync(string ping);
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/PingWarning", ReplyAction = "http://elmevio.sk/Services/FrameworkService/PingWarningResponse")]
        ResponseContract<string> PingWarning(RequestContract<string> ping);
        [OperationContract(Action = "http://elmevio.sk/Services/FrameworkService/PingWarning", ReplyAction = "http://elmevio.sk/Services/FrameworkService/PingWarningResponse")]
        Task<ResponseContract<string>> PingWarningAsync(RequestContract<string> ping);
        #endregion
    }
}
