/*
 * COM-visible yes, no or not-applicable choice; the values count up from zero, starting with eYes.
 */
using System;
using System.Runtime.InteropServices;

[ComVisibleAttribute(true)]
[Guid("5DCBC62D-8627-4914-9B9D-3EDF9E245318")]
public enum YesNoNAType1
{
    eYes,
    eNo,
    eNotApplicable
}
