/*
 * Hosts the report browser. It records the folder the user selects, answers include queries for
 * files and folders through event handlers, registers the copy and button addins, and exposes
 * status calls such as IsOpen and Activate. The browser service and its form live in static fields
 * shared by all instances, so UpdateRootFolders, IsOpen and Activate act on whichever browser is
 * stored there. The copy commands call back into the host through IsBatchReportFolder and
 * UpdateRootFolders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

internal partial class CVallaZoReportBrowserHost : IReportBrowserIncludeService, IReportBrowserNotificationService, INotificationService, IUploadFileNotificationService, IDisposable
{
	private IReportingEngineHost m_oHost;
	private ReportingEngine m_oEngine;
	private IReportingEngineSite m_oSite;
	private IDataSourceRegistrationService m_oService;
	private IFavouritesService2 m_oFavouritesService;
	private List<FileSystemWatcher> m_Watchers;
	private unsafe IReportBase* m_pReportsBase;
	private string m_SelectedReportFolder;
	private bool m_PreviewReport;

	public unsafe CVallaZoReportBrowserHost(IReportBase* pReportsBase)
	{
		// Resets the shared browser state each time a host is constructed.
		ModuleGlobals.g_browserState = 0;
		this.m_pReportsBase = pReportsBase;
		this.m_PreviewReport = false;
		this.m_Watchers = new List<FileSystemWatcher>();
	}

	private void DestroyHost()
	{
		this.CleanUp();
	}

	private void FinalizeHost()
	{
		this.CleanUp();
	}

	public static void Activate()
	{
		try
		{
			if (CVallaZoReportBrowserHost.ms_browserForm != null)
			{
				CVallaZoReportBrowserHost.ms_browserForm.Activate();
			}
		}
		catch (Exception t)
		{
			ManagedExceptionHelper.CaptureException(t);
		}
	}

	public void UpdateRootFolders(int bRefresh)
	{
		// With no browser stored, the call does nothing. Otherwise it forwards the browser's
		// RootFolders and the refresh flag to the overload.
		if (CVallaZoReportBrowserHost.ms_oBrowser != null)
		{
			this.UpdateRootFolders(CVallaZoReportBrowserHost.ms_oBrowser.RootFolders, bRefresh);
		}

		// KeepAlive keeps this instance reachable until this point, so it cannot be collected
		// while the method is still running.
		GC.KeepAlive(this);
	}

	public unsafe void ShowSimple(IntPtr hParent, ValueType dsProcessDate, string strDatabase, int lUserId, [MarshalAs(UnmanagedType.U1)] bool bIsAdmin)
	{
		string selectedFile = null;

		// Runs in non-selection mode with no printer, and the selected file it returns is
		// discarded.
		this.ShowSimpleImpl(hParent, dsProcessDate, strDatabase, lUserId, bIsAdmin, false, ref selectedFile, null);
	}

	public unsafe int ShowSimpleSelection(IntPtr hParent, ValueType dsProcessDate, string strDatabase, int lUserId,
		[MarshalAs(UnmanagedType.U1)] bool bIsAdmin, ref string selectedFile, IReportPrinter* printer)
	{
		return this.ShowSimpleImpl(hParent, dsProcessDate, strDatabase, lUserId, bIsAdmin, true, ref selectedFile, printer);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool SelectedReportFolder(string path)
	{
		this.m_SelectedReportFolder = path;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsBatchReportFolder()
	{
		bool isBatchReportFolder = false;

		// The folder test is a substring match, so any path containing Report Selections counts.
		// The field is set through SelectedReportFolderHandler.
		if (this.m_SelectedReportFolder.Contains("Report Selections"))
		{
			isBatchReportFolder = true;
		}

		GC.KeepAlive(this);
		return isBatchReportFolder;
	}

	public virtual void HelpInvoked(BrowserFolderType browserFolderType)
	{
	}

	public unsafe IReportBase* ReportBase => this.m_pReportsBase;

	public static int IsOpen()
	{
		int returnValue = 0;

		try
		{
			if (CVallaZoReportBrowserHost.ms_oBrowser != null)
			{
				// Returns 1 when the stored browser is visible. It returns 0 when no browser is
				// stored, when the browser is hidden, or when the check throws.
				returnValue = CVallaZoReportBrowserHost.ms_oBrowser.IsVisible() ? 1 : 0;
			}
		}
		catch (Exception t)
		{
			ManagedExceptionHelper.CaptureException(t);
		}

		return returnValue;
	}

	private void Delay()
	{
		Thread currentThread = Thread.CurrentThread;
		// Blocks the calling thread for three seconds.
		Thread.Sleep(3000);
		GC.KeepAlive(this);
	}

	private void SetupCustomCommands(IReportBrowserService3 oBrowser)
	{
		// The copy addin is registered first, then the button addin.
		CReportCopyAddin iReportBrowserAddin = new CReportCopyAddin(this);
		oBrowser.RegisterAddin(iReportBrowserAddin);
		CReportButtonAddin cReportButtonAddin = new CReportButtonAddin(this);
		oBrowser.RegisterAddin(cReportButtonAddin);
		GC.KeepAlive(this);
	}

	private void SelectedReportFolderHandler(object obj, SelectedFolderChangesEventArgs args)
	{
		this.SelectedReportFolder(args.Path);
		GC.KeepAlive(this);
	}

	private void IncludeFolderHandler(object obj, IncludePathEventArgs args)
	{
		args.IsIncluded = this.IncludeFolder(args.Path);
		GC.KeepAlive(this);
	}

	private void IncludeFileHandler(object obj, IncludePathEventArgs args)
	{
		args.IsIncluded = this.IncludeFile(args.Path);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Searches depth-first. At each level it first checks the direct controls for a type name
	/// containing ReportTreeView, then descends into each child in order, returning the first
	/// match. It returns null when nothing matches; for example, a tree held inside a panel on the
	/// form is found on the second level.
	/// </summary>
	private TreeView FindTreeView(Control.ControlCollection collection)
	{
		TreeView findTreeView = null;

		foreach (object obj1 in collection)
		{
			Control control = (Control) obj1;
			if (control.GetType().Name.Contains("ReportTreeView"))
			{
				GC.KeepAlive(this);
				return (TreeView) control;
			}
		}

		foreach (object obj2 in collection)
		{
			Control control = (Control) obj2;
			findTreeView = this.FindTreeView(control.Controls);
			if (findTreeView != null)
			{
				break;
			}
		}

		GC.KeepAlive(this);
		return findTreeView;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// Both branches end in CleanUp.
		if (A_0)
		{
			this.DestroyHost();
		}
		else
		{
			this.FinalizeHost();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// After explicit disposal the finalizer is suppressed, so it will not run later for this
		// object.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private static IReportBrowserService3 ms_oBrowser = null;
	private static Form ms_browserForm = null;
}
