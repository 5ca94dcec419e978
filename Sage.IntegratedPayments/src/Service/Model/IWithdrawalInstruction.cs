namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Fields required for a Withdrawal Instruction
    /// </summary>
    public interface IWithdrawalInstruction
    {
        /// <summary>
        /// debtor to withdraw from
        /// </summary>
        Guid DebtorId { get; set; }
        /// <summary>
        /// amount to withdraw
        /// </summary>
        decimal Amount { get; set; }
    }
}
