  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters pension schemes; each call adds an AND condition, so contradictory calls such as
    /// qualifying and non-qualifying together match nothing.
    /// </summary>
    public class PensionSchemeEntitySpecification : CompositeSpecification<PensionSchemeEntity>
    {
      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must be for a specific pension reference.
      /// </summary>
      /// <param name="employeePension">
      /// The PensionSchemeIdentifier to match.
      /// </param>
      /// <returns>
      /// The PensionSchemeEntitySpecification parameter as it is passed in.
      /// </returns>
      public PensionSchemeEntitySpecification WithSchemeReference(PensionSchemeIdentifier employeePension)
      {
        return WithSchemeReference(employeePension.PensionReference);
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must be for a specific pension reference.
      /// </summary>
      /// <param name="employeePension">
      /// The PensionSchemeIdentifier to match.
      /// </param>
      /// <returns>
      /// The PensionSchemeEntitySpecification parameter as it is passed in.
      /// </returns>
      public PensionSchemeEntitySpecification WithSchemeReference(int employeePension)
      {
        // The int overload compares UID.PensionReference, while the string overload of the same
        // name compares the scheme's SchemeReference field.
        this.AndExpression(arg => ((PensionSchemeIdentifier)arg.UID).PensionReference == employeePension, "WithSchemeReference", employeePension);

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must be a qualifying pension.
      /// </summary>
      /// <returns>
      /// The PensionSchemeEntitySpecification parameter as it is passed in.
      /// </returns>
      public PensionSchemeEntitySpecification WithQualifyingScheme()
      {
        this.AndExpression(arg => arg.QualifyingScheme == true, "WithQualifyingScheme", null);

        return this;
      }

      /// <summary>
      /// Adds the condition that the scheme is not a qualifying pension.
      /// </summary>
      public PensionSchemeEntitySpecification WithNonQualifyingScheme()
      {
        this.AndExpression(arg => arg.QualifyingScheme == false, "WithNonQualifyingScheme", null);

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must have the supplied providers reference.
      /// </summary>
      /// <param name="providersReference">The Providers Reference to match.</param>
      /// <returns>The current Specification instance as per the Fluent API.</returns>
      public PensionSchemeEntitySpecification WithProvidersReference(string providersReference)
      {
        // Case-sensitive equality; a null argument matches only schemes whose ProvidersReference
        // is null.
        this.AndExpression(arg => arg.ProvidersReference == providersReference, "WithProvidersReference", providersReference);

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must have the supplied scheme reference.
      /// </summary>
      /// <param name="schemeReference">The Scheme Reference to match.</param>
      /// <returns>The current Specification instance as per the Fluent API.</returns>
      public PensionSchemeEntitySpecification WithSchemeReference(string schemeReference)
      {
        this.AndExpression(arg => arg.SchemeReference == schemeReference, "WithSchemeReference", schemeReference);

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must have the supplied AEProvider
      /// </summary>
      /// <param name="provider">the AE Provider</param>
      /// <returns>The current Specification instance as per the Fluent API.</returns>
      public PensionSchemeEntitySpecification WithAEProvider(AEProvider provider)
      {
        this.AndExpression(arg => arg.AEProvider == provider, "WithAEProvider", provider);

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must have the supplied provider
      /// </summary>
      /// <param name="provider">the pension provider</param>
      /// <returns>The current Specification instance as per the Fluent API.</returns>
      public PensionSchemeEntitySpecification WithProvider(string provider)
      {
        // Lower-cases both sides so the match ignores case; a null provider argument throws once
        // the expression is evaluated.
        this.AndExpression(arg => arg.Provider.ToLower() == provider.ToLower(), "WithProvider", provider); //Case insensitive search

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must not have specific type
      /// </summary>
      /// <param name="type">the scheme type</param>
      /// <returns>The current Specification instance as per the Fluent API.</returns>
      public PensionSchemeEntitySpecification WithoutSchemeType(PensionTypes type)
      {
        // Excludes one scheme type; chain it to exclude several.
        this.AndExpression(arg => arg.PensionType != type, "WithoutSchemeType", type);

        return this;
      }

      /// <summary>
      /// Adds the specification that the PensionSchemeEntity must have specific type
      /// </summary>
      /// <param name="type">the scheme type</param>
      /// <returns>The current Specification instance as per the Fluent API.</returns>
      public PensionSchemeEntitySpecification WithSchemeType(PensionTypes type)
      {
        this.AndExpression(arg => arg.PensionType == type, "WithSchemeType", type);

        return this;
      }
    }
  }
