/*
 * Declares mappings between entities and DTOs in both directions, for single objects and
 * collections, between DTOs and JSON types, and from any sequence to a list of a type with a
 * parameterless constructor.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace SDK.AppServices
{
    public interface IDTOMapper
    {
        /// <summary>
        /// TDTO appears only in the return type here, so C# cannot infer it and callers must give
        /// both type arguments.
        /// </summary>
        ICollection<TDTO> Map<TEntity, TDTO>(ICollection<TEntity> entityCollection) where TDTO : class, IDTO, new();
        TDTO Map<TEntity, TDTO>(TEntity entity) where TDTO : class, IDTO, new();
        ICollection<TEntity> Map<TEntity, TDTO>(ICollection<TDTO> dtoCollection) where TEntity : class where TDTO : class, IDTO;
        TEntity Map<TEntity, TDTO>(TDTO dto) where TEntity : class where TDTO : class, IDTO;
        TJson MapJson<TJson, TDTO>(TDTO dto) where TJson : class, IJson where TDTO : class, IDTO;
        TDTO MapJson<TJson, TDTO>(TJson json) where TJson : class, IJson, new() where TDTO : class, IDTO, new();
        List<TTarget> MapList<TSource, TTarget>(IEnumerable<TSource> source) where TTarget : class, new();
    }
}
