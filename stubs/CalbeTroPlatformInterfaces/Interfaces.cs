// Stand-in for the native platform's core type library interop (CalbeTroPlatformInterfaces, a
// tlbimp assembly of the native desktop, not in the tree): the service, application, attribute,
// notification and shared-data interfaces that the .NET modules implement or call, with the
// members their callers use.
using System;
using System.Collections;

namespace CalbeTroPlatformInterfaces
{
    public interface ISBDServiceProvider
    {
        ISBDService GetService(Guid Identifier);
    }

    public interface ISBDComponent
    {
        Guid Identifier { get; }
        string Name { get; }
    }

    public interface ISBDServiceSite : ISBDServiceProvider
    {
        ISBDService Service { get; set; }
    }

    public interface ISBDService : ISBDComponent, ISBDServiceProvider
    {
        ISBDAttributes Attributes { get; }
        ISBDServiceSite Site { get; set; }
        void Startup();
        void Shutdown();
    }

    public interface ISBDServices
    {
        ISBDService get_Item(ref object Value);
        void Add(ISBDService Service);
        void Remove(ISBDService Service);
        void Clear();
        int Count { get; }
    }

    public interface ISBDApplicationSite : ISBDServiceProvider
    {
    }

    public interface ISBDApplication : ISBDComponent, ISBDServiceProvider
    {
        ISBDAttributes Attributes { get; }
        ISBDApplicationSite Site { get; set; }
        void Startup();
        void Shutdown();
    }

    public interface ISBDAttributes : IEnumerable
    {
        object this[string Name] { get; }
        int Count { get; }
        void Add(string Name, ref object Value);
        void Remove(string Name);
        void Clear();
    }

    public interface ISBDAttributes2 : ISBDAttributes
    {
        string[] Keys { get; }
    }

    public interface ISBDPropertyNotifyDetails
    {
        object get_Item(string Name);
        int Identifier { get; }
        void Parent(out object Source, out ISBDPropertyNotifyDetails Details);
    }

    public interface ISBDPropertyNotify
    {
        void OnPropertyChanged(object Source, ISBDPropertyNotifyDetails Details);
    }

    public interface ISBDSupportsPropertyNotify
    {
        void Add(ISBDPropertyNotify Notify);
        void Remove(ISBDPropertyNotify Notify);
    }

    public interface ISBDOperationNotify
    {
        void OnOperationInvoked(DALRONOOperationType Type, object Source, ISBDAttributes Arguments);
    }

    public interface ISBDOperationNotify2 : ISBDOperationNotify
    {
        /// <summary>False cancels the operation.</summary>
        bool OnOperationInvokedEx(DALRONOOperationType Type, object Source, ISBDAttributes Arguments);
    }

    public interface ISBDSupportsOperationNotify
    {
        void Add(ISBDOperationNotify Notify);
        void Remove(ISBDOperationNotify Notify);
    }

    public interface ISBDSharedDataService : ISBDService, IEnumerable
    {
        object GetValue(string Key);
        void SetValue(string Key, ref object Value);
        string[] GetKeys();
    }

    public interface ISBDSharedDataService2 : ISBDSharedDataService
    {
        void AddPropertiesWindow(int windowHandle);
        void ShowOptionsDialog(ISBDApplication oApplication);
    }

    /// <summary>
    /// A page of the common options dialog: Handle is the window of its control (0 adds no page).
    /// </summary>
    public interface ISBDConfigAddIn
    {
        int Handle { get; }
        string Name { get; }
        string Help { get; }
        bool Enabled { get; set; }
        void Load();
        void Save();
    }

    /// <summary>
    /// Operations the desktop reports to ISBDOperationNotify sinks. Several names stand for one
    /// value: the type library's own and the ones older headers used.
    /// </summary>
    public enum DALRONOOperationType
    {
        OPERATION_TYPE_COMMAND_INVOKE = 0,
        DALRONOOperationType_InvokeCommand = 0,
        _dalrono_op_InvokeCommand = 0,
        DALRONOOperationType_ActivatedApplication = 1,
        _dalrono_op_ActivatedApplication = 1,
        DALRONOOperationType_DeactivatedApplication = 2,
        _dalrono_op_DeactivatedApplication = 2,
        DALRONO_WINDOW_OPENED = 3,
        DALRONO_WINDOW_ACTIVATED = 4,
        DALRONO_WINDOW_CLOSING = 5,
        DALRONO_WINDOW_CLOSED = 6
    }
}
