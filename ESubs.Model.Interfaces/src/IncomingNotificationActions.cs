using System;
using System.Runtime.InteropServices;

// The e-submissions component's interfaces for applying a notice to the payroll: it fills the
// actioner's properties from the notice by the interface it asks for (IP6Action1, ISL1Action1,
// ...), runs the action and hears of each error through an error receiver.

/// <summary>
/// Hears an error of an action by the name of its interface (e.g. "IActionErrEmployeeNotFound1").
/// </summary>
[ComVisible(true)]
public interface IIncomingNotifActionErrorReceiver
{
    void Apply(ref string bstrErrorName, ref IIncomingNotifActionError pIError);
}

[ComVisible(true)]
public interface IIncomingNotifActionError
{
    string Name { get; }
    string Description { get; set; }
}

[ComVisible(true)]
public interface IActionErrEmployeeNotFound1
{
}

[ComVisible(true)]
public interface IActionErrEmployeeIsLeaver1
{
    DateTime LeaveDate { get; }
}

[ComVisible(true)]
public interface IActionErrInvalidTaxCode1
{
}

/// <summary>
/// A P6 or P9 notice: the employee's new tax code from the effective date.
/// </summary>
[ComVisible(true)]
public interface IP6Action1
{
    string Title { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    DateTime EffectiveDate { get; set; }
    string TaxCode { get; set; }
    bool Wk1Mth1 { get; set; }
}

/// <summary>
/// The previous pay and tax of a P6 notice; negative when the notice gives none.
/// </summary>
[ComVisible(true)]
public interface IP6Action2
{
    double PreviousPay { get; set; }
    double PreviousTax { get; set; }
}

/// <summary>
/// The previous pay and tax of a P6B notice.
/// </summary>
[ComVisible(true)]
public interface IP6BAction2 : IP6Action2
{
}

[ComVisible(true)]
public interface IP9Action1
{
    string Title { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    DateTime EffectiveDate { get; set; }
    string TaxCode { get; set; }
    bool Wk1Mth1 { get; set; }
}

/// <summary>
/// An SL1 notice: a student loan starts.
/// </summary>
[ComVisible(true)]
public interface ISL1Action1
{
    string Title { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    DateTime EffectiveDate { get; set; }
    DateTime SLStartDate { get; set; }
}

[ComVisible(true)]
public interface ISL1Action2
{
    int PlanType { get; set; }
}

/// <summary>
/// An SL2 notice: a student loan stops.
/// </summary>
[ComVisible(true)]
public interface ISL2Action1
{
    string Title { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    DateTime EffectiveDate { get; set; }
    DateTime SLStopDate { get; set; }
}

/// <summary>
/// A PGL1 notice: a postgraduate loan starts.
/// </summary>
[ComVisible(true)]
public interface IPGL1Action1
{
    string Title { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    DateTime EffectiveDate { get; set; }
    DateTime PGLStartDate { get; set; }
}

/// <summary>
/// A PGL2 notice: a postgraduate loan stops.
/// </summary>
[ComVisible(true)]
public interface IPGL2Action1
{
    string Title { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    DateTime EffectiveDate { get; set; }
    DateTime PGLStopDate { get; set; }
}
