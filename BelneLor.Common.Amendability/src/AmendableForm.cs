/*
 * Extends the control wrapper to a whole form, adding lifecycle events and the save, refresh and
 * abandon hooks of forms that implement IAmendable. The constructor subscribes to the form's own
 * events and, when the form implements them, to the IAmendable and IAmendable2 events. Each
 * private handler re-raises to the wrapper's subscribers, with the wrapper as sender for the
 * standard form events and with only the args for the IAmendable ones. Save and BoundObjects
 * forward to the form when it is IAmendable, and FindControlByName searches the whole child tree
 * through the wrappers' Controls collections.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BelneLor.Common.UI;
using BelneLor.Common.ScriptEngine;

namespace BelneLor.Common.Amendability
{
	#region ExtendForm class

    /// <summary>
    /// Any Form is accepted. Members that depend on IAmendable return false or null when the form
    /// does not implement it, while Refresh and Abandon still reach the wrapper's own subscribers.
    /// </summary>
    public class AmendableForm : AmendableControl
    {
		public event EventHandler Load;
		public event CancelEventHandler Closing;
		public event EventHandler Closed;
		public event EventHandler Activated;
		public event EventHandler Deactivate;

		public event CancelEventHandler BeginSave;
		public event EndSaveHandler EndSave;
        public event DataRefreshHandler DataRefresh;
        public event DataAbandonHandler DataAbandon;
        public event NewBusinessObjectSelectedHandler NewBusinessObjectSelected;
		
        public AmendableForm(Form f) : base(f)
        {
			if (f != null)
			{
				f.Load			+= new EventHandler(OnLoad);
				f.Closing		+= new CancelEventHandler(OnClosing);
				f.Closed		+= new EventHandler(OnClosed);
				f.Activated		+= new EventHandler(OnActivated);
				f.Deactivate	+= new EventHandler(OnDeactivate);
			}

			// Can be null; (e.g. testing).
			if (f is IAmendable)
			{
				((IAmendable)f).BeginSave += new CancelEventHandler(OnBeginSave);
				((IAmendable)f).EndSave += new EndSaveHandler(OnEndSave);
				((IAmendable)f).DataRefresh += new DataRefreshHandler(OnDataRefresh);
                ((IAmendable)f).DataAbandon += new DataAbandonHandler(OnDataAbandon);
            }

            // Can be null; (e.g. testing).
            if (f is IAmendable2)
            {
                ((IAmendable2)f).NewBusinessObjectSelected += new NewBusinessObjectSelectedHandler(OnNewBusinessObjectSelected);
            }
        }

		private void OnLoad(Object o, EventArgs args)
		{
			if (Load != null)
			{
				Load(this, args);
			}
		}

		private void OnClosing(Object o, CancelEventArgs args)
		{
			if (Closing != null)
			{
				Closing(this, args);
			} 
		}

		private void OnClosed(Object o, EventArgs args)
		{
			if (Closed != null)
			{
				Closed(this, args);
			} 
		}

		private void OnActivated(Object o, EventArgs args)
		{
			if (Activated != null)
			{
				Activated(this, args);
			} 
		}

		private void OnDeactivate(Object o, EventArgs args)
		{
			if (Deactivate != null)
			{
				Deactivate(this, args);
			} 
		}

        private void OnBeginSave(Object o, CancelEventArgs args)
		{
			if (BeginSave != null)
			{
                BeginSave(this, args);
			} 
		}

		private void OnEndSave(Boolean b)
		{
			if (EndSave != null)
			{
				EndSave(b);
			} 
		}

		private void OnDataRefresh(DataRefreshEventArgs args)
		{
            if (DataRefresh != null)
            {
                DataRefresh(args);
            }
		}

        private void OnDataAbandon(DataAbandonEventArgs args)
        {
            if (DataAbandon != null)
            {
                DataAbandon(args);
            }
        }

        private void OnNewBusinessObjectSelected(NewBusinessObjectSelectedEventArgs args)
        {
            if (NewBusinessObjectSelected != null)
            {
                NewBusinessObjectSelected(args);
            }
        }

		public AmendableControl FindControlByName(string strName)
		{
			return FindControl(strName, this);
		}

		/// <summary>
		/// Searches depth-first in child order: each child is tested by name and then searched
		/// before its next sibling. For example, with children [Panel1 holding a box named Total, a
		/// box named Total], the box inside Panel1 is returned. The starting control itself is
		/// never compared, and null means no match anywhere below it.
		/// </summary>
		private AmendableControl FindControl(string strName, AmendableControl ctl)
		{
			foreach (AmendableControl oChildControl in ctl.Controls)
			{
				if (oChildControl.Name == strName)
				{
					return oChildControl;
				}
				
				if (oChildControl.Controls.Count > 0)
				{
					AmendableControl oFoundControl = FindControl(strName, oChildControl);

					if (oFoundControl != null)
					{
						return oFoundControl;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns false without saving when the form does not implement IAmendable, so a false
		/// result does not by itself mean that the form's save failed.
		/// </summary>
		public Boolean Save()
		{
			return UnderlyingControl is IAmendable ? ((IAmendable)UnderlyingControl).Save() : false;
		}

        public ArrayList BoundObjects
        {
            get
            {
                return UnderlyingControl is IAmendable ? ((IAmendable)UnderlyingControl).BoundObjects : null;
            }
        }

        /// <summary>
        /// Raises this wrapper's DataRefresh directly with the given source. The form's own
        /// IAmendable.OnDataRefresh is not called, so only subscribers to the wrapper are notified.
        /// </summary>
        public void Refresh(Object oSource)
        {
            DataRefreshEventArgs e = new DataRefreshEventArgs();
            e.Source = oSource;
            
            OnDataRefresh(e);
        }

        /// <summary>
        /// Works like Refresh(Object), but raises DataAbandon with the dirty flag.
        /// </summary>
        public void Abandon(Boolean bIsDirty)
        {
            DataAbandonEventArgs e = new DataAbandonEventArgs();
            e.IsDirty = bIsDirty;

            OnDataAbandon(e);
        }
	}

	#endregion
}
