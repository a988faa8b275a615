// Stands in for the ObjectBuilder of Microsoft's Composite UI Application Block (CAB): creates
// objects through their injection constructor and builds them up in a work item (dependency
// properties, event publications and subscriptions).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Practices.CompositeUI;

namespace Microsoft.Practices.ObjectBuilder
{
    internal static class Builder
    {
        /// <summary>
        /// Calls the constructor marked [InjectionConstructor], else the only public one, else the
        /// parameterless one, with its parameters resolved in the work item.
        /// </summary>
        public static object Create(WorkItem workItem, Type type)
        {
            ConstructorInfo[] constructors = type.GetConstructors();
            ConstructorInfo constructor = null;
            foreach (ConstructorInfo candidate in constructors)
            {
                if (candidate.IsDefined(typeof(InjectionConstructorAttribute), false))
                {
                    constructor = candidate;
                }
            }
            if (constructor == null)
            {
                constructor = constructors.Length == 1 ? constructors[0] : type.GetConstructor(Type.EmptyTypes);
            }
            if (constructor == null)
            {
                throw new InvalidOperationException("No constructor of " + type.FullName + " can be used to build it.");
            }

            ParameterInfo[] parameters = constructor.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                arguments[i] = Resolve(workItem, parameters[i].ParameterType,
                    parameters[i].IsDefined(typeof(CreateNewAttribute), false), type);
            }
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Fills the [ServiceDependency] and [CreateNew] properties and joins the object's event
        /// publications and subscriptions to the work item's event broker.
        /// </summary>
        public static void BuildUp(WorkItem workItem, object item)
        {
            foreach (PropertyInfo property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                bool createNew = property.IsDefined(typeof(CreateNewAttribute), true);
                if (createNew || property.IsDefined(typeof(ServiceDependencyAttribute), true))
                {
                    object value = Resolve(workItem, property.PropertyType, createNew, item.GetType());
                    try
                    {
                        property.SetValue(item, value, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
            workItem.EventTopics.Join(workItem, item);
        }

        /// <summary>
        /// A [CreateNew] dependency is a new object built in the work item. Any other is the work
        /// item itself when it is of the type, else the first service, else the first item of the
        /// type, looked up in the work item and then in its parents.
        /// </summary>
        private static object Resolve(WorkItem workItem, Type type, bool createNew, Type dependent)
        {
            if (createNew)
            {
                return workItem.Items.AddNew(type, null);
            }
            if (type.IsInstanceOfType(workItem))
            {
                return workItem;
            }
            object service = workItem.Services.Get(type);
            if (service != null)
            {
                return service;
            }
            for (WorkItem w = workItem; w != null; w = w.Parent)
            {
                List<object> items = w.Items.FindByType(type);
                if (items.Count > 0)
                {
                    return items[0];
                }
            }
            throw new InvalidOperationException(dependent.FullName + " depends on a " + type.FullName +
                " that the work item does not hold.");
        }
    }
}
