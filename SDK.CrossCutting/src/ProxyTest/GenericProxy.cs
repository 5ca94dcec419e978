/*
 * Wraps an object in a .NET Remoting transparent proxy that writes a console line before and after
 * each forwarded call, and another line for any exception. Create builds a GenericProxy<T2> for
 * the argument's type and returns its transparent proxy cast to that type. As with any RealProxy,
 * the proxied type must be an interface or a MarshalByRefObject.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace SDK.CrossCutting.ProxyTest
{
    public class GenericProxy<T> : RealProxy
    {
        private readonly T _target;

        public static T2 Create<T2>(T2 target)
        {
            return (T2)new GenericProxy<T2>(target).GetTransparentProxy();
        }
        private GenericProxy(T target) : base(typeof(T))
        {
            _target = target;
        } 

        public override IMessage Invoke(IMessage msg)
        {
            // Every call made through the transparent proxy arrives here as a method-call message.
            var methodCall = (IMethodCallMessage)msg;
            var method = (MethodInfo)methodCall.MethodBase;

            Console.WriteLine("Pre invoke of " + method.Name);

            ReturnMessage returnMessage;
            try
            {
                var result = methodCall.MethodBase.Invoke(_target, methodCall.InArgs);

                returnMessage = new ReturnMessage(result, null, 0, methodCall.LogicalCallContext, methodCall);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e);

                // Reflection wraps the target's own exception in TargetInvocationException, so
                // unwrapping it lets the caller see the original exception.
                if (e is TargetInvocationException && e.InnerException != null)
                {
                    returnMessage = new ReturnMessage(e.InnerException, msg as IMethodCallMessage);
                }
                else
                {
                    returnMessage = new ReturnMessage(e, msg as IMethodCallMessage);
                }
            }

            Console.WriteLine("Post invoke of " + method.Name);

            return returnMessage;
        }
    }
}
