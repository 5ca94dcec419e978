/*
 * Translates the enum values of the employment response model into the matching enums of the
 * create, update, add-service and remove-service request models, and back again for pay frequency.
 * Each method switches case by case and matches members by name, so the results do not rely on the
 * enums sharing numeric values. Fallbacks differ: pay frequency maps null and unmatched values to
 * NOTASSIGNED, marital status keeps null as null and sends other values to UNKNOWN, and service
 * values without a case become CONTRACTOR. The update-to-response pay frequency conversion has a
 * non-nullable overload that wraps its argument and reuses the nullable one.
 */
using ESSClient.Model;

using ResponseModel = ESSClient.Model.Employment;

namespace ExportDocuments.AppServices.Mappers
{
    /// <summary>
    /// Extension methods, called as value.ToX() on nullable or plain enum values.
    /// </summary>
    internal static class EnumConversionHelper
    {
        #region From

        /// <summary>
        /// Returns NOTASSIGNED for null and also for any response value outside the five listed
        /// cases, since result keeps its starting value when no case matches; for example WEEKLY
        /// gives the request's WEEKLY, while null gives NOTASSIGNED.
        /// </summary>
        internal static CreateEmploymentRequest.PayFrequencyEnum ToCreateEmploymentRequestPayFrequencyEnum(this ResponseModel.PayFrequencyEnum? value)
        {
            var result = CreateEmploymentRequest.PayFrequencyEnum.NOTASSIGNED; // The enum value for 'I do not know' on DataEntry is NotSpecified which is 0, but it doesn't exist on the CreateEmploymentRequest's enum
            if (!value.HasValue) return result;

            // Switching on the nullable compares its underlying value; null has already returned
            // above, so every case here sees a real value.
            switch (value)
            {
                case ResponseModel.PayFrequencyEnum.NOTASSIGNED:
                    result = CreateEmploymentRequest.PayFrequencyEnum.NOTASSIGNED;
                    break;
                case ResponseModel.PayFrequencyEnum.WEEKLY:
                    result = CreateEmploymentRequest.PayFrequencyEnum.WEEKLY;
                    break;
                case ResponseModel.PayFrequencyEnum.EVERY_2_WEEK:
                    result = CreateEmploymentRequest.PayFrequencyEnum.EVERY_2_WEEK;
                    break;
                case ResponseModel.PayFrequencyEnum.EVERY_4_WEEK:
                    result = CreateEmploymentRequest.PayFrequencyEnum.EVERY_4_WEEK;
                    break;
                case ResponseModel.PayFrequencyEnum.MONTHLY:
                    result = CreateEmploymentRequest.PayFrequencyEnum.MONTHLY;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Same mapping as the create-request version but into the update-request enum, with the
        /// same NOTASSIGNED result for null or unmatched values.
        /// </summary>
        internal static UpdateEmploymentRequest.PayFrequencyEnum ToUpdateEmploymentRequestPayFrequencyEnum(this ResponseModel.PayFrequencyEnum? value)
        {
            var result = UpdateEmploymentRequest.PayFrequencyEnum.NOTASSIGNED; // The enum value for 'I do not know' on DataEntry is NotSpecified which is 0, but it doesn't exist on the UpdateEmploymentRequest's enum
            if (!value.HasValue) return result;

            switch (value)
            {
                case ResponseModel.PayFrequencyEnum.NOTASSIGNED:
                    result = UpdateEmploymentRequest.PayFrequencyEnum.NOTASSIGNED;
                    break;
                case ResponseModel.PayFrequencyEnum.WEEKLY:
                    result = UpdateEmploymentRequest.PayFrequencyEnum.WEEKLY;
                    break;
                case ResponseModel.PayFrequencyEnum.EVERY_2_WEEK:
                    result = UpdateEmploymentRequest.PayFrequencyEnum.EVERY_2_WEEK;
                    break;
                case ResponseModel.PayFrequencyEnum.EVERY_4_WEEK:
                    result = UpdateEmploymentRequest.PayFrequencyEnum.EVERY_4_WEEK;
                    break;
                case ResponseModel.PayFrequencyEnum.MONTHLY:
                    result = UpdateEmploymentRequest.PayFrequencyEnum.MONTHLY;
                    break;
            }

            return result;
        }
        #endregion From

        #region To

        /// <summary>
        /// Reverse of ToCreateEmploymentRequestPayFrequencyEnum: turns a create-request pay
        /// frequency back into the response enum, with NOTASSIGNED for null and for values without
        /// a case.
        /// </summary>
        internal static ResponseModel.PayFrequencyEnum ToPayFrequencyEnum(this CreateEmploymentRequest.PayFrequencyEnum? value)
        {
            // This starting value is also the result when value is null or matches none of the
            // cases below.
            var result = ResponseModel.PayFrequencyEnum.NOTASSIGNED;
            if (!value.HasValue) return result;

            switch (value)
            {
                case CreateEmploymentRequest.PayFrequencyEnum.NOTASSIGNED:
                    result = ResponseModel.PayFrequencyEnum.NOTASSIGNED;
                    break;
                case CreateEmploymentRequest.PayFrequencyEnum.WEEKLY:
                    result = ResponseModel.PayFrequencyEnum.WEEKLY;
                    break;
                case CreateEmploymentRequest.PayFrequencyEnum.EVERY_2_WEEK:
                    result = ResponseModel.PayFrequencyEnum.EVERY_2_WEEK;
                    break;
                case CreateEmploymentRequest.PayFrequencyEnum.EVERY_4_WEEK:
                    result = ResponseModel.PayFrequencyEnum.EVERY_4_WEEK;
                    break;
                case CreateEmploymentRequest.PayFrequencyEnum.MONTHLY:
                    result = ResponseModel.PayFrequencyEnum.MONTHLY;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Lets a non-nullable update value use the nullable overload; once wrapped it is never
        /// null, so only an unmatched member ends up as NOTASSIGNED.
        /// </summary>
        internal static ResponseModel.PayFrequencyEnum ToPayFrequencyEnum(this UpdateEmploymentRequest.PayFrequencyEnum value)
        {
            return new UpdateEmploymentRequest.PayFrequencyEnum?(value).ToPayFrequencyEnum();
        }
        /// <summary>
        /// Turns an update-request pay frequency back into the response enum; for the five shared
        /// members it round-trips with ToUpdateEmploymentRequestPayFrequencyEnum, so MONTHLY goes
        /// out and comes back as MONTHLY.
        /// </summary>
        internal static ResponseModel.PayFrequencyEnum ToPayFrequencyEnum(this UpdateEmploymentRequest.PayFrequencyEnum? value)
        {
            var result = ResponseModel.PayFrequencyEnum.NOTASSIGNED;
            if (!value.HasValue) return result;

            switch (value)
            {
                case UpdateEmploymentRequest.PayFrequencyEnum.NOTASSIGNED:
                    result = ResponseModel.PayFrequencyEnum.NOTASSIGNED;
                    break;
                case UpdateEmploymentRequest.PayFrequencyEnum.WEEKLY:
                    result = ResponseModel.PayFrequencyEnum.WEEKLY;
                    break;
                case UpdateEmploymentRequest.PayFrequencyEnum.EVERY_2_WEEK:
                    result = ResponseModel.PayFrequencyEnum.EVERY_2_WEEK;
                    break;
                case UpdateEmploymentRequest.PayFrequencyEnum.EVERY_4_WEEK:
                    result = ResponseModel.PayFrequencyEnum.EVERY_4_WEEK;
                    break;
                case UpdateEmploymentRequest.PayFrequencyEnum.MONTHLY:
                    result = ResponseModel.PayFrequencyEnum.MONTHLY;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Unlike pay frequency, null stays null here, and any response member outside the five
        /// named statuses becomes UNKNOWN; for example DIVORCED maps to DIVORCED, while a member
        /// with no case of its own maps to UNKNOWN.
        /// </summary>
        internal static UpdateEmploymentRequest.MaritalStatusEnum? ToUpdateEmploymentRequestEnum(this ResponseModel.MaritalStatusEnum? value)
        {
            if (!value.HasValue) return null;

            switch (value)
            {
                case ResponseModel.MaritalStatusEnum.SINGLE:
                    return UpdateEmploymentRequest.MaritalStatusEnum.SINGLE;
                case ResponseModel.MaritalStatusEnum.MARRIED:
                    return UpdateEmploymentRequest.MaritalStatusEnum.MARRIED;
                case ResponseModel.MaritalStatusEnum.DIVORCED:
                    return UpdateEmploymentRequest.MaritalStatusEnum.DIVORCED;
                case ResponseModel.MaritalStatusEnum.WIDOWED:
                    return UpdateEmploymentRequest.MaritalStatusEnum.WIDOWED;
                case ResponseModel.MaritalStatusEnum.SEPARATED:
                    return UpdateEmploymentRequest.MaritalStatusEnum.SEPARATED;
                // Any response member not named above lands here.
                default:
                    return UpdateEmploymentRequest.MaritalStatusEnum.UNKNOWN;
            }
        }

        /// <summary>
        /// Create-request counterpart of the method above, with the same null and UNKNOWN rules.
        /// </summary>
        internal static CreateEmploymentRequest.MaritalStatusEnum? ToCreateEmploymentRequestEnum(this ResponseModel.MaritalStatusEnum? value)
        {
            if (!value.HasValue) return null;

            switch (value)
            {
                case ResponseModel.MaritalStatusEnum.SINGLE:
                    return CreateEmploymentRequest.MaritalStatusEnum.SINGLE;
                case ResponseModel.MaritalStatusEnum.MARRIED:
                    return CreateEmploymentRequest.MaritalStatusEnum.MARRIED;
                case ResponseModel.MaritalStatusEnum.DIVORCED:
                    return CreateEmploymentRequest.MaritalStatusEnum.DIVORCED;
                case ResponseModel.MaritalStatusEnum.WIDOWED:
                    return CreateEmploymentRequest.MaritalStatusEnum.WIDOWED;
                case ResponseModel.MaritalStatusEnum.SEPARATED:
                    return CreateEmploymentRequest.MaritalStatusEnum.SEPARATED;
                default:
                    return CreateEmploymentRequest.MaritalStatusEnum.UNKNOWN;
            }
        }

        #region Add/ Remove Employment Service

        /// <summary>
        /// Takes a non-nullable service value, so there is no null case; any member not listed is
        /// sent as CONTRACTOR.
        /// </summary>
        internal static AddEmploymentServiceRequest.ServiceEnum ToAddEmploymentRequestEnum(this ResponseModel.ServicesEnum value)
        {
            switch (value)
            {
                case ResponseModel.ServicesEnum.CONTRACTOR: return AddEmploymentServiceRequest.ServiceEnum.CONTRACTOR;
                case ResponseModel.ServicesEnum.CONTRACTOR_UMBRELLA: return AddEmploymentServiceRequest.ServiceEnum.CONTRACTOR_UMBRELLA;
                case ResponseModel.ServicesEnum.INCOME: return AddEmploymentServiceRequest.ServiceEnum.INCOME;
                case ResponseModel.ServicesEnum.P60: return AddEmploymentServiceRequest.ServiceEnum.P60;
                case ResponseModel.ServicesEnum.UTILITY: return AddEmploymentServiceRequest.ServiceEnum.UTILITY;

                // Because of this fallback, an unmatched service cannot be told apart from a real
                // CONTRACTOR value in the request.
                default: return AddEmploymentServiceRequest.ServiceEnum.CONTRACTOR;
            }
        }
        /// <summary>
        /// Remove-service counterpart of the add mapping; an unmatched service also falls back to
        /// CONTRACTOR, so the removal request names CONTRACTOR for it.
        /// </summary>
        internal static RemoveEmploymentServiceRequest.ServiceEnum ToRemoveEmploymentRequestEnum(this ResponseModel.ServicesEnum value)
        {
            switch (value)
            {
                case ResponseModel.ServicesEnum.CONTRACTOR: return RemoveEmploymentServiceRequest.ServiceEnum.CONTRACTOR;
                case ResponseModel.ServicesEnum.CONTRACTOR_UMBRELLA: return RemoveEmploymentServiceRequest.ServiceEnum.CONTRACTOR_UMBRELLA;
                case ResponseModel.ServicesEnum.INCOME: return RemoveEmploymentServiceRequest.ServiceEnum.INCOME;
                case ResponseModel.ServicesEnum.P60: return RemoveEmploymentServiceRequest.ServiceEnum.P60;
                case ResponseModel.ServicesEnum.UTILITY: return RemoveEmploymentServiceRequest.ServiceEnum.UTILITY;

                default: return RemoveEmploymentServiceRequest.ServiceEnum.CONTRACTOR;
            }
        }
        #endregion Add/ Remove Employment Service

        #endregion To
    }
}
