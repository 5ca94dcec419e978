/*
 * Lists the services an employer or employment can hold, numbered from 1, plus a separate
 * pay-period enum numbered from 0.
 */
namespace QuaviTia.Services.WebServices.Interfaces.Enums
{
    /// <summary>
    /// Values are implicit and run from 1 to 26 in order, so inserting or reordering members
    /// changes the number of every later one.
    /// </summary>
    public enum Services
    {
        Payslips = 1,
        Timesheets,
        Documents,
        Hr,
        StartersLeavers,
        WageVerification,
        Absence,
        TimeAndAttendance,
        MyPay,
        Mileage,
        // The services an employment's starter or leaver record brings with it.
        Pension,
        SageHRSSO,
        PrimaryAssisted,
        SSP,
        SMP,
        SAP,
        Expenses,
        Mss,
        Payroll,
        Recruit,
        Project,
        AttachmentOrderCourtOrder,
        AttachmentOrderStudentLoan,
        AttachmentOrderBeis,
        AttachmentOrderChildSupport,
        AttachmentOrderOtherDeduction
    }

    public enum SalaryEvery
    {
        Week = 0,
        TwoWeeks,
        FourWeeks,
        Month,
        Year
    }
}
