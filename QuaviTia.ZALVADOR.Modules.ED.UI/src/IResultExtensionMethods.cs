/*
 * Chains IResult-producing steps. Each Then overload runs the next step only when the previous
 * result reports Success; otherwise it returns the failed result unchanged and never calls the
 * step. The four overloads cover sync and async on either side of the chain.
 */
using Common.Services.Extensions;
using SDK.API.Interfaces;
using System;
using System.Threading.Tasks;

namespace ED.UI;

internal static class IResultExtensionMethods
{
    internal static IResult Then(this IResult result, Func<IResult> func)
    {
        if (result.Success()) { return func(); }

        return result;
    }

    internal static async Task<IResult> Then(this IResult result, Func<Task<IResult>> func)
    {
        if (result.Success()) { return await func(); }

        return result;
    }

    /// <summary>
    /// The first task is awaited before Success is checked, so an exception thrown by that task
    /// propagates instead of reaching the next step.
    /// </summary>
    internal static async Task<IResult> Then(this Task<IResult> task, Func<Task<IResult>> func)
    {
        var result = await task;

        if (result.Success()) { return await func(); }

        return result;
    }

    internal static async Task<IResult> Then(this Task<IResult> task, Func<IResult> func)
    {
        var result = await task;

        if (result.Success()) { return func(); }

        return result;
    }
}
