using System;
using System.Collections.Generic;
using System.Reflection;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// Implements any interface: records each call, answers through Answer (default values when it is
    /// null or returns null). Answer may set out arguments in the args array or throw.
    /// </summary>
    public class CallRecorder : DispatchProxy
    {
        public readonly List<(string Name, object[] Args)> Calls = new List<(string, object[])>();
        public Func<MethodInfo, object[], object> Answer;

        public static T Create<T>(Func<MethodInfo, object[], object> answer = null) where T : class
        {
            T proxy = Create<T, CallRecorder>();
            ((CallRecorder)(object)proxy).Answer = answer;
            return proxy;
        }

        public static List<(string Name, object[] Args)> CallsOf(object proxy) => ((CallRecorder)proxy).Calls;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add((method.Name, args));
            object result = Answer?.Invoke(method, args);
            Type type = method.ReturnType;
            return result ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
        }
    }
}
