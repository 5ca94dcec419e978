using System;
using System.Reflection;

namespace SDK.CrossCutting
{
    /// <summary>
    /// Interface that describes the instance of an Authorisation class
    /// </summary>
    public interface IAuthorisation
    {
        /// <summary>
        /// Implementations are expected to signal failure themselves, since these overloads return
        /// nothing.
        /// </summary>
        void CheckClassAuthorisation<T>(IToken token) where T : IAuthorisable;

        void CheckClassAuthorisation(Type t, IToken token);

        /// <summary>
        /// Takes the attributes separately from the method, so the caller supplies them.
        /// </summary>
        bool CheckMethodAuthorisation(IToken token, MethodInfo methodInfo, object[] attributes);
    }
}
