/*
 * Holds the success flag and message list shared by the response types, and gives three ways to
 * mark a response failed. The instance method fails the current object, the static factories build
 * a new failed instance of a derived type, and the extension methods fail an existing response and
 * hand it back typed as its own class. ToResult turns a response into a Result with the same flag
 * and messages plus optional data.
 */
using System;
using System.Collections.Generic;

using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Application.Common
{
    /// <summary>
    /// Generic base response type.
    /// </summary>
    public class BaseResponse
    {
        public BaseResponse()
        {
            // Messages starts as an empty list, so the Fail methods and the handlers can append to
            // it without a null check.
            Messages = new List<string>();
        }

        public bool Succeeded { get; set; }

        public List<string> Messages { get; set; }

        public void Fail(string message)
        {
            Succeeded = false;
            Messages.Add(message);
        }

        /// <summary>
        /// The new() constraint lets the factory build the derived response itself before adding
        /// the message.
        /// </summary>
        public static T Fail<T>(string message) where T : BaseResponse, new()
        {
            var response = new T { Succeeded = false};
            response.Messages.Add(message);
            return response;
        }

        public static T Fail<T>(IEnumerable<string> messages) where T : BaseResponse, new()
        {
            var response = new T { Succeeded = false };
            response.Messages.AddRange(messages);
            return response;
        }
    }

    public static class BaseResponseExtensionMethods
    {
        /// <summary>
        /// Returns the same instance typed as T, so a caller can keep using the derived type's
        /// members; a null response throws before anything changes.
        /// </summary>
        public static T Fail<T>(this T response, string message) where T : BaseResponse
        {
            if (response == null)
                throw new ArgumentNullException(nameof(response), "Response cannot be null");
            response.Succeeded = false;
            response.Messages.Add(message);
            return response;
        }

        public static T Fail<T>(this T response, IEnumerable<string> messages) where T : BaseResponse
        {
            if (response == null)
                throw new ArgumentNullException(nameof(response), "Response cannot be null");
            response.Succeeded = false;
            response.Messages.AddRange(messages);
            return response;
        }

        /// <summary>
        /// Data defaults to null, so a failed response can be converted without supplying any data.
        /// </summary>
        public static IResult<T> ToResult<T>(this BaseResponse response, T data = null) where T : class
        {
            return new Result<T>
            {
                Succeeded = response.Succeeded,
                Messages = response.Messages,
                Data = data
            };
        }
    }
}
