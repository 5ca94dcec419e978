/*
 * Builds a filter over pension scheme entities. Each method ANDs one condition onto the composite
 * specification and returns the same instance, so calls can be chained. Every condition is
 * registered with a name and its argument.
 */
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices {

    public class PensionSchemeEntitySpecification : CompositeSpecification<PensionSchemeEntity> {

        #region Thirdparty Helpers

        public PensionSchemeEntitySpecification OfType(PensionTypes pensionType) {
            // Both sides are cast to int, so the entity's PensionType is matched against the
            // requested PensionTypes value by number.
            AndExpression(m => (int)m.PensionType == (int)pensionType, "OfType", pensionType
            );
            return this;
        }
        /// <summary>
        /// Unwraps the identifier and delegates to the int overload.
        /// </summary>
        public PensionSchemeEntitySpecification WithSchemeReference(PensionSchemeIdentifier schemeIdentifier) {
            return WithSchemeReference(schemeIdentifier.PensionReference);
        }
        public PensionSchemeEntitySpecification WithSchemeReference(int schemeReference) {
            AndExpression(arg => ((PensionSchemeIdentifier)arg.UID).PensionReference == schemeReference
                ,
                "WithSchemeReference", schemeReference);
            return this;
        }

        public PensionSchemeEntitySpecification WithSchemeReferences(int[] references) {
            // An entity matches when its reference is in the array. Because conditions are ANDed,
            // an empty array makes the whole specification match nothing.
            AndExpression(arg => references.Contains(((PensionSchemeIdentifier)arg.UID).PensionReference)
                ,
                "WithSchemeReferences", references);
            return this;
        }

        #endregion

    }

}
