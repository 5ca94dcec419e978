using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

using Sage.Reporting.Model;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Reporting.Services;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    ///<summary>
    /// Test class for the Default Data Provider
    ///</summary>
    /// <example>There is no XML configuration stored with this Data Provider. The Target Provider
    /// is shown on the different tabs of the Designer. Note that this can only be pointed at 
    /// the Default SQL Server Data Providers, otherwise you will receive a Null Reference Exception.
    /// (A limitation of the Default Providers).
    /// <code>
    /// Type the target data provider into the Configuration window
    /// </code>
    /// </example>
    /// <remarks>
    /// This provider is designed to be an overriding wrapper for other data providers. It passes all calls through to the
    /// target provider. This override can be amended for specific testing procedures.
    /// 
    /// More than one provider of this type can be registered at the same time. Configuring the provider is done by assigning an 
    /// name=value;anothername=value etc "configuration" via the data source manager for the provider. The settings currently 
    /// in use are the following
    /// 
    /// TargetProvider - the name of the provider to pass calls onto
    /// ShowReportEvents - if true, calls a messagebox for the IReportEventHandlerService to intercept the report events, and just displays somme information/>
    /// AddCurrency - if true intercepts the schema and adds currency conversion fields.
    /// SetBarcode - if true intercepts the schema and adds an attribute of type barcode against one field of every table.
    /// ExtendedSchema - if true, uses the Line50ExtendedInfoSchema class to intercept the schema and add on extra information - ie Table Category, FieldType, Formula
    /// CompositeSchema - iff true, uses the line50CompositeSchema to combine Custom fields table with account holder and adds custom user categories
    /// ExcludeFiles - comma separated list of logical filenames to exclude from the runtime's file selection dialogs
    /// ExcludeFolders - comma separated list og folders to exclude from the runtime's file selection dialogs
    /// OverridePath - overrides the default path with a path of your own
    /// ShowDispose - if true, displays a message when this provider is disposed.
    /// </remarks>
    [Editor(typeof(DefaultDataProviderEditor), typeof(System.ComponentModel.ComponentEditor))]
    [Description("Test Data Provider")]
    public class TestProvider : IDataProvider2, System.IServiceProvider, 
        IReportConfigurationService, IFeatureConfigurationService, IWriteQueryService, IReportEventHandlerService,
        IFileExplorerConfigurationService, System.IDisposable, ICurrencyProvider, IMenuConfiguration,
        IDateRangeConfiguration, ICustomCriteriaProcessor, IHelpFileProvider
    {
        #region Constants
        /// <summary>
        /// Settings identifier for the name of the provider to use as the target provider
        /// </summary>
        private const string TargetProviderConfigName = "TargetProvider";
        /// <summary>
        /// Setting names are matched exactly, so the case of each key in the configuration string
        /// matters.
        /// </summary>
        private const string ShowReportEventsConfigName = "ShowReportEvents";
        private const string AddCurrencyConfigName = "AddCurrency";
        private const string SetBarcodeConfigName = "SetBarcode";
        private const string ExcludeFilesConfigName = "ExcludeFiles";
        private const string ExcludeFoldersConfigName = "ExcludeFolders";
        private const string ShowDisposeConfigName = "ShowDispose";
        private const string ActFriendlyNamesConfigName = "ActFriendlyNames";
        private const string CompositeSchemaConfigName = "CompositeSchema";
        private const string ExtendedSchemaConfigName = "ExtendedSchema";
        private const string CustomHelpMenuConfigName = "CustomHelpMenu";
        private const string OverridePathConfigName = "OverridePath";
        private const string AddCustomFilterName = "AddCustomFilter";
        private const string HelpFileName = "HelpFile";
        private const string WriteSchemaFile = "WriteSchemaFile";
        private const string AddVFSSupport = "VFSSupport";
        #endregion

        #region Variables
        /// <summary>
        /// The target Data Provider
        /// </summary>
        IDataProvider2 _oDataProvider;
        /// <summary>
        /// Cached reference to the target providers IServiceProvider method
        /// </summary>
        IServiceProvider _oPassThroughServices;
        /// <summary>
        /// Cached reference to the target providers IReportConfigurationService
        /// </summary>
        IReportConfigurationService _oReportConfigurationService;
        /// <summary>
        /// Cached reference to the target providers IFeatureConfigurationService
        /// </summary>
        IFeatureConfigurationService _oFeatureConfigurationService;
        /// <summary>
        /// Cached reference to the target providers IWriteQueryService
        /// </summary>
        IWriteQueryService _oWriteQueryService;
        /// <summary>
        /// String name - this is returned from the Name property of IDataProvider
        /// </summary>
        string _strName;
        /// <summary>
        /// Configuration string
        /// </summary>
        object _oConfiguration;
        /// <summary>
        /// Path to be used instead of what the target data provider recommends
        /// </summary>
        string _strOverridePath;
        /// <summary>
        /// Used by the test runner to determine whether this class should add in updating functionality to 
        /// mimic currency conversions (i.e. ClientCurrency = . . .)
        /// </summary>
        bool _bAddCurrencyInfo;
        /// <summary>
        /// Used to determine whether to output a message when the Dispose function is raised
        /// </summary>
        bool _bShowDispose;
        /// <summary>
        /// Flags the provider to add barcode information to an attribute of one field in the database
        /// </summary>
        bool _bAddBarcodeInfo;
        /// <summary>
        /// Flags the provider to add in extra tables and fields
        /// </summary>
        bool _bCompositeSchema;
        /// <summary>
        /// Flags the provider to add in extra information about fields in the schema.
        /// </summary>
        bool _bExtendedSchema;
        /// <summary>
        /// Files to filter out from any dialogs: comma separated
        /// </summary>
        string _strExcludeFiles;
        /// <summary>
        /// Folders to filter out from any dialogs: comma separated
        /// </summary>
        string _strExcludeFolders;
        /// <summary>
        /// Filter to add
        /// </summary>
        string _strCustomFilter;
        /// <summary>
        /// Custom help file to show from menu.
        /// </summary>
        string _strCustomHelpFile;
        /// <summary>
        /// File to write the schema's table and field names to.
        /// </summary>
        string _strWriteSchemaFile;
        /// <summary>
        /// Cached schema - we must only return the same schema object each time, otherwise it
        /// will not work properly
        /// </summary>
        ISchema _oSchema;
        /// <summary>
        /// Good to have this cached
        /// </summary>
        const string ReportEventTitle = "Test: Report Event Display";
        /// <summary>
        /// Separators used by ConfigToDictionary to split "name=value;name=value" configuration
        /// strings.
        /// </summary>
        private static char[] _configSeparator = new char[] { ';' };
        private static char[] _configEquals = new char[] { '=' };
        #endregion

        /// <summary>
        /// Holds a key - value of services that this provider wishes to overwrite
        /// the target providers version with. The specific meanings of certain values are outlined
        /// in the Runtime document
        /// </summary>
        protected Dictionary<System.Type, object> _oServices = new Dictionary<Type, object>();

        /// <summary>
        /// The TargetProvider - the provider that we will pass all calls on to
        /// </summary>
        IDataProvider2 TargetProvider
        {
            get { return _oDataProvider; }
            set
            {
                // Only a changed target refreshes the cached service references, so assigning the
                // same provider again keeps them.
                if (_oDataProvider != value)
                {
                    _oDataProvider = value;
                    // Each cached service is null when the target lacks that interface, and the
                    // pass-through members check for null before forwarding.
                    _oPassThroughServices = _oDataProvider is System.IServiceProvider ? (System.IServiceProvider)_oDataProvider : null;
                    _oWriteQueryService = _oDataProvider is IWriteQueryService ? (IWriteQueryService)_oDataProvider : null;
                    _oFeatureConfigurationService = _oDataProvider is IFeatureConfigurationService ? (IFeatureConfigurationService)_oDataProvider : null;
                    _oReportConfigurationService = _oDataProvider is IReportConfigurationService ? (IReportConfigurationService)_oDataProvider : null;
                }
            }
        }

        #region ConfigurationChanged
        /// <summary>
        /// Handler for the OnConfigurationChanged event.
        /// We respond to this by extracting the target provider, the function sets the dependent services
        /// for this class
        /// </summary>
        protected virtual void OnConfigurationChanged()
        {
            // Anything other than a non-empty string, including null, clears the target and leaves
            // every other setting and registered service as it was.
            string strConfig = _oConfiguration as string;
            if (string.IsNullOrEmpty(strConfig) == true)
            {
                TargetProvider = null;
                return;
            }

            IDictionary<string, string> configPairs = ConfigToDictionary(strConfig);
            // The VFS provider is added but never removed, so switching the setting off later
            // keeps the earlier instance registered.
            if (IsTestFlagSet(AddVFSSupport, configPairs))
            {
                _oServices[typeof(Sage.Reporting.Services.VFS.IVFSProvider)] = new TestVFSProvider();
            }

            // A matching entry in _oServices makes GetService return this object instead of asking
            // the target, so each optional service is removed again when its setting is off.
            if (IsTestFlagSet(ShowReportEventsConfigName, configPairs))
            {
                _oServices[typeof(IReportEventHandlerService)] = this;
            }
            else
            {
                if (_oServices.ContainsKey(typeof(IReportEventHandlerService)))
                    _oServices.Remove(typeof(IReportEventHandlerService));
            }

            if (IsTestFlagSet(CustomHelpMenuConfigName, configPairs))
            {
                _oServices[typeof(IMenuConfiguration)] = this;
            }
            else 
            {
                if (_oServices.ContainsKey(typeof(IMenuConfiguration)))
                    _oServices.Remove(typeof(IMenuConfiguration));
            }

            // Flags are read on every configuration change, but GetSchema only applies them to the
            // first schema it builds.
            _bAddCurrencyInfo = IsTestFlagSet(AddCurrencyConfigName, configPairs);
            _bAddBarcodeInfo = IsTestFlagSet(SetBarcodeConfigName, configPairs);
            _bCompositeSchema = IsTestFlagSet(CompositeSchemaConfigName, configPairs);
            _bExtendedSchema = IsTestFlagSet(ExtendedSchemaConfigName, configPairs);
            _bShowDispose = IsTestFlagSet(ShowDisposeConfigName, configPairs);

            string strText;
            if (configPairs.TryGetValue(TargetProviderConfigName, out strText))
            {
                // The registry entry is cast directly, so a registered source that is not an
                // IDataProvider2 throws InvalidCastException here.
                this.TargetProvider = (IDataProvider2)Sage.Query.Engine.DataSourceRegistry.Current[strText];
            }
            else
            {
                this.TargetProvider = null;
            }

            if (configPairs.TryGetValue(ExcludeFilesConfigName, out strText))
            {
                _strExcludeFiles = strText;
            }
            else
            {
                _strExcludeFiles = null;
            }

            if (configPairs.TryGetValue(ExcludeFoldersConfigName, out strText))
            {
                _strExcludeFolders = strText;
            }
            else
            {
                _strExcludeFolders = null;
            }

            // These two are always answered by this object, because the file filters and the path
            // override only work through them.
            _oServices[typeof(IFileExplorerConfigurationService)] = this;
            _oServices[typeof(IReportConfigurationService)] = this;

            if (configPairs.TryGetValue(OverridePathConfigName, out strText))
            {
                _strOverridePath = strText;
            }
            else
            {
                _strOverridePath = null;
            }

            if (configPairs.TryGetValue(AddCustomFilterName, out strText))
            {
                _strCustomFilter = strText;
            }
            else
            {
                _strCustomFilter = null;
            }

            if (configPairs.TryGetValue(WriteSchemaFile, out strText))
            {
                _strWriteSchemaFile = strText;
            }
            else
            {
                _strWriteSchemaFile = null;
            }

            // Any non-empty AddCustomFilter value switches the criteria processor on, whatever the
            // text says.
            if (string.IsNullOrEmpty(_strCustomFilter) == false)
            {
                _oServices[typeof(ICustomCriteriaProcessor)] = this;
            }
            else
            {
                if (_oServices.ContainsKey(typeof(ICustomCriteriaProcessor)))
                    _oServices.Remove(typeof(ICustomCriteriaProcessor));
            }

            if (configPairs.TryGetValue(HelpFileName, out strText))
            {
                _strCustomHelpFile = strText;
            }
            else
            {
                _strCustomHelpFile = null;
            }

            if (string.IsNullOrEmpty(_strCustomHelpFile) == false)
            {
                _oServices[typeof(IHelpFileProvider)] = this;
            }
            else
            {
                if (_oServices.ContainsKey(typeof(IHelpFileProvider)))
                    _oServices.Remove(typeof(IHelpFileProvider));
            }

            // The friendly name provider is also pushed into the target through its non-public
            // RegisterService method, when that method exists. This needs TargetProvider, which is
            // why the target is set above.
            if (IsTestFlagSet(ActFriendlyNamesConfigName, configPairs))
            {
                IFriendlyNameProvider oFnp = new ActFriendlyNameTestProvider();
                _oServices[typeof(IFriendlyNameProvider)] = oFnp;

                // harness the power of reflection
                if (TargetProvider != null)
                {
                    System.Reflection.MethodInfo oMethod = TargetProvider.GetType().GetMethod("RegisterService", 
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                    if (oMethod != null)
                    {
                        oMethod.Invoke(TargetProvider, new object[]{typeof(IFriendlyNameProvider), oFnp});
                    }
                }
            }

            // by default we always receive these calls
            _oServices[typeof(IDateRangeConfiguration)] = this;
        }
        #endregion

        /// <summary>
        /// Each part is split on every '=', so "a=b=c" keeps only "b". Parts with no '=' are
        /// skipped, and a name given twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private IDictionary<string,string> ConfigToDictionary(string configuration)
        {
            Dictionary<string, string> oDict = new Dictionary<string, string>();

            string[] parts = configuration.Split(_configSeparator);
            foreach (string part in parts)
            {
                string[] options = part.Split(_configEquals);
                if (options.Length > 1)
                {
                    oDict.Add(options[0], options[1]);
                }
            }
            return oDict;
        }

        private bool IsTestFlagSet(string settingName, IDictionary<string, string> configPairs)
        {
            string s;
            if (configPairs.TryGetValue(settingName, out s))
            {
                // Matching ignores case and surrounding spaces, so " TRUE" and "Yes" count as set,
                // while any other value counts as off.
                s = s.ToLower().Trim();
                return s == "yes" || s == "true" || s == "1";
            }
            return false;
        }

        /// <summary>
        /// Simple method to write out all table/fields names to file.
        /// </summary>
        /// <param name="schema">Schema to write to file</param>
        /// <param name="path">path to output file</param>
        private void WriteSchemaToFile(ISchema schema, string path)
        {
            // An existing file at the path is overwritten.
            using (StreamWriter stream = new StreamWriter(path))
            {
                stream.WriteLine("Table name, Field name");
                foreach (ISchemaObject oObj in schema.Objects)
                {
                    foreach (ISchemaProperty oProp in oObj.Properties)
                    {
                        // Writes one CSV line per field, for example "Customers, Name".
                        stream.WriteLine(string.Format("{0}, {1}", oObj.Name, oProp.Name));
                    }
                }
            }
        }

        #region IDataProvider2 members
        void IDataProvider2.Cancel(IQuery query)
        {
            // Unlike the other pass-through members, this one calls the target with no null check.
            _oDataProvider.Cancel(query);
        }
        #endregion

        #region IReportConfigurationService members
        string IReportConfigurationService.GetFilePath(PathType type, PathOperation operation, object operationArgument)
        {
            // When OverridePath is set, it wins for every path type and operation.
            if (_strOverridePath != null)
                return _strOverridePath;
            if (_oReportConfigurationService != null)
                return _oReportConfigurationService.GetFilePath(type, operation, operationArgument);
            return null;
        }

        IReportTypeGroup IReportConfigurationService.ReportTypes
        {
            get 
            {
                if (_oReportConfigurationService != null)
                    return _oReportConfigurationService.ReportTypes;
                return null;
            }
        }

        string IReportConfigurationService.GetDefaultReport(ReportType type)
        {
            if (_oReportConfigurationService != null)
                return _oReportConfigurationService.GetDefaultReport(type);

            return null;
        }
        #endregion

        #region IFeatureConfigurationService members
        Features IFeatureConfigurationService.DisabledFeatures
        {
            get 
            {
                if (_oFeatureConfigurationService != null)
                    return _oFeatureConfigurationService.DisabledFeatures;
                // With no target feature service, nothing is reported as disabled or enabled.
                return Features.None;
            }
        }

        Features IFeatureConfigurationService.EnabledFeatures
        {
            get 
            {
                if (_oFeatureConfigurationService != null)
                    return _oFeatureConfigurationService.EnabledFeatures;
                return Features.None;
            }
        }
        #endregion

        #region IWriteQueryService members
        int IWriteQueryService.Execute(IWriteQuery query)
        {
            if (_oWriteQueryService != null)
                return _oWriteQueryService.Execute(query);

            // With no target write service, the query is not executed and 0 is returned.
            return 0;
        }
        #endregion

        #region IReportEventHandlerService members
        void IReportEventHandlerService.AfterLoadReport(Reporting.Model.IReport report)
        {
            StringBuilder oStr = new StringBuilder();
            oStr.Append("AfterLoadReport event\n");
            oStr.AppendFormat("Name = {0}\n", report.Name);
            if (report.QueryAttributes.Contains("Filename") == true)
            {
                oStr.AppendFormat("Filename={0}\n",
                    report.QueryAttributes["Filename"].Value);
            }
            else
                oStr.Append("Filename not specified");
            System.Windows.Forms.MessageBox.Show(oStr.ToString(),
                ReportEventTitle,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        bool IReportEventHandlerService.BeforeSaveReport(Reporting.Model.IReport report, string filename)
        {
            StringBuilder oStr = new StringBuilder();
            oStr.Append("BeforeSaveReport event\n");
            oStr.AppendFormat("Name = {0}\nFilename={1}\n",
                report.Name,
                filename);
            oStr.Append("Do you want to allow the report to save?");
            System.Windows.Forms.DialogResult iReturn = System.Windows.Forms.MessageBox.Show(oStr.ToString(),
                ReportEventTitle,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question);

            // Returning false keeps the report from being saved.
            return (iReturn == System.Windows.Forms.DialogResult.Yes);
        }

        void IReportEventHandlerService.AfterSaveReport(Reporting.Model.IReport report)
        {
            StringBuilder oStr = new StringBuilder();
            oStr.Append("AfterSaveReport event\n");
            oStr.AppendFormat("Name = {0}\n", report.Name);
            if (report.QueryAttributes.Contains("Filename") == true)
            {
                oStr.AppendFormat("Filename={0}\n",
                    report.QueryAttributes["Filename"].Value);
            }
            else
                oStr.Append("Filename not specified");
            System.Windows.Forms.MessageBox.Show(oStr.ToString(),
                ReportEventTitle,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        #endregion

        #region IFileExplorerConfigurationService members
        public bool IncludeFolder(PathType[] pathTypes, PathOperation operation, string path)
        {
            if (string.IsNullOrEmpty(_strExcludeFolders))
                return true;

            // Names are compared to the last path segment without its extension, ignoring case.
            // Spaces around commas are kept, so "a, b" never matches "b".
            string[] values = _strExcludeFolders.Split(new char[] { ',' });
            string strCheck = System.IO.Path.GetFileNameWithoutExtension(path);
            foreach (string str in values)
            {
                if (string.Equals(str, strCheck, StringComparison.InvariantCultureIgnoreCase))
                    return false;
            }
            return true;
        }

        public bool IncludeFile(PathType[] pathTypes, PathOperation operation, string path)
        {
            if (string.IsNullOrEmpty(_strExcludeFiles))
                return true;

            // Uses the same matching as IncludeFolder: the name without extension, for example
            // "C:\r\Sales.rpt" matches the entry "sales".
            string[] values = _strExcludeFiles.Split(new char[] { ',' });
            string strCheck = System.IO.Path.GetFileNameWithoutExtension(path);
            foreach (string str in values)
            {
                if (string.Equals(str, strCheck, StringComparison.InvariantCultureIgnoreCase))
                    return false;
            }
            return true;
        }
        #endregion

        #region IDisposable members
        /// <summary>
        /// Dispose of this object.
        /// </summary>
        public void Dispose()
        {
            OnDispose();
        }

        private void OnDispose()
        {
            if (this._bShowDispose == true)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("TestProvider is disposing.\n{0}", this._oConfiguration),
                    "TestProvider Dispose",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region ICurrencyProvider members
        public ICurrency GetCurrencyDetails(object currencyId)
        {
            // will receive this call if ClientCurrency has been used
            return null;
        }

        public ICurrency GetDefaultCurrency()
        {
            // will receive this call if ClientCurrency has been used
            return new MyCurrency();
        }
        class MyCurrency : ICurrency
        {
            #region ICurrency members
            public string Symbol
            {
                get { return "£"; }
            }

            public string MajorUnitName
            {
                get { return "Pounds"; }
            }

            public string MinorUnitName
            {
                get { return "Pence"; }
            }

            public byte PositiveNumberPattern
            {
                get { return 1; }
            }

            public byte NegativeNumberPattern
            {
                get { return 1; }
            }
            #endregion
        }
        #endregion

        #region IMenuConfiguration
        /// <summary>
        /// Settings up 3 custom menu items on the help menu
        /// </summary>
        public IMenuItem[] GetAdditionalMenuItems(MenuType menu)
        {
            MenuItem menuItem1 = new MenuItem("Link 1", null, Resources.Resources.Web);
            MenuItem menuItem2 = new MenuItem("Link 2", null, Resources.Resources.Web);
            MenuItem menuItem3 = new MenuItem("Link 3", null, Resources.Resources.Web);

            return new IMenuItem[3] {menuItem1, menuItem2, menuItem3};
        }

        private class MenuItem : IMenuItem
        {
            System.Drawing.Icon _oIcon;
            System.Drawing.Image _oImage;
            string _strText;

            public MenuItem(string text, System.Drawing.Icon icon, System.Drawing.Image image)
            {
                this._strText = text;
                this._oIcon = icon; 
                this._oImage = image;
            }

            #region IMenuItem members
            public System.Drawing.Icon Icon
            {
                get { return this._oIcon; }
            }

            public System.Drawing.Image Image
            {
                get { return this._oImage; }
            }

            public string Text
            {
                get { return this._strText; }
            }

            public void Click()
            {
                System.Windows.Forms.MessageBox.Show("Clicked: " + this._strText, "Menu Clicked", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            #endregion
        }
        #endregion

        #region IDateRangeConfiguration members
        public IDateRange[] GetNamedDateRanges(ICriterion criterion)
        {
            DateTime dtEnd;
            // The end date is the day before 1 April 2010, which is 31 March 2010.
            dtEnd = new DateTime(2010, 4, 1).Subtract(new TimeSpan(1, 0, 0, 0));
            
            List<IDateRange> oList = new List<IDateRange>();
            oList.Add(new DateRange(new DateTime(2009, 4, 1), dtEnd, "This financial year (TEST)"));
            // This range runs from 1 April 2009 to today, so it spans more than a year once today
            // is past 31 March 2010.
            oList.Add(new DateRange(new DateTime(2009, 4, 1), DateTime.Today, "This financial year to date (TEST)"));

            return oList.ToArray();
        }

        public void SetDefaultCriteriaValues(IReport report)
        {
            // undocumented feature - not implemented
        }

        private class DateRange : IDateRange
        {
            DateTime _dtLowValue, _dtHighValue;
            string _strName;

            #region IDateRange members
            public DateRange(DateTime lowValue, DateTime highValue, string name)
            {
                _dtLowValue = lowValue;
                _dtHighValue = highValue;
                _strName = name;
            }

            public DateTime LowValue
            {
                get { return this._dtLowValue; }
            }

            public DateTime HighValue
            {
                get { return this._dtHighValue; }
            }

            public string Name
            {
                get { return this._strName; }
            }
            #endregion
        }
        #endregion

        #region ICustomCriteriaProcessor
        public bool ApplyCriteriaToQuery(IReport report, IQuery query)
        {
            // undocumented feature - sets a filter
            if (string.IsNullOrEmpty(_strCustomFilter) == false)
            {
                query.Filter = new Sage.Query.Engine.Filter();
                // The filter expression is fixed, and the AddCustomFilter value only switches it
                // on.
                query.Filter.Expression = Sage.Expressions.ExpressionLibrary.Parse("MTABLE.MYFIELD = \"A1D001\"");
            }

            // Returns true even when no filter was applied.
            return true;
        }
        #endregion

        #region IHelpFileProvider members
        public string GetHelpFilePath()
        {
            return this._strCustomHelpFile;
        }
        #endregion

        #region IDataProvider members
        string IDataProvider.Name
        {
            get
            {
                return _strName;
            }
            set
            {
                _strName = value;
            }
        }

        object IDataProvider.Configuration
        {
            get
            {
                return _oConfiguration;
            }
            set
            {
                // The comparison is by reference, so only a new configuration object rebuilds the
                // settings.
                if (_oConfiguration != value)
                {
                    _oConfiguration = value;
                    OnConfigurationChanged();
                }
            }
        }

        IDataProviderCapabilities IDataProvider.Capabilities
        {
            // These forwarding members have no null check and throw when no target is set.
            get { return ((IDataProvider)_oDataProvider).Capabilities; }
        }

        IAttributes IDataProvider.Attributes
        {
            get { return ((IDataProvider)_oDataProvider).Attributes; }
            set { ((IDataProvider)_oDataProvider).Attributes = value; }
        }

        void IDataProvider.Validate(IQuery query)
        {
            ((IDataProvider)_oDataProvider).Validate(query);
        }

        IRowReader IDataProvider.Run(IQuery query)
        {
            return ((IDataProvider)_oDataProvider).Run(query);
        }

        void IDataProvider.Cancel()
        {
            ((IDataProvider)_oDataProvider).Cancel();
        }

        ISchema IDataProvider.GetSchema(IAttributes queryAttributes)
        {
            // schema is intercepted here
            if (_oSchema == null)
            {
                ISchema oSchema = ((IDataProvider)_oDataProvider).GetSchema(queryAttributes);

                // Transforms run in a fixed order, and each one receives the output of the
                // previous one.
                if (this._bAddCurrencyInfo == true)
                {
                    Line50CurrencySchema oControl = new Line50CurrencySchema();
                    oSchema = oControl.TransformSchema(oSchema);
                }

                if (this._bAddBarcodeInfo == true)
                {
                    Line50BarcodeSchema oControl2 = new Line50BarcodeSchema();
                    oSchema = oControl2.TransformSchema(oSchema);
                }

                if (_bExtendedSchema == true)
                {
                    Line50ExtendedInfoSchema oControl3 = new Line50ExtendedInfoSchema();
                    oSchema = oControl3.Transform(oSchema);
                }

                if (_bCompositeSchema == true)
                {
                    Line50CompositeSchema oControl4 = new Line50CompositeSchema();
                    oSchema = oControl4.Transform(oSchema);
                }

                // The schema file is written once, at the time the schema is first built.
                if (string.IsNullOrEmpty(_strWriteSchemaFile) == false)
                {
                    WriteSchemaToFile(oSchema, _strWriteSchemaFile);
                }

                _oSchema = oSchema;
            }
            return _oSchema;
        }
        #endregion
 
        #region IServiceProvider

        object IServiceProvider.GetService(System.Type serviceType)
        {
            // harness the power of generics
            if (_oServices.ContainsKey(serviceType) == true)
            {
                return _oServices[serviceType];
            }

            if (_oPassThroughServices != null)
            {
                return _oPassThroughServices.GetService(serviceType);
            }

            return null;
        }
        #endregion
    }
}
