/*
 * Lists the kinds of document that can be recorded as right-to-work evidence, each paired through
 * a Description attribute with display text that mostly differs from its name only by spacing.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// None is 0, so default(RightToWorkDocumentType) and an unset field agree with the declared
    /// DefaultValue.
    /// </summary>
    [Serializable, DefaultValue(RightToWorkDocumentType.None)]
    public enum RightToWorkDocumentType
    {
        [Description("None")]
        None,
        [Description("UK Passport")]
        UKPassport,
        [Description("EU Passport")]
        EUPassport,
        [Description("EU National ID Card")]
        EUNationalIDCard,
        [Description("Biometric Residence Permit")]
        BiometricResidencePermit,
        [Description("Non EEA Passport With Endorsement")]
        NonEEAPassportWithEndorsement,
        [Description("EEA Residence Permit")]
        EEAResidencePermit,
        [Description("Other HO Issued Document")]
        OtherHOIssuedDocument,
        [Description("Birth Adoption Certification Plus NINO")]
        BirthAdoptionCertificationPlusNINO,
        [Description("Certificate Of Registration")]
        CertificateOfRegistration,
        [Description("HO Positive Verification Notice")]
        HOPositiveVerificationNotice,
        [Description("PVN Plus ARC")]
        PVNPlusARC,
        [Description("PVN Plus CoA")]
        PVNPlusCoA,
        /// <summary>
        /// Values are assigned by position, from None as 0 to EUOther as 13, so inserting a member
        /// mid-list changes the number of every later one.
        /// </summary>
        [Description("EUOther")]
        EUOther
    }
}
