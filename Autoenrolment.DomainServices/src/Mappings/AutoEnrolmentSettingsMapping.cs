/*
 * Converts auto-enrolment setting entities to and from the AutoEnrolmentSettings projection.
 * ToProjection copies identity, staging dates, grouping, default scheme, the three postponement
 * flags, postponement type and phasing confirmation into a new projection. FromProjection copies
 * the same values back. Both methods must list the same properties, or changes made on the
 * projection are lost when it is saved back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class AutoEnrolmentSettingsMapping : BaseProjectionMapping<AutoEnrolmentSettingEntity, AutoEnrolmentSettings>
    {
        /// <summary>
        /// The projection is constructed with the captured state, so all settings projections built
        /// from one call of this method share that state.
        /// </summary>
        public override Expression<Func<AutoEnrolmentSettingEntity, AutoEnrolmentSettings>> ToProjection(IState state)
        {
            // TPRStagingDate and StagingDate are carried as two separate values. Neither is
            // computed from the other in this mapping.
            return domainEntity => new AutoEnrolmentSettings(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    TPRStagingDate = domainEntity.TPRStagingDate, 
                    StagingDate = domainEntity.StagingDate,
                    GroupEmployeesBy = domainEntity.GroupEmployeesBy,
                    DefaultPensionScheme = domainEntity.DefaultPensionScheme,
                    PostponeNewStarters = domainEntity.PostponeNewStarters,
                    PostponePaySpike = domainEntity.PostponePaySpike,
                    PostponeTwentyTwo = domainEntity.PostponeTwentyTwo,
                    StagingDatePostponementType = domainEntity.StagingDatePostponementType,
                    PhasingUserConfirmed = domainEntity.PhasingUserConfirmed,
                    PhasingConfirmationYearEnd = domainEntity.PhasingConfirmationYearEnd
                };
        }

        /// <summary>
        /// Copies every setting except UID and Parent, so saving a projection never moves the
        /// entity to another parent. The order of assignments has no effect because each one is an
        /// independent copy.
        /// </summary>
        public override void FromProjection(AutoEnrolmentSettings projectedEntity, ref AutoEnrolmentSettingEntity domainEntity)
        {
            domainEntity.TPRStagingDate = projectedEntity.TPRStagingDate;
            domainEntity.StagingDate = projectedEntity.StagingDate;
            domainEntity.GroupEmployeesBy = projectedEntity.GroupEmployeesBy;
            domainEntity.DefaultPensionScheme = projectedEntity.DefaultPensionScheme;
            domainEntity.PostponeNewStarters = projectedEntity.PostponeNewStarters;
            domainEntity.PostponePaySpike = projectedEntity.PostponePaySpike;
            domainEntity.PostponeTwentyTwo = projectedEntity.PostponeTwentyTwo;
            domainEntity.StagingDatePostponementType = projectedEntity.StagingDatePostponementType;
            domainEntity.PhasingUserConfirmed = projectedEntity.PhasingUserConfirmed;
            domainEntity.PhasingConfirmationYearEnd = projectedEntity.PhasingConfirmationYearEnd;
        }
    }
}
