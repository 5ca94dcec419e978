using System;
using System.Runtime.InteropServices;

// The e-submissions component's interfaces over the notices it keeps in the payroll's company
// database: which notices of a category the payroll holds (their states) and how far the mailbox
// has read each category (the high-water mark).

/// <summary>
/// A notice as the payroll holds it: its category, the tax authority's id, its state, date and
/// subject.
/// </summary>
[ComVisible(true)]
public interface IIncomingFormState1
{
    FormCategory1 Category { get; }
    int ID { get; }
    FormState1 State { get; }
    DateTime IssueDate { get; }
    string Subject { get; }
}

[ComVisible(true)]
public interface IIterator1
{
    IIncomingFormState1 CurrentItem { get; }

    bool MoveFirst();

    bool MoveNext();
}

/// <summary>
/// The notices the payroll holds, a category at a time: InitialiseCurrentData loads a category's
/// notices for the Iterator; HighWatermark is the highest notice id held in a category, the mailbox
/// asks the tax authority only for later ones.
/// </summary>
[ComVisible(true)]
public interface IIncomingFormCategoryStateDataProvider1 : IOutgoingFormDataProvider
{
    IIterator1 Iterator { get; }

    void InitialiseAllData(ref FormCategory1 peFormCategory);

    void InitialiseCurrentData(ref FormCategory1 peFormCategory);

    int get_HighWatermark(ref FormCategory1 peFormCategory);
}

/// <summary>
/// Keeps a notice's state (retrieved, applied, deleted) in the payroll's company database.
/// </summary>
[ComVisible(true)]
public interface IIncomingFormStateDataProvider1 : IOutgoingFormDataProvider
{
    bool SaveState(IIncomingFormState1 pState);
}
