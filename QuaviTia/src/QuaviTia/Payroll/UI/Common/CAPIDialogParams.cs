/*
 * Carries the settings for one dialog, such as kind, buttons, size, texts and layout flags, as a
 * plain mutable object behind IDialogParams. Every property is virtual and only reads or writes
 * its own backing field, so callers set what they need and derived classes may override single
 * properties. Dispose follows the usual two-method disposal pattern.
 */
using QuaviTia.Payroll.UI.Common.Enums;
using System;

namespace QuaviTia.Payroll.UI.Common
{
    public class CAPIDialogParams : Interfaces.IDialogParams, IDisposable
    {
        private DialogType _dialogType;
        private DialogButtonType _buttonType;
        private DialogSize _size;
        private string _title;
        private string _mainText;
        private string _subText;
        private string _confirmButtonText;
        private string _dismissButtonText;
        private string _sageRedirectId;
        private bool _useExpander;
        private bool _isResizable;

        /// <summary>
        /// Leaves every field at its default: null strings, false flags and the zero value of each
        /// enum.
        /// </summary>
        public CAPIDialogParams()
        {
        }

        public virtual QuaviTia.Payroll.UI.Common.Enums.DialogType Type
        {
            get { return _dialogType; }
            set { _dialogType = value; }
        }

        public virtual QuaviTia.Payroll.UI.Common.Enums.DialogButtonType ButtonType { get { return _buttonType; } set { _buttonType = value; } }

        public virtual QuaviTia.Payroll.UI.Common.Enums.DialogSize Size { get { return _size; } set { _size = value; } }

        public virtual string Title { get { return _title; } set { _title = value; } }

        public virtual string MainText { get { return _mainText; } set { _mainText = value; } }

        public virtual string SubText { get { return _subText; } set { _subText = value; } }

        public virtual string ConfirmButtonText { get { return _confirmButtonText; } set { _confirmButtonText = value; } }

        public virtual string DismissButtonText { get { return _dismissButtonText; } set { _dismissButtonText = value; } }

        public virtual string SageRedirectId { get { return _sageRedirectId; } set { _sageRedirectId = value; } }

        public virtual bool UseExpander { get { return _useExpander; } set { _useExpander = value; } }

        public virtual bool IsResizable { get { return _isResizable; } set { _isResizable = value; } }

        /// <summary>
        /// Hook for derived classes to release resources; the public Dispose always passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer, since disposal has already happened.
            GC.SuppressFinalize(this);
            // Keeps this object reachable until after the calls above have finished.
            GC.KeepAlive(this);
        }
    }
}
