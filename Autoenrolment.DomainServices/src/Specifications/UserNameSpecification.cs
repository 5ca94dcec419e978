  using Autoenrolment.DomainServices.Projections;

  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters user-name projections by user id.
    /// </summary>
    public class UserNameSpecification : CompositeSpecification<UserName>
    {
      /// <summary>
      /// Adds the specification that the UserName must have the supplied UserId.
      /// </summary>
      /// <param name="userUid">
      /// The UserNameIdentifier to match.
      /// </param>
      /// <returns>
      /// The UserNameSpecification parameter as it is passed in.
      /// </returns>
      public UserNameSpecification WithUserId(UserNameIdentifier userUid)
      {
        // A null identifier fails at .Reference before any expression is added.
        return WithUserId(userUid.Reference);
      }

      /// <summary>
      /// Adds the specification that the UserName must have the supplied UserId.
      /// </summary>
      /// <param name="userID">
      /// The User Id to match.
      /// </param>
      /// <returns>
      /// The UserNameSpecification parameter as it is passed in.
      /// </returns>
      public UserNameSpecification WithUserId(int? userID)
      {
        // A null id adds no filter, so every user name stays in the match.
        if (userID.HasValue)
        {
          this.AndExpression(arg => arg.TypedUID.Reference == userID, "WithUserId", userID);
        }

        return this;
      }
    }
  }
