using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using log4net;
using QuaviTia.SSDP.SLS.Core;
using QuaviTia.SSDP.SLS.Wrapper;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
	/// <summary>
	/// Provides the mechanism for registration and retrieval of information from the Software 
	/// Licence Service. A controlling object uses this class to retrieve information relating to the 
	/// licensing of software and to record that software is or has ceased being in use on a device.
	/// The InitialiseSession() method loads the application information used for the session and closes
	/// any existing session. A session ID is fetched from the service when none is available, and a new
	/// one is fetched once if the service reports the current session ID as invalid. When a web call fails
	/// the availability of the Internet connection is checked, and no further calls are made while it is
	/// unavailable until the session is initialised again.
	/// </summary>
	internal class SoftwareRegistrar : ISoftwareRegistrar
	{
		/// <summary>
		/// The _log
		/// </summary>
		private static readonly ILog _log = LogManager.GetLogger(typeof(SoftwareRegistrar));

		/// <summary>
		/// The property sdk version
		/// </summary>
		private const string PROPERTY_SDK_VERSION = "sage.sdk.versionID";
		/// <summary>
		/// The property friendly name
		/// </summary>
		private const string PROPERTY_FRIENDLY_NAME = "sage.installation.alias";

		/// <summary>
		/// The _subscription licence service wrapper
		/// </summary>
		private readonly ISubscriptionLicenceServiceWrapper _subscriptionLicenceServiceWrapper;
		/// <summary>
		/// The _device descriptor
		/// </summary>
		private readonly DeviceDescriptor _deviceDescriptor;
		/// <summary>
		/// The _locale
		/// </summary>
		private readonly string _locale;
		/// <summary>
		/// The _source identifier
		/// </summary>
		private readonly string _sourceId;
		/// <summary>
		/// The _source version
		/// </summary>
		private readonly string _sourceVersion;
		/// <summary>
		/// The _current session
		/// </summary>
		private SessionData _currentSession;
		/// <summary>
		/// The _internet connection
		/// </summary>
		private bool _internetConnection;

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareRegistrar"/> class.
		/// </summary>
		/// <param name="deviceDescriptor">The device descriptor.</param>
		/// <param name="subscriptionLicenceServiceWrapper">The subscription licence service wrapper.</param>
		/// <param name="config">The configuration.</param>
		public SoftwareRegistrar(DeviceDescriptor deviceDescriptor, ISubscriptionLicenceServiceWrapper subscriptionLicenceServiceWrapper, ISLSConfig config)
		{
			const string method = "Constructor";
			_log.Debug($"Entering {method}");
			_deviceDescriptor = deviceDescriptor;
			_subscriptionLicenceServiceWrapper = subscriptionLicenceServiceWrapper;
			// The locale and source values are read once here and sent with every session request,
			// so later changes to config are not seen.
			_locale = config.Locale;
			_sourceId = config.SourceID;
			_sourceVersion = config.SourceVersion;
			_currentSession = new SessionData();
			// The service is assumed reachable at start, so the first call always attempts a
			// request.
			_internetConnection = true;
			_log.Debug($"Leaving  {method}");
		}

		/// <summary>
		/// Determines whether this instance is internet connection available.
		/// </summary>
		public bool IsInternetConnectionAvailable()
		{
			// This returns the result of the last check made after a web failure, or true since
			// construction or the last InitialiseSession. It is not a live test.
			return _internetConnection;
		}

		/// <summary>
		/// Initialises the session.
		/// </summary>
		/// <param name="customerDescriptor">The customer descriptor.</param>
		/// <param name="softwareDescriptor">The software descriptor.</param>
		public void InitialiseSession(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
		{
			const string method = "InitialiseSession";
			_log.Debug($"Entering {method}");
			// This must run before LoadAppData, because closing uses the current session, which
			// still holds the previous customer's data.
			CloseSession();
			_currentSession.LoadAppData(customerDescriptor, softwareDescriptor);
			// This clears an earlier "no internet" state so the next call tries the service again
			// rather than returning false straight away.
			_internetConnection = true; //force a retry
			_log.Debug($"Leaving  {method}");
		}

		/// <summary>
		/// Closes the session.
		/// </summary>
		public void CloseSession()
		{
			const string method = "CloseSession";
			_log.Debug($"Entering {method}");
			try
			{
				if (_currentSession.IsSessionAvailable())
				{
					// The ID is copied before Clear() so the local session is dropped even if the
					// remote close throws or fails. Closing this way also means the next call
					// fetches a fresh session.
					var sessionId = _currentSession.SessionID;
					_currentSession.Clear();
					// After a web failure has marked the connection as unavailable, the remote
					// close is skipped and the session is only cleared locally.
					if (_internetConnection)
					{
						// The close result and its error are ignored. The local session has
						// already been cleared either way.
						_subscriptionLicenceServiceWrapper.CloseSession(sessionId, out var error);
					}
				}
				else
				{
					_log.Debug($"{method} - No existing session");
				}
			}
			catch (Exception ex)
			{
				// Any exception while closing is logged and swallowed, so InitialiseSession always
				// goes on to load the new application data.
				_log.Error($"{method} - Ignoring exception:", ex);
			}
			_log.Debug($"Leaving  {method}");
		}

		/// <summary>
		/// Gets the entitlement.
		/// </summary>
		/// <param name="entitlementContent">Content of the entitlement.</param>
		/// <param name="error">The error.</param>
		public bool GetEntitlement(out string entitlementContent, out Error error)
		{
			const string method = "GetEntitlement";
			_log.Debug($"Entering {method}");
			var result = false;
			entitlementContent = string.Empty;
			error = null;

			// When the connection is marked unavailable, this returns false with empty content and
			// a null error, so callers should check IsInternetConnectionAvailable() to tell this
			// case apart.
			if (_internetConnection)
			{
				try
				{
					var success = true;
					// A session is fetched lazily, on the first call that needs one. If that fetch
					// fails, the method returns its error and makes no service call.
					if (!_currentSession.IsSessionAvailable())
					{
						//get a new session
						success = GetSessionID(out error);
					}

					if (success)
					{
                        var hardwareSignature = _deviceDescriptor.HardwareSignature;
                        // The list is built once and reused for the retry. ToArray() passes a new
                        // array to each call.
                        var properties = BuildPropertyList();
                        result = _subscriptionLicenceServiceWrapper.GetCustomerEntitlement(
                            _currentSession.SessionID,
                            hardwareSignature,
                            properties.ToArray(),
                            out entitlementContent,
                            out error
                        );

						// A failed call whose error code is 3 (invalid session ID) gets one new
						// session and one retry. Any other failure code is returned without a
						// retry.
						if (!result)
						{
                            //check for error with session
                            if (error.Code == 3)
                            {
                                _log.Warn($"{method} - Invalid sessionID. Getting new sessionID...");
                                Error err2 = null;
                                if (GetSessionID(out err2))
                                {
                                    result = _subscriptionLicenceServiceWrapper.GetCustomerEntitlement(
                                        _currentSession.SessionID,
                                        hardwareSignature,
                                        properties.ToArray(),
                                        out entitlementContent,
                                        out err2
                                    );
                                }
                                // The retry's error replaces the first one. If the new session
                                // cannot be fetched, the caller sees the session-fetch error
                                // rather than the original invalid-session error.
                                error = err2;
                            }
                            if (!result)
							{
								_log.Warn($"{method} - Web service call failed for a second time so giving up");
								// The failed call may have filled the out parameter, so it is
								// reset to keep failure results empty.
								entitlementContent = string.Empty; //just in case
							}
						}
					}
				}
				catch (WebException ex)
				{
                    // A WebException also rechecks the internet connection, which may disable all
                    // further calls until the next InitialiseSession.
                    error = HandleWebException(ex, method);
				}
				catch (Exception ex)
				{
                    // Other exceptions are reported with code 999 and leave the connection flag
                    // unchanged.
                    error = HandleException(ex, method);
				}
			}

			_log.Debug($"Leaving  {method}. Return value = {result}");
			return result;
		}

		/// <summary>
		/// Gets the installations.
		/// </summary>
		/// <param name="installationsContent">Content of the installations.</param>
		/// <param name="error">The error.</param>
		public bool GetInstallations(out string installationsContent, out Error error)
		{
			const string method = "GetInstallations";
			_log.Debug($"Entering {method}");
			var result = false;
			installationsContent = string.Empty;
			error = null;

			if (_internetConnection)
			{
				try
				{
					var success = true;
					if (!_currentSession.IsSessionAvailable())
					{
						//get a new session
						success = GetSessionID(out error);
					}

					if (success)
					{
						// The null arguments ask for installations of all software, devices and
						// users.
						result = _subscriptionLicenceServiceWrapper.GetSoftwareInstallations(
							_currentSession.SessionID,
							null, //all software (not needed)
							null, //all devices (not needed)
							null, //all users (not needed)
							out installationsContent,
							out error
						);

						if (!result)
						{
							//check for error with session
							if (error.Code == 3)
							{
								_log.Warn($"{method} - Invalid sessionID. Getting new sessionID...");
								Error err2 = null;
								if (GetSessionID(out err2))
								{
									result = _subscriptionLicenceServiceWrapper.GetSoftwareInstallations(
										_currentSession.SessionID,
										null, //all software (not needed)
										null, //all devices (not needed)
										null, //all users (not needed)
										out installationsContent,
										out err2
									);
								}
								error = err2;
							}
							if (!result)
							{
								_log.Warn($"{method} - Web service call failed for a second time so giving up");
								// The failed call may have filled the out parameter, so it is
								// reset to keep failure results empty.
								installationsContent = string.Empty; //just in case
							}
						}
					}
				}
				catch (WebException ex)
				{
					error = HandleWebException(ex, method);
				}
				catch (Exception ex)
				{
					error = HandleException(ex, method);
				}
			}

			_log.Debug($"Leaving  {method}. Return value = {result}");
			return result;
		}

		/// <summary>
		/// Registers the installation.
		/// </summary>
		/// <param name="software">The software.</param>
		/// <param name="error">The error.</param>
		public bool RegisterInstallation(ISLSSoftware software, out Error error)
		{
			const string method = "RegisterInstallation";
			_log.Debug($"Entering {method}");
			var result = false;
			error = null;

			if (_internetConnection)
			{
				try
				{
					var success = true;
					if (!_currentSession.IsSessionAvailable())
					{
						//get a new session
						success = GetSessionID(out error);
					}

					if (success)
					{
						var serialNo = software.SoftwareSerialNumber;
                        var productCode = software.SoftwareID;
                        var version = software.SoftwareVersion;
                        var hwSig = _deviceDescriptor.HardwareSignature;
                        var properties = BuildPropertyList();
                        // Register and unregister also send the device name. The entitlement and
                        // infringement calls send only the application properties.
                        properties.Add(GetFriendlyNameProperty());
                        // The registration time is DateTime.Now in local time, and the retry sends
                        // a new timestamp.
                        result = _subscriptionLicenceServiceWrapper.RegisterSoftwareInstallation(
                            _currentSession.SessionID,
                            DateTime.Now,
                            serialNo,
                            productCode,
                            version,
                            hwSig,
                            properties.ToArray(),
                            out error
                        );

						if (!result)
						{
							//check for error with session
							if (error.Code == 3)
							{
								_log.Warn($"{method} - Invalid sessionID. Getting new sessionID...");
								Error err2 = null;
								if (GetSessionID(out err2))
								{
									result = _subscriptionLicenceServiceWrapper.RegisterSoftwareInstallation(
                                        _currentSession.SessionID,
                                        DateTime.Now,
                                        serialNo,
                                        productCode,
                                        version,
                                        hwSig,
                                        properties.ToArray(),
                                        out err2
                                    );
								}
								error = err2;
							}
							if (!result)
							{
								_log.Warn($"{method} - Web service call failed for a second time so giving up");
							}
						}
					}
				}
				catch (WebException ex)
				{
					error = HandleWebException(ex, method);
				}
				catch (Exception ex)
				{
					error = HandleException(ex, method);
				}
			}

			_log.Debug($"Leaving  {method}. Return value = {result}");
			return result;
		}

		/// <summary>
		/// Unregisters the installation.
		/// </summary>
		/// <param name="softwareLicence">The software licence.</param>
		/// <param name="error">The error.</param>
		public bool UnregisterInstallation(ISLSSoftware softwareLicence, out Error error)
		{
			const string method = "UnregisterInstallation";
			_log.Debug($"Entering {method}");
			var result = false;
			error = null;

			if (_internetConnection)
			{
				try
				{
					var success = true;
					if (!_currentSession.IsSessionAvailable())
					{
						//get a new session
						success = GetSessionID(out error);
					}

					if (success)
					{
                        var serialNo = softwareLicence.SoftwareSerialNumber;
                        var productCode = softwareLicence.SoftwareID;
                        var version = softwareLicence.SoftwareVersion;
                        var hwSig = _deviceDescriptor.HardwareSignature;
                        var properties = BuildPropertyList();
                        properties.Add(GetFriendlyNameProperty());
                        result = _subscriptionLicenceServiceWrapper.UnregisterSoftwareInstallation(
                            _currentSession.SessionID,
                            serialNo,
                            productCode,
                            version,
                            hwSig,
                            properties.ToArray(),
							out error
                        );

						if (!result)
						{
							//check for error with session
							if (error.Code == 3)
							{
								_log.Warn($"{method} - Invalid sessionID. Getting new sessionID...");
								Error err2 = null;
								if (GetSessionID(out err2))
								{
									result = _subscriptionLicenceServiceWrapper.UnregisterSoftwareInstallation(
										_currentSession.SessionID,
										serialNo,
										productCode,
										version,
										hwSig,
										properties.ToArray(),
										out err2
									);
								}
								error = err2;
							}
							if (!result)
							{
								_log.Warn($"{method} - Web service call failed for a second time so giving up");
							}
						}
					}
				}
				catch (WebException ex)
				{
					error = HandleWebException(ex, method);
				}
				catch (Exception ex)
				{
					error = HandleException(ex, method);
				}
			}

			_log.Debug($"Leaving  {method}. Return value = {result}");
			return result;
		}

		/// <summary>
		/// Notifies the licence infringement.
		/// </summary>
		/// <param name="softwareLicence">The software licence.</param>
		/// <param name="infringementDescriptor">The infringement descriptor.</param>
		/// <param name="error">The error.</param>
		public bool NotifyLicenceInfringement(ISLSSoftware softwareLicence, InfringementDescriptor infringementDescriptor, out Error error)
		{
            const string method = "NotifyLicenceInfringement";
            _log.Debug($"Entering {method}");
            var result = false;
            error = null;

            if (_internetConnection)
            {
                try
                {
                    var success = true;
                    if (!_currentSession.IsSessionAvailable())
                    {
                        //get a new session
                        success = GetSessionID(out error);
                    }

                    if (success)
                    {
                        var properties = BuildPropertyList();
                        // Infringement reports send only the application properties, without the
                        // device name.
                        result = _subscriptionLicenceServiceWrapper.NotifyLicenceInfringement(
                            _currentSession.SessionID,
                            softwareLicence.SoftwareSerialNumber,
                            softwareLicence.SoftwareID,
                            softwareLicence.SoftwareVersion,
                            _deviceDescriptor.HardwareSignature,
                            infringementDescriptor.Code,
                            infringementDescriptor.Description,
                            properties.ToArray(),
                            out error
                        );

                        if (!result)
                        {
                            //check for error with session
                            if (error.Code == 3)
                            {
                                _log.Warn($"{method} - Invalid sessionID. Getting new sessionID...");
                                Error err2 = null;
                                if (GetSessionID(out err2))
                                {
                                    result = _subscriptionLicenceServiceWrapper.NotifyLicenceInfringement(
                                        _currentSession.SessionID,
                                        softwareLicence.SoftwareSerialNumber,
                                        softwareLicence.SoftwareID,
                                        softwareLicence.SoftwareVersion,
                                        _deviceDescriptor.HardwareSignature,
                                        infringementDescriptor.Code,
                                        infringementDescriptor.Description,
                                        properties.ToArray(),
                                        out err2
                                    );
                                }
                                error = err2;
                            }
                            if (!result)
                            {
                                _log.Warn($"{method} - Web service call failed for a second time so giving up");
                            }
                        }
                    }
                }
                catch (WebException ex)
                {
                    error = HandleWebException(ex, method);
                }
                catch (Exception ex)
                {
                    error = HandleException(ex, method);
                }
            }

            _log.Debug($"Leaving  {method}. Return value = {result}");
            return result;
        }

		/// <summary>
		/// Gets the session identifier.
		/// </summary>
		/// <param name="error">The error.</param>
		private bool GetSessionID(out Error error)
		{
			const string method = "GetSessionID";
			_log.Debug($"Entering {method}");
			var result = false;
			var sessionId = string.Empty;
			error = null;

			if (_internetConnection)
			{
				try
				{
					var properties = BuildPropertyList();

					// The file version of the assembly containing this class is sent as the SDK
					// version property. This property is added only when requesting a session.
					var fileVersion = FileVersionInfo.GetVersionInfo(typeof(SoftwareRegistrar).Assembly.Location).FileVersion;
					var propSdkVer = new Wrapper.QuaviTia.SubscriptionLicenceService.Property();
					propSdkVer.Name = PROPERTY_SDK_VERSION;
					propSdkVer.Value = fileVersion;
					properties.Add(propSdkVer);

					result = _subscriptionLicenceServiceWrapper.GetSessionID(
						_locale,
						_sourceId,
						_sourceVersion,
						_currentSession.CustomerID,
						_currentSession.SerialNumber,
						properties.ToArray(),
						out sessionId,
						out error
					);
					if (!result)
					{
						_log.Error($"{method} - Error from web service: {error.Description}");
						// This makes sure a failed request never stores a partial ID returned by
						// the service.
						sessionId = string.Empty; //paranoid
					}
				}
				catch (WebException ex)
				{
					// Clearing the ID here means any ID stored from an earlier session is
					// overwritten with an empty string below.
					sessionId = string.Empty;
					error = HandleWebException(ex, method);
				}
				catch (Exception ex)
				{
					sessionId = string.Empty;
					error = HandleException(ex, method);
				}
			}

			// The ID is saved even when the request failed, so a failure replaces any previous
			// session ID with an empty string. When the connection flag is already false, no
			// request is made and the method returns false with error still null.
			_log.Info($"{method} - Saving sessionID");
			_currentSession.SessionID = sessionId;
			_log.Debug($"Leaving  {method}. Return value = {result}");
			return result;
		}

		/// <summary>
		/// Builds the property list.
		/// </summary>
		private List<Wrapper.QuaviTia.SubscriptionLicenceService.Property> BuildPropertyList()
		{
			var properties = new List<Wrapper.QuaviTia.SubscriptionLicenceService.Property>();
			// The application properties loaded by InitialiseSession are sent with every request,
			// in the order the session enumerates them.
			foreach (var keyValuePair in _currentSession.AppProperties)
			{
				var property = new Wrapper.QuaviTia.SubscriptionLicenceService.Property();
				property.Name = keyValuePair.Key;
				property.Value = keyValuePair.Value;
				properties.Add(property);
			}
			// The list is never null. It is empty when the session has no application properties.
			return properties;
		}

		/// <summary>
		/// Gets the friendly name property.
		/// </summary>
		private Wrapper.QuaviTia.SubscriptionLicenceService.Property GetFriendlyNameProperty()
		{
			return new Wrapper.QuaviTia.SubscriptionLicenceService.Property
			{
				Name = PROPERTY_FRIENDLY_NAME,
				Value = _deviceDescriptor.Name
			};
		}

		/// <summary>
		/// Handles the web exception.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <param name="method">The method.</param>
		private Error HandleWebException(WebException ex, string method)
		{
            _log.Error($"{method} - Caught exception:", ex);
            // This is the only place the connection flag can turn false. While it is false, every
            // public call returns false at once without contacting the service and leaves its
            // error null. Only InitialiseSession sets the flag back to true.
            _internetConnection = NetworkDataInfo.CheckInternetConnection();
            _log.Info($"{method} - Internet connection available = " + _internetConnection);
            // Code 101 marks failures raised as WebException, keeping them apart from the 999 code
            // that HandleException uses for every other exception.
            return new Error
            {
                Code = 101,
                Name = "Web Error",
                Description = $"{method}: {ex.Message}"
            };
        }

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">The ex.</param>
		/// <param name="method">The method.</param>
		private Error HandleException(Exception ex, string method)
		{
            _log.Error($"{method} - Caught exception:", ex);
            return new Error
            {
                Code = 999,
                Name = ex.Message,
                Description = $"{method}: {ex.Message}"
            };
        }
	}
}
