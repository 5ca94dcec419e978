// Stand-in for Ninject.Extensions.Interception's binding syntax (the package is not served here):
// binding.Intercept().With<TInterceptor>() makes the binding's instances proxies that run the
// interceptor around each call.
using System;
using System.Collections.Generic;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Ninject.Extensions.Interception.Infrastructure.Language
{
    public static class ExtensionsForIBindingSyntax
    {
        /// <summary>Key of the binding metadata that lists the binding's interceptor types.</summary>
        public const string InterceptorsKey = "Ninject.Extensions.Interception.Interceptors";

        public static IAdviceTargetSyntax Intercept(this IBindingSyntax bindingSyntax)
        {
            return new AdviceBuilder(bindingSyntax.BindingConfiguration);
        }
    }

    public interface IAdviceTargetSyntax
    {
        /// <summary>The interceptor is resolved from the kernel each time an instance is proxied.</summary>
        void With<TInterceptor>()
            where TInterceptor : IInterceptor;
    }

    internal class AdviceBuilder : IAdviceTargetSyntax
    {
        private readonly BindingConfiguration _configuration;

        public AdviceBuilder(BindingConfiguration configuration)
        {
            _configuration = configuration;
        }

        public void With<TInterceptor>()
            where TInterceptor : IInterceptor
        {
            if (!_configuration.Metadata.TryGetValue(ExtensionsForIBindingSyntax.InterceptorsKey, out var interceptors))
            {
                _configuration.Metadata[ExtensionsForIBindingSyntax.InterceptorsKey] = interceptors = new List<Type>();
            }
            ((List<Type>)interceptors).Add(typeof(TInterceptor));
        }
    }
}
