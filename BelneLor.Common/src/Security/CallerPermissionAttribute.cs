using System;
using System.Diagnostics;

using BelneLor.Common;
using BelneLor.Common.Helper;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Security
{
	/// <summary>
	/// This class provides the ability to perform CAS verification at runtime.
	/// </summary>
	public class CallerPermissionAttribute : Attribute
	{
		private string _strSignature;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CallerPermissionAttribute() : this(string.Empty)
		{
			//Everything is handled by another constructor.
		}

		public CallerPermissionAttribute(string signature)
		{
			_strSignature = signature;
		}

		public string Signature
		{
			get 
			{ 
				return _strSignature; 
			}
		}

		/// <summary>
        /// Searches the stack frame for the caller's custom attributes.  Calls
        /// VerifyCallerPermission(string signature) with string.Empty.
        /// </summary>
        /// <returns></returns>
		public static bool VerifyCallerPermission()
		{
          return VerifyCallerPermission(string.Empty);
		}

		/// <summary>
		/// Searches the stack frame for the caller's custom attributes.  Directly calls
		/// VerifyCallerPermission(string signature, int level) with string.Empty.
		/// </summary>
		/// <param name="level">Number of levels above VerifyCallerPermission to investigate</param>
		/// <returns></returns>
		public static bool VerifyCallerPermission(int level)
		{
			return VerifyCallerPermission(string.Empty, level);
		}

		public static bool VerifyCallerPermission(string signature)
		{
			return VerifyCallerPermission(signature, 0);
		}

		/// <summary>
		/// Searches the stack frame at the specified level for the caller's signed custom attributes & verifies them using ExceptionManager.
		/// </summary>
		/// <param name="level">Number of levels above CallerPermissionAttribute.VerifyCallerPermission to investigate</param>
		/// <returns></returns>
		public static bool VerifyCallerPermission(string signature, int level)
		{
            bool isCallerValid = false;

            //Get the stack frame below the call and get the custom attributes that are marked as CallerPermissionAttribute.
            StackTrace frame = new StackTrace(); 
            int skip = 0;
            while (frame.GetFrame(skip).GetMethod().DeclaringType == typeof(CallerPermissionAttribute))
            {
                skip++;
            }
            object[] requiredAttribute = frame.GetFrame(skip + level).GetMethod().GetCustomAttributes(typeof(CallerPermissionAttribute), false);
            
            //Verify the attribute exists.
            if ((requiredAttribute != null) && (requiredAttribute.Length > 0))
            {
                // An empty signature accepts any CallerPermissionAttribute. Otherwise an attribute
                // with exactly that signature is required.
                if (StringHelper.IsEmpty(signature))
                {
                    isCallerValid = true;
                }
                else
                {
                    foreach (object permAttribute in requiredAttribute)
                    {
                        if( ((CallerPermissionAttribute) permAttribute).Signature == signature)
                        {
                            isCallerValid = true;
                            break;
                        }
                    }
                }
            }
		   return isCallerValid;
		}

	}
}
