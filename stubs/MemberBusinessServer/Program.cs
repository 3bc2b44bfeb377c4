// Stand-in for the member business service: hosts 016's duplex contract IMemberBusiness over net.tcp
// (security None) on 127.0.0.1 at the port named in App.config (Port). Every request is answered through
// the matching Response<Op> callback: by the method of the same name in MemberBusiness where there is one,
// else by an empty successful response (ReturnCode 0).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;
using System.Threading;
using Dranovan.BusinessManager.DataContract;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Communication.MemberBusinessService;

namespace MemberBusinessServer
{
    public static class Program
    {
        private static readonly MemberBusiness State = new MemberBusiness();

        [ThreadStatic]
        private static List<Action<IMemberBusinessCallback>> _notices;

        public static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"]);
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.FromDays(1)
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var host = new ServiceHost(BuildServiceType());
            host.AddServiceEndpoint(typeof(IMemberBusiness), binding, string.Format("net.tcp://127.0.0.1:{0}/", port));
            host.Open();
            Console.WriteLine("Member business service on net.tcp://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// A push (Notify...) sent through the caller's callback channel after the answer to its request.
        /// </summary>
        public static void Notify(Action<IMemberBusinessCallback> notice)
        {
            (_notices ?? (_notices = new List<Action<IMemberBusinessCallback>>())).Add(notice);
        }

        /// <summary>
        /// Called by every operation of the service type: answers through the callback Response<Op>
        /// (or returns the value for the request-reply operations).
        /// </summary>
        public static object Invoke(string operation, object request)
        {
            var contract = typeof(IMemberBusiness).GetMethod(operation);
            var handler = typeof(MemberBusiness).GetMethod(operation);
            var reply = typeof(IMemberBusinessCallback).GetMethod("Response" + operation)
                        ?? typeof(IMemberBusinessCallback).GetMethod("Resopose" + operation);
            Type resultType = contract.ReturnType != typeof(void) ? contract.ReturnType
                              : reply != null ? reply.GetParameters()[0].ParameterType : null;
            if (resultType == null)
            {
                return null;
            }
            object result;
            _notices = null;
            lock (State)
            {
                State.Session = OperationContext.Current.SessionId;
                try
                {
                    result = handler != null ? handler.Invoke(State, request == null ? new object[0] : new[] { request }) : Empty(resultType);
                }
                catch (TargetInvocationException e) when (e.InnerException is Refusal)
                {
                    var refused = (ResponseBase)Empty(resultType);
                    refused.ReturnCode = ((Refusal)e.InnerException).ReturnCode;
                    refused.ReturnDesc = e.InnerException.Message;
                    result = refused;
                    _notices = null;
                }
                result = Fill(result);
            }
            if (reply == null)
            {
                return result;
            }
            var callback = OperationContext.Current.GetCallbackChannel<IMemberBusinessCallback>();
            reply.Invoke(callback, new[] { result });
            foreach (var notice in _notices ?? new List<Action<IMemberBusinessCallback>>())
            {
                notice(callback);
            }
            return null;
        }

        private static object Empty(Type type)
        {
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            return type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// Lists left null become empty, and the page info counts the first list.
        /// </summary>
        private static object Fill(object response)
        {
            if (!(response is ResponseBase))
            {
                return response;
            }
            int count = -1;
            foreach (var p in response.GetType().GetProperties().Where(z => z.CanWrite && (z.PropertyType.IsArray || typeof(IList).IsAssignableFrom(z.PropertyType))))
            {
                var list = (IList)p.GetValue(response) ?? (IList)Empty(p.PropertyType);
                p.SetValue(response, list);
                count = count < 0 ? list.Count : count;
            }
            foreach (var p in response.GetType().GetProperties().Where(z => z.PropertyType == typeof(ResponsePageInfo)))
            {
                p.SetValue(response, new ResponsePageInfo { Number = 1, RecordCount = Math.Max(count, 0), TotalCount = Math.Max(count, 0), RecordPerPage = Math.Max(count, 0) });
            }
            return response;
        }

        /// <summary>
        /// Builds the service type: a class implementing IMemberBusiness whose every method calls Invoke.
        /// </summary>
        private static Type BuildServiceType()
        {
            var type = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("MemberBusinessService"), AssemblyBuilderAccess.Run)
                .DefineDynamicModule("MemberBusinessService")
                .DefineType("MemberBusinessServer.MemberBusinessService", TypeAttributes.Public | TypeAttributes.Class, typeof(object), new[] { typeof(IMemberBusiness) });
            var invoke = typeof(Program).GetMethod("Invoke");
            foreach (var m in typeof(IMemberBusiness).GetMethods())
            {
                var parameters = m.GetParameters().Select(z => z.ParameterType).ToArray();
                var method = type.DefineMethod(m.Name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, m.ReturnType, parameters);
                var il = method.GetILGenerator();
                il.Emit(OpCodes.Ldstr, m.Name);
                if (parameters.Length == 0)
                {
                    il.Emit(OpCodes.Ldnull);
                }
                else
                {
                    il.Emit(OpCodes.Ldarg_1);
                    if (parameters[0].IsValueType)
                    {
                        il.Emit(OpCodes.Box, parameters[0]);
                    }
                }
                il.Emit(OpCodes.Call, invoke);
                if (m.ReturnType == typeof(void))
                {
                    il.Emit(OpCodes.Pop);
                }
                else
                {
                    il.Emit(m.ReturnType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, m.ReturnType);
                }
                il.Emit(OpCodes.Ret);
                type.DefineMethodOverride(method, m);
            }
            return type.CreateType();
        }
    }
}
