using System;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Additional Employee Information
    /// </summary>
    public interface IEmployeeAdditional
    {
        /// <summary>
        /// Gets a value indicating whether a valid opt out notice has been received already [OO100].
        /// </summary>
        /// <value>
        /// <c>true</c> if [invalid opt out notice given to employer]; otherwise, <c>false</c>.
        /// </value>
        bool InvalidOptOutNoticeGivenToEmployer { get; }

        /// <summary>
        /// Gets the date on which the letter informing the employee of is entitlement to productivity to join [V1105].
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? AutomaticEnrolmentInformationGiven { get; }

        /// <summary>
        /// Gets the date on which the employer has given to a qualifying pension scheme all information required to be given under regulation 23 of the Pensions Regulator Regulations [V1101].
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? JobholderInformationToPensionSchemeGiven { get; }

        /// <summary>
        /// Gets the Date on which the letter informing the job holder of the proposed terms and conditions of membership of the contract-based scheme was given, if it has been given [V9202].
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? DateContractBasedPensionsTermsAndConditionsGivenToJobholder { get; }
        
        /// <summary>
        /// Gets the Date the worker was first contractually enrolled into the qualifying scheme
        /// AND Active Membership was achieved [V3001]
        /// <remarks>Used to calc Date of Joining for PDX extract</remarks>
        /// </summary>
        DateTime? DateActiveMembershipOfAutomaticEnrolmentSchemeAchieved { get; }

        /// <summary>
        /// Gets the type of postponement period notice to be given to a job holder [POST104].
        /// </summary>
        PostponementNotice TypeOfPostponementPeriodNoticeToBeGiven { get; }
       
        /// <summary>
        /// Gets the date on which the worker postponement period general notice was given [V2063].
        /// </summary>
        DateTime? WorkerPostponementPeriodGeneralNoticeAGiven { get; }
       
        /// <summary>
        /// Gets the date on which the tailored worker postponement period general notice was given [V2063].
        /// </summary>
        DateTime? WorkerPostponementPeriodGeneralNoticeBGiven { get; }
        
        /// <summary>
        /// Gets the date on which the postponement period tailored notice was given [V2100].
        /// </summary>
        DateTime? PostponementPeriodTailoredNoticeGiven { get; }
        
        /// <summary>
        /// Gets the date on which the postponement period tailored notice for entitled workers was given [V2101].
        /// </summary>
        DateTime? PostponementPeriodTailoredNoticeForEntitledWorkersGiven { get; }
        
        /// <summary>
        /// Gets the date on which that any preclusion notice given to the employer in or in connection with the job holder was valid at the date on which it was given.
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? RightToOptInInformationToJobholderGiven { get; }
        
        /// <summary>
        /// Gets the Date on which the worker right to join information was given [POST108] and [V2066] to the Entitled Worker.
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? RightToJoinInformationToWorkerGiven { get; }
       
        /// <summary>
        /// Gets the date on which the letter informing the eligible jobholder of his status as an eligible jobholder and the right to opt in was given [V5158].
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? DBPhasingInformationToEligibleJobholderGiven { get; }
        
        /// <summary>
        /// Gets the date on which the letter informing the eligible jobholder that active membership of a qualifying pension scheme to which the employer contributes has been achieved [V1102].
        /// </summary>
        /// <remarks>Not used</remarks>
        DateTime? ActiveMemberInformationGivenToJobholder { get; }

        /// <summary>
        /// Gets the date on which the worker was first contractually enrolled into the qualifying scheme ignoring active membership [V3002].
        /// </summary>
        DateTime? FirstEnrolmentDate { get; }

        /// <summary>
        /// The ActiveMembershipOfQPSAchievedThroughContractualEnrolmentFlag.
        /// </summary>
        bool ActiveMembershipOfQPSAchievedThroughContractualEnrolmentFlag { get; }
    }
}
