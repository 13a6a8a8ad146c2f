/*
 * Resolves a type in a fixed order: an instance given to RegisterInstance wins, then a Register
 * binding whose target is built once and cached, and otherwise the type itself is built anew by
 * the DependencyInjector on every call.
 */
using System;
using System.Collections.Generic;

namespace LORVATRA.BelmeLix.Configurator.Integration.IOC
{
    public class IoCContainer : IIoCContainer
    {
        #region fields

        private readonly Dictionary<Type, Type> _bindings;
        /// <summary>
        /// Keyed by the bound target type, so two source types bound to one target share a single
        /// instance.
        /// </summary>
        private readonly Dictionary<Type, object> _store;
        private readonly Dictionary<Type, object> _instanceStore;

        #endregion
        #region constructors

        public IoCContainer()
        {
            DependencyInjector = new DependencyInjector(this);
            _store = new Dictionary<Type, object>();
            _bindings = new Dictionary<Type, Type>();
            _instanceStore = new Dictionary<Type, object>();
        }

        public IoCContainer(IDependencyInjector injector)
        {
            DependencyInjector = injector;
            _store = new Dictionary<Type, object>();
            _bindings = new Dictionary<Type, Type>();
            _instanceStore = new Dictionary<Type, object>();
        }
        #endregion

        #region properties

        public IDependencyInjector DependencyInjector { get; set; }

        #endregion

        #region methods

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }
        public object Resolve(Type fromType)
        {
            if (_instanceStore.ContainsKey(fromType))
            {
                return _instanceStore[fromType];
            }

            if(!_bindings.ContainsKey(fromType))
            {
                // Unbound types are not cached: two calls for the same type give two objects.
                return DependencyInjector.GetInjectedInstance(fromType);
            }

            var type = _bindings[fromType];
            if(_store.ContainsKey(type))
            {
                return _store[type];
            }

            var instance = DependencyInjector.GetInjectedInstance(type);
            // Added only after construction, so a dependency cycle through bound types recurses
            // before anything is cached.
            _store.Add(type, instance);
            return instance;
        }

        public void RegisterInstance<T>(object value)
        {
            // Dictionary.Add throws ArgumentException if the type was already registered; the same
            // holds for Register.
            _instanceStore.Add(typeof(T), value);
        }

        public void Register<TFrom, TTo>()
        {
            _bindings.Add(typeof(TFrom), typeof(TTo));
        }
        #endregion

    }
}
