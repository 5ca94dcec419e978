/*
 * Holds a validation result, a success flag and a callback that receives the derived args type
 * itself.
 */
using SDK.API.Interfaces;
using System;

namespace SPS.UI.ViewModels
{
    public class BaseSendArgs<TA> where TA : BaseSendArgs<TA>
    {
        public IValidationCollection ValidationResult { get; set; }
        public bool Succeeded { get; set; }
        public Action<TA> CallBack { get; set; }
    }
}
