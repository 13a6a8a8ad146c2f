/*
 * Creates objects by reflection and fills their dependencies from an IIoCContainer. For a
 * requested type it takes the first public constructor marked [Inject], resolves each of its
 * parameters through Container.Resolve and calls it; failing that it uses the public parameterless
 * constructor. It then resolves and assigns every public property marked [Inject]. Container and
 * injector call each other: the container hands unbound types back here, and each dependency found
 * here is resolved through the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LORVATRA.BelmeLix.Configurator.Integration.IOC
{
    public class DependencyInjector : IDependencyInjector
    {
        /// <summary>
        /// The new IoCContainer builds its own DependencyInjector for its unbound types, which is a
        /// different instance from this one.
        /// </summary>
        public DependencyInjector() : this(new IoCContainer()) { }

        public DependencyInjector(IIoCContainer resolver)
        {
            Container = resolver;
        }

        public IIoCContainer Container { get; set; }

        public virtual T GetInjectedInstance<T>() where T : class
        {
            return (T)GetInjectedInstance(typeof(T));
        }

        public virtual object GetInjectedInstance(Type fromType)
        {
            object result = null;

            var constructors = fromType.GetConstructors();
            InjectAttribute injectAttribute = null;
            foreach (var constructor in constructors)
            {
                injectAttribute = GetConstructorInjectAttribute(constructor);
                if (injectAttribute == null)
                {
                    continue;
                }

                var parameterValues = GetResolvedParameterValues(constructor);
                // An [Inject] constructor with no parameters gives an empty list, so the loop
                // stops with result still null and the parameterless path below is taken.
                if (parameterValues.Count <= 0)
                {
                    break;
                }

                // Activator picks the constructor whose parameters fit the runtime types of the
                // resolved values.
                result = Activator.CreateInstance(fromType, parameterValues.ToArray());
                break;
            }

            if (result == null)
            {
                // Reached when no [Inject] constructor exists or it has no parameters; a type
                // without a public parameterless constructor throws here.
                result = Activator.CreateInstance(fromType);
            }

            var typeAndAttributeList = from prop in fromType.GetProperties()
                                       select new
                                                   {
                                                       prop,
                                                       attr = GetPropertyInjectAttribute(prop)
                                                   };

            var props = from c in typeAndAttributeList
                        where c.attr != null
                        select c.prop;

            foreach (var prop in props)
            {
                // Each marked property needs a setter; its value comes from the container, so a
                // bound type yields the shared cached instance.
                prop.SetValue(result, Container.Resolve(prop.PropertyType), new object[0]);
            }

            return result;
        }

        protected virtual InjectAttribute GetConstructorInjectAttribute(ConstructorInfo constructor)
        {
            var customAttributes = constructor.GetCustomAttributes(typeof(InjectAttribute), true);
            return customAttributes.OfType<InjectAttribute>().FirstOrDefault();
        }

        protected virtual InjectAttribute GetPropertyInjectAttribute(PropertyInfo prop)
        {
            var customAttributes = prop.GetCustomAttributes(typeof(InjectAttribute), true);
            return customAttributes.OfType<InjectAttribute>().FirstOrDefault();
        }

        protected virtual List<object> GetResolvedParameterValues(ConstructorInfo constructor)
        {
            var parameters = constructor.GetParameters();
            var parameterTypes = from parm in parameters
                                 select parm.ParameterType;
            var values =
                (from parmType in parameterTypes
                 select Container.Resolve(parmType)).ToList();
            return values;
        }
    }

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Property)]
    public class InjectAttribute : Attribute
    {

    }
}
