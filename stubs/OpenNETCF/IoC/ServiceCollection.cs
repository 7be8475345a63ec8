// Stand-in for OpenNETCF.IoC's ServiceCollection (RootWorkItem.Services; OpenNETCF.IoC, not served here): a small working replacement.
// A thread-safe registry of one service instance per registered type.

using System;
using System.Collections.Generic;

namespace OpenNETCF.IoC
{
    public sealed class ServiceCollection
    {
        private readonly object m_syncRoot = new object();
        private readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

        internal ServiceCollection()
        {
        }

        // Registers the instance as TService; a later registration of the same type replaces the earlier one.
        public void Add<TService>(object instance)
            where TService : class
        {
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }
            if (!(instance is TService))
            {
                throw new ArgumentException(
                    $"A {instance.GetType().FullName} can't be registered as {typeof(TService).FullName}: it doesn't implement it.",
                    nameof(instance));
            }

            lock (m_syncRoot)
            {
                m_services[typeof(TService)] = instance;
            }
        }

        // Creates a TService (parameterless constructor) and registers it as TRegisterAs.
        public TService AddNew<TService, TRegisterAs>()
            where TRegisterAs : class
            where TService : class, TRegisterAs
        {
            TService service = (TService)Create(typeof(TService));
            lock (m_syncRoot)
            {
                m_services[typeof(TRegisterAs)] = service;
            }
            return service;
        }

        // The instance registered as T, or null when there is none.
        public T Get<T>()
            where T : class
        {
            lock (m_syncRoot)
            {
                object service;
                return m_services.TryGetValue(typeof(T), out service) ? (T)service : null;
            }
        }

        // The instance registered as T; when there is none, a new T (parameterless constructor) is created and registered as T.
        public T GetOrCreate<T>()
            where T : class
        {
            return (T)GetOrCreate(typeof(T), typeof(T));
        }

        // The instance registered as TRegisterAs; when there is none, a new TService is created and registered as TRegisterAs.
        public TRegisterAs GetOrCreate<TService, TRegisterAs>()
            where TRegisterAs : class
            where TService : class, TRegisterAs
        {
            return (TRegisterAs)GetOrCreate(typeof(TService), typeof(TRegisterAs));
        }

        private object GetOrCreate(Type serviceType, Type registerAs)
        {
            // The lock is held while the service is built, so that two threads never create the same service twice;
            // it is reentrant, so a constructor may itself ask the registry for other services.
            lock (m_syncRoot)
            {
                object service;
                if (!m_services.TryGetValue(registerAs, out service))
                {
                    service = Create(serviceType);
                    m_services[registerAs] = service;
                }
                return service;
            }
        }

        internal static object Create(Type type)
        {
            if (type.IsInterface || type.IsAbstract)
            {
                throw new InvalidOperationException(
                    $"Nothing is registered as {type.FullName}, and it can't be created because it is an interface or an abstract class. " +
                    "Register it first (RootWorkItem.Services.Add or AddNew, RootWorkItem.Items.RegisterType).");
            }
            if (type.GetConstructor(Type.EmptyTypes) == null)
            {
                throw new InvalidOperationException(
                    $"{type.FullName} can't be created by RootWorkItem: it has no public parameterless constructor.");
            }

            try
            {
                return Activator.CreateInstance(type);
            }
            catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
