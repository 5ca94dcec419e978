using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.Wrappers
{
    /// <summary>
    /// A view model over a DTO. The wrapper's own public properties that have the same name and type
    /// (or its nullable form) as a DTO property are filled from the DTO when the wrapper is made (and
    /// again by UndoAll), written back to it by Save, and compared with it by HasChanged.
    /// </summary>
    public class WrapperBase<T> : ViewModelBase where T : class
    {
        private static readonly ConcurrentDictionary<Type, IReadOnlyList<(PropertyInfo Wrapper, PropertyInfo Dto)>> _mappedProperties =
            new ConcurrentDictionary<Type, IReadOnlyList<(PropertyInfo, PropertyInfo)>>();

        public WrapperBase(T dto)
        {
            DTO = dto;
            Load(dto);
        }

        /// <summary>The wrapped DTO.</summary>
        public T DTO { get; }

        /// <summary>Writes the wrapper's values back to its DTO, and returns the DTO.</summary>
        public T Save()
        {
            Save(DTO);
            return DTO;
        }

        /// <summary>Copies the wrapper's mapped property values into the DTO.</summary>
        protected virtual void Save(T dto)
        {
            if (dto == null)
            {
                return;
            }
            foreach (var (wrapperProperty, dtoProperty) in MappedProperties)
            {
                if (wrapperProperty.CanRead && dtoProperty.CanWrite && dtoProperty.GetSetMethod() != null)
                {
                    dtoProperty.SetValue(dto, wrapperProperty.GetValue(this));
                }
            }
        }

        /// <summary>Whether any mapped property differs from the DTO's value.</summary>
        public virtual bool HasChanged => GetChanges(DTO, null);

        /// <summary>
        /// Whether any mapped property differs from its value in the given DTO (a copy of the
        /// original, say); the names of those that differ are added to changedProperties.
        /// </summary>
        protected bool GetChanges(T original, ICollection<string> changedProperties)
        {
            if (original == null)
            {
                return false;
            }
            var changed = false;
            foreach (var (wrapperProperty, dtoProperty) in MappedProperties)
            {
                if (wrapperProperty.CanRead && dtoProperty.CanRead && !Equals(wrapperProperty.GetValue(this), dtoProperty.GetValue(original)))
                {
                    changed = true;
                    changedProperties?.Add(wrapperProperty.Name);
                }
            }
            return changed;
        }

        /// <summary>Throws away the edits: every mapped property takes the DTO's value again.</summary>
        public virtual void UndoAll()
        {
            UndoAll(true);
        }

        /// <summary>Throws away the edits; with raiseChanges false the bindings are not told.</summary>
        public virtual void UndoAll(bool raiseChanges)
        {
            Load(DTO);
            if (raiseChanges)
            {
                RaiseAllPropertyChanged();
            }
        }

        /// <summary>Fills the mapped properties from the DTO.</summary>
        protected virtual void Load(T dto)
        {
            if (dto == null)
            {
                return;
            }
            foreach (var (wrapperProperty, dtoProperty) in MappedProperties)
            {
                if (wrapperProperty.CanWrite && dtoProperty.CanRead)
                {
                    wrapperProperty.SetValue(this, dtoProperty.GetValue(dto));
                }
            }
        }

        private IReadOnlyList<(PropertyInfo Wrapper, PropertyInfo Dto)> MappedProperties =>
            _mappedProperties.GetOrAdd(GetType(), wrapperType =>
            {
                var dtoProperties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                             .Where(p => p.GetIndexParameters().Length == 0)
                                             .GroupBy(p => p.Name)
                                             .ToDictionary(g => g.Key, g => g.First());
                var result = new List<(PropertyInfo, PropertyInfo)>();
                foreach (var property in wrapperType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Only the wrapper's own properties map; those of this base and the view model bases do not.
                    if (property.GetIndexParameters().Length > 0 || !IsDeclaredBelowWrapperBase(property.DeclaringType))
                    {
                        continue;
                    }
                    if (dtoProperties.TryGetValue(property.Name, out var dtoProperty) && SameValueType(property.PropertyType, dtoProperty.PropertyType)
                        && result.All(r => r.Item1.Name != property.Name))
                    {
                        result.Add((property, dtoProperty));
                    }
                }
                return result;
            });

        /// <summary>
        /// The same type, or a value type and its nullable form (a DTO's missing value loads as the
        /// type's default).
        /// </summary>
        private static bool SameValueType(Type wrapperType, Type dtoType)
        {
            return wrapperType == dtoType
                   || Nullable.GetUnderlyingType(dtoType) == wrapperType
                   || Nullable.GetUnderlyingType(wrapperType) == dtoType;
        }

        private static bool IsDeclaredBelowWrapperBase(Type declaringType)
        {
            if (declaringType == null || declaringType.IsGenericType && declaringType.GetGenericTypeDefinition() == typeof(WrapperBase<>))
            {
                return false;
            }
            return declaringType.Assembly != typeof(WrapperBase<>).Assembly && declaringType.Assembly != typeof(GalaSoft.MvvmLight.ObservableObject).Assembly;
        }
    }

    /// <summary>Wraps DTOs: each one through the given factory, or through the wrapper's constructor that takes the DTO.</summary>
    public static class WrapperFactory
    {
        public static IEnumerable<TWrapper> WrapObjects<TWrapper, TDTO>(this IEnumerable<TDTO> dtos)
        {
            var constructor = typeof(TWrapper).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(TDTO) }, null)
                              ?? throw new InvalidOperationException($"{typeof(TWrapper).FullName} has no constructor taking a {typeof(TDTO).FullName}.");
            return WrapObjects(dtos, dto => (TWrapper)constructor.Invoke(new object[] { dto }));
        }

        public static IEnumerable<TWrapper> WrapObjects<TWrapper, TDTO>(this IEnumerable<TDTO> dtos, Func<TDTO, TWrapper> factory)
        {
            return dtos == null ? new List<TWrapper>() : dtos.Select(factory).ToList();
        }
    }
}
