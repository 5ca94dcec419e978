using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Omu.ValueInjecter;
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// Maps entities and projections to DTOs and back with the SDK's property mappers: same-named
    /// properties of the same or nullable type, enums by number, PayrollId in any letter case,
    /// nested domain entities as nested DTOs, and identifiers in their client form. JSON documents
    /// are mapped property by property, nested objects and collections included.
    /// </summary>
    public class DTOMapper : IDTOMapper
    {
        public ICollection<TDTO> Map<TEntity, TDTO>(ICollection<TEntity> entityCollection) where TDTO : class, IDTO, new()
        {
            return new Collection<TDTO>(entityCollection.Select(Map<TEntity, TDTO>).ToList());
        }

        public TDTO Map<TEntity, TDTO>(TEntity entity) where TDTO : class, IDTO, new()
        {
            if (entity == null)
            {
                return null;
            }

            var dto = new TDTO();
            dto.InjectFrom<NullableMapper>(entity)
               .InjectFrom<EnumValueMapper>(entity)
               .InjectFrom<NullableEnumValueMapper>(entity)
               .InjectFrom<CaseInsensitiveIdPropertyMapper>(entity)
               .InjectFrom<DomainEntityToDTOMapper>(entity);

            // Identifiers travel to the client encoded, with their concurrency state beside them.
            if (entity is IProjectedDomainEntity projected)
            {
                dto.InjectFrom(new IdentifierToClientMapper(projected), entity)
                   .InjectFrom(new ParentIdentifierToClientMapper(projected), entity);
            }

            return dto;
        }

        public ICollection<TEntity> Map<TEntity, TDTO>(ICollection<TDTO> dtoCollection) where TEntity : class where TDTO : class, IDTO
        {
            return new Collection<TEntity>(dtoCollection.Select(Map<TEntity, TDTO>).ToList());
        }

        public TEntity Map<TEntity, TDTO>(TDTO dto) where TEntity : class where TDTO : class, IDTO
        {
            if (dto == null)
            {
                return null;
            }

            var entity = (TEntity)CreateEntity(typeof(TEntity));
            entity.InjectFrom<NullableMapper>(dto)
                  .InjectFrom<EnumValueMapper>(dto)
                  .InjectFrom<NullableEnumValueMapper>(dto)
                  .InjectFrom<CaseInsensitiveIdPropertyMapper>(dto);

            // A DTO that came from the client carries the identifiers it was given; a new one has
            // none, and the entity keeps its own.
            if (entity is IBaseDomainEntity domainEntity && dto.UID != null)
            {
                domainEntity.UID = dto.UID.IdToEntity();
            }

            if (entity is IProjectedDomainEntity projected && dto.Parent != null)
            {
                projected.ParentIdToEntity(dto.Parent);
            }

            return entity;
        }

        /// <summary>
        /// Entities with a parameterless constructor are made with it; a projection, which is made
        /// with the state of the scope that reads it, is made from a DTO without one.
        /// </summary>
        private static object CreateEntity(Type type)
        {
            const BindingFlags constructors = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if (type.GetConstructor(constructors, null, Type.EmptyTypes, null) == null &&
                type.GetConstructor(constructors, null, new[] { typeof(IState) }, null) != null)
            {
                return Activator.CreateInstance(type, constructors, null, new object[] { null }, null);
            }
            return Activator.CreateInstance(type, true);
        }

        public TJson MapJson<TJson, TDTO>(TDTO dto) where TJson : class, IJson where TDTO : class, IDTO
        {
            if (dto == null)
            {
                return null;
            }

            return (TJson)((TJson)Activator.CreateInstance(typeof(TJson))).InjectFrom<NestedPropertyMapper>(dto);
        }

        public TDTO MapJson<TJson, TDTO>(TJson json) where TJson : class, IJson, new() where TDTO : class, IDTO, new()
        {
            if (json == null)
            {
                return null;
            }

            return (TDTO)new TDTO().InjectFrom<NestedPropertyMapper>(json);
        }

        /// <summary>
        /// Maps each item to a new target the way JSON documents are mapped; a null list gives
        /// null.
        /// </summary>
        public List<TTarget> MapList<TSource, TTarget>(IEnumerable<TSource> source) where TTarget : class, new()
        {
            return source?.Select(item => (TTarget)new TTarget().InjectFrom<NestedPropertyMapper>(item)).ToList();
        }
    }
}
