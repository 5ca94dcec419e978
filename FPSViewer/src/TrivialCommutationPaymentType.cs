/*
 * COM-visible trivial commutation payment type with three members, eA, eB and eC.
 */
using System;
using System.Runtime.InteropServices;

[ComVisibleAttribute(true)]
[Guid("A535FEAA-595F-47D0-8737-3E5BCFAD7EA1")]
public enum TrivialCommutationPaymentType
{
    eA,
    eB,
    eC
}
