// Stand-in for PostSharp: the aspect base types and attributes the services name. Nothing weaves them,
// so an aspect's methods run only when something calls them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PostSharp.Aspects
{
    public enum FlowBehavior { Default, Continue, RethrowException, Return, ThrowException }

    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, IList<object> arguments) { Instance = instance; Arguments = arguments; }
        public object Instance { get; }
        public MethodBase Method { get; set; }
        public IList<object> Arguments { get; }
        public Exception Exception { get; set; }
        /// <summary>
        /// Nothing in the stub reads this value, whereas PostSharp reads it after OnEntry or
        /// OnException to return, rethrow or continue.
        /// </summary>
        public FlowBehavior FlowBehavior { get; set; }
        public object ReturnValue { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Assembly, AllowMultiple = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void RuntimeInitialize(MethodBase method) { }
        public virtual void OnEntry(MethodExecutionArgs args) { }
        public virtual void OnExit(MethodExecutionArgs args) { }
        public virtual void OnException(MethodExecutionArgs args) { }
    }
}

namespace PostSharp.Patterns.Diagnostics.Contexts
{
    public enum LoggingLevel { Trace, Debug, Info, Warning, Error }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class RuntimeLogAttribute : Attribute
    {
        public RuntimeLogAttribute() : this(LoggingLevel.Info) { }
        public RuntimeLogAttribute(LoggingLevel level) { Level = level; }
        public LoggingLevel Level { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class ExceptionManagerAttribute : Attribute
    {
        public ExceptionManagerAttribute(bool rethrow) { Rethrow = rethrow; }
        public bool Rethrow { get; }
    }
}
