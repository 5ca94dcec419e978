/*
 * Wraps a Ninject kernel. The constructor loads the interception extension and then the modules of
 * every "*.element.dll" assembly, keeping those assemblies for AppServices to scan. ResolveRuntime
 * and Resolve<T>(Parameter[]) turn named parameters into constructor arguments and wrap failures
 * as ServiceNotFoundException. NinjectCustomParameter lets those parameters travel through the
 * INinjectParam interface. Dispose disposes the kernel, and after that nothing here can resolve.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SDK.API.Interfaces;
using Ninject;
using Ninject.Parameters;
using Ninject.Syntax;

namespace SDK.API
{
    /// <summary>
    /// A Ninject Parameter that also exposes Ninject's value callback through INinjectParam, so
    /// code that only knows the interface can build and pass it.
    /// </summary>
    public class NinjectCustomParameter : Parameter, INinjectParam
    {
        public NinjectCustomParameter(string name, object value, bool shouldInherit)
            : base(name, value, shouldInherit)
        {
        }

        /// <summary>
        /// The callback runs during each activation that uses the parameter, so the value is read
        /// when the service is built rather than here.
        /// </summary>
        public NinjectCustomParameter(string name, Func<Ninject.Activation.IContext, object> value, bool shouldInherit)
            : base(name, value, shouldInherit)
        { 
        }

        Func<Ninject.Activation.IContext, Ninject.Planning.Targets.ITarget, object> INinjectParam.ValueCallback => ValueCallback;
    }

    public class NinjectAdapter : IDisposable
    {
        private readonly IKernel _container;
        private readonly List<Assembly> _elements = new List<Assembly>();

        public NinjectAdapter()
        {
            // Extensions are not discovered automatically. The interception extension is loaded by
            // hand from this assembly's own folder, so that DLL must sit beside it.
            _container = new StandardKernel(new NinjectSettings() { LoadExtensions = false });
            var interceptAssembly = Assembly.LoadFrom(
                $@"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\{"Ninject.Extensions.Interception.DynamicProxy"}.dll");
            _container.Load(interceptAssembly);
            RegisterServices();
        }

        public INinjectParam CreateParam(string name, object value)
        {
            // The value is wrapped in a callback and marked inherited, so it also reaches the
            // dependencies of the resolved service.
            return new NinjectCustomParameter(name, c => { return value; }, true);
        }

        private List<FileInfo> Modules(string path)
        {
            return new DirectoryInfo(path).GetFiles("*.element.dll").ToList();
        }

        private void RegisterServices()
        {
            // Elements are looked for beside this assembly first. The working directory is
            // searched only when that folder holds none, so the two locations are never combined.
            var files = Modules(Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location));
            if (!files.Any())
            {
                files = Modules(Directory.GetCurrentDirectory());
            }
            foreach (FileInfo file in files)
            {
                var library = Assembly.LoadFrom(file.FullName);
                // Loading the assembly into the kernel registers its modules' bindings; the list
                // keeps the assembly for AppServices.
                _container.Load(library);
                _elements.Add(library);
            }
        }

        /// <summary>
        /// The app-service interfaces that the loaded elements bind, looked for in each element
        /// and in the assemblies it references.
        /// </summary>
        public List<Type> AppServices()
        {
            // An element that references a contracts assembly contributes its own types and that
            // assembly's types. The first Distinct stops an assembly shared by two elements from
            // being scanned twice, and the second drops repeated types. Only interfaces that
            // derive from IAppService, excluding IAppService itself, and that the kernel can
            // currently resolve are kept.
            return _elements
                .SelectMany(e => new[] { e }.Concat(e.GetReferencedAssemblies().Select(LoadReference).Where(a => a != null)))
                .Distinct()
                .SelectMany(a => a.GetExportedTypes())
                .Where(t => t.IsInterface && t != typeof(IAppService) && typeof(IAppService).IsAssignableFrom(t) && _container.CanResolve(t))
                .Distinct()
                .ToList();
        }

        private static Assembly LoadReference(AssemblyName name)
        {
            try
            {
                // Only IOException is caught, which covers FileNotFoundException and
                // FileLoadException; other load errors propagate out of AppServices.
                return Assembly.Load(name);
            }
            catch (IOException)
            {
                // A reference that is not deployed binds no service here.
                return null;
            }
        }

        public T Resolve<T>()
        {
            // Unlike the parameterised overloads, failures here come straight from Ninject without
            // wrapping.
            return _container.Get<T>();
        }

        public object ResolveRuntime(Type t, params INinjectParam[] args)
        {
            try
            {
                var parameters = Array.ConvertAll(args, a => a);
                // Parameters become constructor arguments matched by name, so the names must equal
                // constructor parameter names; inherited ones also reach the services a service
                // needs. Any resolution failure is wrapped as ServiceNotFoundException.
                return _container.Get(t, parameters.Select(kvp => new ConstructorArgument(kvp.Name, kvp.ValueCallback, kvp.ShouldInherit)).ToArray());
            }
            catch (Exception e)
            {
                throw new ServiceNotFoundException("Service not found for " + t.Name, e);
            }
        }

        public T Resolve<T>(params Parameter[] args)
        {
            try
            {
                var parameters = Array.ConvertAll(args, a => a);
                // These arguments carry no inherit flag, so they reach only the requested type's
                // own constructor.
                return _container.Get<T>(parameters.Select(kvp => new ConstructorArgument(kvp.Name, kvp.ValueCallback)).ToArray());
            }
            catch (Exception e)
            {
                throw new ServiceNotFoundException("Service not found for " + typeof(T).Name, e);
            }
        }

        public IEnumerable<T> ResolveAll<T>()
        {
            return _container.GetAll<T>();
        }

        public object Resolve(Type t)
        {
            return _container.Get(t);
        }

        public IEnumerable<object> ResolveAll(Type t)
        {
            return _container.GetAll(t);
        }

        public void Release(object x)
        {
            // Session calls this for each service and for the session cache before the kernel is
            // disposed.
            _container.Release(x);
        }

        public void Dispose()
        {
            _container.Dispose();
        }
    }
}
