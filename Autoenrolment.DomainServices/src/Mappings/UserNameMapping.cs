using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
  /// <summary>
  /// Maps a user record, which carries only a name beyond its identity and parent.
  /// </summary>
  public class UserNameMapping : BaseProjectionMapping<UserNameEntity, UserName>
  {
    /// <summary>
    /// The method that converts a domain entity to a projected instance
    /// </summary>
    /// <param name="state">The state</param>
    /// <returns>a projected instance</returns>
    public override Expression<Func<UserNameEntity, UserName>> ToProjection(IState state)
    {
      // An expression tree, so a query provider can translate it.
      return
        domainEntity =>
        new UserName(state)
        {
          UID = domainEntity.UID,
          Parent = domainEntity.Parent,
          Name = domainEntity.Name,
        };
    }

    /// <summary>
    /// The method that populates a domain entity with a projected entity
    /// </summary>
    /// <param name="projectionEntity">the projected entity</param>
    /// <param name="domainEntity">the domain entity</param>
    public override void FromProjection(UserName projectionEntity, ref UserNameEntity domainEntity)
    {
      // Name is the only value written back. UID and Parent stay as they are on the entity.
      domainEntity.Name = projectionEntity.Name;
    }
  }
}
