/*
 * Turns an API exception into a failed Result. Both extension methods set Succeeded to false and
 * replace Messages with a one-item list derived from the exception's status code. They then return
 * the same result object they were given.
 */
using System;
using System.Collections.Generic;
using System.Net;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
	public  static class ManageErrorCodes
	{
		internal static Result MarshalErrorsToResult<T>(this T e, Result result) where T : Exception, IApiException
		{
			result.Succeeded = false;
			result.Messages = GetErrorMessages(e.StatusCode, e.Message);
			return result;
		}

		internal static Result<T2> MarshalErrorsToResult<T1, T2>(this T1 e, Result<T2> result) where T1 : Exception, IApiException
		{
			result.Succeeded = false;
			result.Messages = GetErrorMessages(e.StatusCode, e.Message);
			return result;
		}

		/// <summary>
		/// Listed codes become the HttpStatusCode member name, for example 404 gives "NotFound" and
		/// 503 gives "ServiceUnavailable". Codes 401 and 403 both give "Unauthorized", and any
		/// other code keeps the exception's own message.
		/// </summary>
		private static IList<string> GetErrorMessages(int errorCode, string defaultMessage)
		{
			var stringList = new List<string>();
			switch (errorCode)
			{
				case 401:
				case 403:
					stringList.Add(Enum.GetName(typeof(HttpStatusCode), HttpStatusCode.Unauthorized));
					break;
				case 400:
				case 404:
				case 408:
				case 500:
				case 503:
				case 504:
					stringList.Add(Enum.GetName(typeof(HttpStatusCode), errorCode));
					break;
				default:
					stringList.Add(defaultMessage);
					break;
			}
			return stringList;
		}
	}
}
