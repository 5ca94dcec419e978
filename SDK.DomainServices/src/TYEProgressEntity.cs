/*
 * Holds one record of completion and printed flags, each a bool tied through its attribute to a
 * column of sgtbl_TYEProgress. The record is keyed by a TYEProgressIdentifier kept in uid and sits
 * under a CompanyIdentifier kept in parent, and both are created with the object. Validate checks
 * the key first and then streams the results of the shared EntityValidator. Clone and GetHashCode
 * work from the flag properties alone and leave both identifiers out.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.CrossCutting;
using LinqSpecs;

namespace SDK.DomainServices {
  [AccessTableSource("sgtbl_TYEProgress")]
  [MetadataType(typeof(TYEProgressEntityMetadata))]
  public class TYEProgressEntity : IDomainEntity {

    /// <summary>
    /// Starts as an empty identifier, so UID is non-null on a new entity; the UID setter can still
    /// replace it with null.
    /// </summary>
    private TYEProgressIdentifier uid = new TYEProgressIdentifier();
    /// <summary>
    /// Created once here; the Parent setter never replaces it, so this instance is what Parent
    /// returns for the object's lifetime.
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();

    /// <summary>
    /// The setter casts to TYEProgressIdentifier, so assigning any other IIdentifier implementation
    /// throws InvalidCastException, while null passes through the cast and is reported later by
    /// Validate.
    /// </summary>
    public virtual IIdentifier UID {
      get { return uid; }
      set { uid = (TYEProgressIdentifier)value; }
    }

    public virtual IParentIdentifier Parent {
      get { return parent; }
      // The assigned value is discarded; the only effect is to recreate uid when it has been set
      // to null, so assigning Parent after UID = null restores an empty key.
      set {
        if (uid == null) {
          uid = new TYEProgressIdentifier();
        }
      }
    }

    /// <summary>
    /// Constant true: every entity of this type counts as having a parent, the CompanyIdentifier
    /// held in parent.
    /// </summary>
    public virtual bool HasParent {
      get {
        return true;
      }
    }

    public virtual Type IdentityType {
        get { return typeof(TYEProgressIdentifier); }
    }

    public virtual Type ParentIdentityType {
      get { return typeof(CompanyIdentifier);  }
    }

    /// <summary>
    /// An iterator, so nothing runs until the caller enumerates; the UID check is yielded first,
    /// ahead of every result from EntityValidator.Validate for the same context.
    /// </summary>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
      if (UID == null) {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }
      // The explicitly typed loop variable casts each item to ValidationResult as it is
      // enumerated, then passes it on unchanged.
      foreach (ValidationResult entityValidationResult in EntityValidator.Validate(this, validationContext)) {
        yield return entityValidationResult;
      }
    }


    [AccessColumnSource("Step1Completed")]
    public virtual bool Step1Completed {
      get;
      set;
    }

    [AccessColumnSource("Step2Completed")]
    public virtual bool Step2Completed {
      get;
      set;
    }

    [AccessColumnSource("Step3Completed")]
    public virtual bool Step3Completed {
      get;
      set;
    }

    [AccessColumnSource("Step4Completed")]
    public virtual bool Step4Completed {
      get;
      set;
    }

    [AccessColumnSource("Step5Completed")]
    public virtual bool Step5Completed {
      get;
      set;
    }

    [AccessColumnSource("Step6Completed")]
    public virtual bool Step6Completed {
      get;
      set;
    }

    [AccessColumnSource("Step7Completed")]
    public virtual bool Step7Completed {
      get;
      set;
    }

    [AccessColumnSource("Step8Completed")]
    public virtual bool Step8Completed {
      get;
      set;
    }

    [AccessColumnSource("Step9Completed")]
    public virtual bool Step9Completed {
      get;
      set;
    }

    [AccessColumnSource("Step10Completed")]
    public virtual bool Step10Completed {
      get;
      set;
    }

    [AccessColumnSource("Step11Completed")]
    public virtual bool Step11Completed {
      get;
      set;
    }

    /// <summary>
    /// The printed flags are stored beside the step flags in the same record and are copied and
    /// hashed together with them.
    /// </summary>
    [AccessColumnSource("P11NICPrinted")]
    public virtual bool P11NICPrinted {
      get;
      set;
    }

    [AccessColumnSource("P11PAYEPrinted")]
    public virtual bool P11PAYEPrinted {
      get;
      set;
    }

    [AccessColumnSource("P1460DotMatrixPrinted")]
    public virtual bool P1460DotMatrixPrinted {
      get;
      set;
    }

    [AccessColumnSource("P1460LaserNICopyPrinted")]
    public virtual bool P1460LaserNICopyPrinted {
      get;
      set;
    }

    [AccessColumnSource("P1460LaserTaxCopyPrinted")]
    public virtual bool P1460LaserTaxCopyPrinted {
      get;
      set;
    }

    [AccessColumnSource("P1460LaserEeCopyPrinted")]
    public virtual bool P1460LaserEeCopyPrinted {
      get;
      set;
    }

    [AccessColumnSource("P32ByMonthPrinted")]
    public virtual bool P32ByMonthPrinted {
      get;
      set;
    }

    /// <summary>
    /// Step7aCompleted comes after the printed flags here and in Clone and GetHashCode, so the
    /// order of properties in these places does not follow step numbering.
    /// </summary>
    [AccessColumnSource("Step7aCompleted")]
    public virtual bool Step7aCompleted {
      get;
      set;
    }

    [AccessColumnSource("Step12Completed")]
    public virtual bool Step12Completed {
      get;
      set;
    }

    /// <summary>
    /// The two RTI flags are the last values copied in Clone and the last folded into the hash.
    /// </summary>
    [AccessColumnSource("RTIDeclarationsCompleted")]
    public virtual bool RTIDeclarationsCompleted {
      get;
      set;
    }

    [AccessColumnSource("RTISubmissionCompleted")]
    public virtual bool RTISubmissionCompleted {
      get; 
      set;
    }


    /// <summary>
    /// Copies only the 22 flag properties; uid and parent are not copied, so the clone carries
    /// fresh empty identifiers from the field initializers rather than this entity's key and
    /// parent.
    /// </summary>
    public virtual object Clone() {
      return new TYEProgressEntity() {
        Step1Completed = Step1Completed,
        Step2Completed = Step2Completed,
        Step3Completed = Step3Completed,
        Step4Completed = Step4Completed,
        Step5Completed = Step5Completed,
        Step6Completed = Step6Completed,
        Step7Completed = Step7Completed,
        Step8Completed = Step8Completed,
        Step9Completed = Step9Completed,
        Step10Completed = Step10Completed,
        Step11Completed = Step11Completed,
        P11NICPrinted = P11NICPrinted,
        P11PAYEPrinted = P11PAYEPrinted,
        P1460DotMatrixPrinted = P1460DotMatrixPrinted,
        P1460LaserNICopyPrinted = P1460LaserNICopyPrinted,
        P1460LaserTaxCopyPrinted = P1460LaserTaxCopyPrinted,
        P1460LaserEeCopyPrinted = P1460LaserEeCopyPrinted,
        P32ByMonthPrinted = P32ByMonthPrinted,
        Step7aCompleted = Step7aCompleted,
        Step12Completed = Step12Completed,
        RTIDeclarationsCompleted = RTIDeclarationsCompleted,
        RTISubmissionCompleted = RTISubmissionCompleted
      };
    }

    /// <summary>
    /// Starts from 37 and passes hash by reference to Entity.Hash once for each of the 22 flags in
    /// a fixed order. The identifiers are not included, so two entities with the same flags under
    /// different keys get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 37;
      Entity.Hash(ref hash, Step1Completed);
      Entity.Hash(ref hash, Step2Completed);
      Entity.Hash(ref hash, Step3Completed);
      Entity.Hash(ref hash, Step4Completed);
      Entity.Hash(ref hash, Step5Completed);
      Entity.Hash(ref hash, Step6Completed);
      Entity.Hash(ref hash, Step7Completed);
      Entity.Hash(ref hash, Step8Completed);
      Entity.Hash(ref hash, Step9Completed);
      Entity.Hash(ref hash, Step10Completed);
      Entity.Hash(ref hash, Step11Completed);
      Entity.Hash(ref hash, P11NICPrinted);
      Entity.Hash(ref hash, P11PAYEPrinted);
      Entity.Hash(ref hash, P1460DotMatrixPrinted);
      Entity.Hash(ref hash, P1460LaserNICopyPrinted);
      Entity.Hash(ref hash, P1460LaserTaxCopyPrinted);
      Entity.Hash(ref hash, P1460LaserEeCopyPrinted);
      Entity.Hash(ref hash, P32ByMonthPrinted);
      Entity.Hash(ref hash, Step7aCompleted);
      Entity.Hash(ref hash, Step12Completed);
      Entity.Hash(ref hash, RTIDeclarationsCompleted);
      Entity.Hash(ref hash, RTISubmissionCompleted);
      return hash;
    }
  }
}
