/*
 * A PostSharp method-boundary aspect that traces the methods it is applied to. It logs BEGIN and
 * the serialized arguments on entry, END on exit, and the message plus the exception on failure.
 * The method's name is resolved once at runtime and reused in every log line. For methods whose
 * return type is ResponseContract or a subclass, an exception is swallowed and replaced with a
 * response carrying UNKNOWN_ERROR.
 */
using System;
using PostSharp.Aspects;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.DataContracts;
using System.Reflection;
using elmeVio.BriraTro.Services.Implementations;
using Newtonsoft.Json;
using elmeVio.BriraTro.Services.Localization;

namespace elmeVio.BriraTro.Services.PostSharp
{
    /// <summary>
    /// Marked Serializable because PostSharp stores aspect instances. Fields marked NonSerialized
    /// must therefore be set at runtime.
    /// </summary>
    [Serializable]
    public sealed class ELMEVIOServiceAttribute : OnMethodBoundaryAspect
    {
        private readonly String category = null;
        [NonSerialized]
        private String methodName = null;

        public ELMEVIOServiceAttribute() : base() { }

        public ELMEVIOServiceAttribute(String category)
        {
            this.category = category;
        }

        /// <summary>
        /// Runs once per woven method. It fills methodName as "Full.Type.Name:Method", which all
        /// later log calls use.
        /// </summary>
        public override void RuntimeInitialize(MethodBase method)
        {

                methodName = method.DeclaringType.FullName + ":" + method.Name;

        }

        public override void OnEntry(MethodExecutionArgs args)
        {
            if (args.Instance != null)
            {
                // BEGIN goes to the log only for calls on a ELMEVIOService instance, and never for
                // Connect or the constructor.
                if (args.Instance is ELMEVIOService && args.Method.Name != "Connect" && args.Method.Name != ".ctor")
                {
                    ServicesUtils.Default.Log(methodName, "BEGIN", ServiceLogLevel.LogStart);
                }
            }

            // The PARAMETERS line is always logged. For the three excluded methods it stays just
            // "PARAMETERS:".
            String parameters = "PARAMETERS:";

            // nechceme logovat binarne data do texu.
            if (args.Method.Name != "QueryFile" && args.Method.Name != "UploadFile" && args.Method.Name != "UploadPhoto")
            {
                for (var i = 0; i < args.Arguments.Count; i++)
                {
                    var parameterName = args.Method.GetParameters()[i].Name ?? String.Empty;
                    var isSecret = parameterName.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0
                        || parameterName.IndexOf("heslo", StringComparison.OrdinalIgnoreCase) >= 0;
                    // Arguments are logged as JSON, and names containing "password" or the other
                    // listed word are matched case-insensitively. For example, Login(int id,
                    // string userPassword) called with 5 and "x" logs
                    // "PARAMETERS:id=5;userPassword=\"***\";".
                    var jsonString = isSecret ? "\"***\"" : JsonConvert.SerializeObject(args.Arguments[i]);
                    parameters += parameterName + "=" + jsonString + ";";
                }
            }

            ServicesUtils.Default.Log(methodName, parameters, ServiceLogLevel.LogStart);
        }

        public override void OnException(MethodExecutionArgs args)
        {
            var method = args.Method as System.Reflection.MethodInfo;

            ServicesUtils.Default.Log(methodName, "EXCEPTION " + args.Exception.Message, ServiceLogLevel.Exception, args.Exception);

            // Activator.CreateInstance needs a public parameterless constructor on the return
            // type. For other return types the exception is not handled here and propagates.
            if (method != null && (method.ReturnType.IsSubclassOf(typeof(ResponseContract)) || method.ReturnType == typeof(ResponseContract)))
            {
                var reponseObject = Activator.CreateInstance(method.ReturnType);

                ((ResponseContract)reponseObject).AddError(new ResponseMessage(elmeVio.BriraTro.Services.Localization.Errors.UNKNOWN_ERROR));
                // Return makes the caller receive the new error response instead of the exception.
                args.FlowBehavior = FlowBehavior.Return;
                args.ReturnValue = reponseObject;
            }

        }

        /// <summary>
        /// PostSharp runs OnExit after both normal and failed calls, so END is logged either way.
        /// </summary>
        public override void OnExit(MethodExecutionArgs args)
        {
            ServicesUtils.Default.Log(methodName, "END", ServiceLogLevel.LogEnd);
        }
    }
}
