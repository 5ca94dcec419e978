using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

using SDK.DomainServices.Interfaces;
using SDK.DomainServices;
using SDK.CrossCutting;

using SageEventHandlerLib;
using System.IO;

namespace SDK.Persistence
{
    /// <summary>
    /// A class to provide a list of fields and handling of calls to write audit entries to the log file using 
    /// the SageEventHandler.dll
    /// </summary>
    public class Audit : IAudit
    {
        #region Constants

        private const string EventRoot = @"Sage\Application\Payroll\";

        /// <summary>
        /// Filename used for event logging
        /// </summary>
        private const string EventLogFile = @"\PayDataHandler.vxt";

        private const string ParentArea = "[Pension Module]";


        #endregion

        private List<IAuditDetails> _auditDetails;
        private Dictionary<string, IAuditUIDDetails> _auditUIDDetails;
        private IToken _token;
        private readonly ICommonContext _context;

        /// <summary>
        /// Constructor of Audit class.
        /// </summary>
        public Audit(ICommonContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Assign dictionary of to replace object ids to their descriptions
        /// </summary>
        public Dictionary<string, IAuditUIDDetails> AuditUIDDetails { set { _auditUIDDetails = value; }}

        /// <summary>
        /// Creates entries in the log file for each field in the fields to audit specified. The method will compare
        /// the state of a passed in entity when it was created to the state of the passed in entity when the method 
        /// is executed.
        /// </summary>
        /// <param name="newEntity">entity that has been newly created</param>
        /// <param name="fieldsToAudit">List of domain fields that should be audited</param>
        /// <param name="token">Token so that we can get the login details of the user</param>
        public void StoreCreateEventDetails<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, IToken token, 
            DateTime? processDate)
        {
            LogEvent(newEntity, fieldsToAudit, processDate, token, CRUD.Create);
        }


        /// <summary>
        /// Creates entries in the log file for each field in the fields to audit specified. The method will compare
        /// the state of a passed in entity when it was newly created to the state of the passed in entity when the method 
        /// is executed.
        /// </summary>
        /// <param name="newEntity">entity that has been newly created</param>
        /// <param name="fieldsToAudit">List of domain fields that should be audited</param>
        /// <param name="token">Token so that we can get the login details of the user</param>
        public void StoreDeleteEventDetails<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, IToken token, DateTime? processDate)
        {
            LogEvent(newEntity, fieldsToAudit, processDate, token, CRUD.Delete);
        }

        private string GetEntityName<TDomainEntity>(TDomainEntity entity)
        {
            return entity == null ? typeof(TDomainEntity).Name : entity.GetType().Name;
        }


        /// <summary>
        /// Creates entries in the log file for each field in the fields to audit specified. The method will compare
        /// the state of a passed in entity when it was created to the state of the passed in entity when the method 
        /// is executed.
        /// </summary>
        /// <param name="oldEntity">original entity</param>
        /// <param name="newEntity">entity that has been newly created</param>
        /// <param name="fieldsToAudit">List of domain fields that should be audited</param>
        /// <param name="token">Token so that we can get the login details of the user</param>
        public void StoreUpdateEventDetails<TDomainEntity>(TDomainEntity oldEntity, TDomainEntity newEntity, 
            IEnumerable<AuditProperty> fieldsToAudit,IToken token, DateTime? processDate)
        {
            // Stays null when no process date is given, so the entry goes out with an empty
            // Process Date rather than a placeholder.
            string jobDate = null;
            // Starts a fresh list on every call, so an update stored earlier and not yet flushed
            // by LogEvent() is discarded.
            _auditDetails = new List<IAuditDetails>();
            _token = token;
            string entityName = GetEntityName(newEntity);

            if (processDate.HasValue)
            {
                jobDate = processDate.Value.ToShortDateString();
            }

            if (fieldsToAudit != null)
            {
                // The area text is computed once from the new entity's descriptor fields and
                // shared by every changed field in this update.
                var area = GetAreaName(fieldsToAudit, newEntity, CRUD.Update);

                foreach (var property in fieldsToAudit)
                {
                    if (property.AuditableField)
                    {
                        object oldValue;
                        object newValue;
                        if (property.ParentProperty == null)
                        {
                            oldValue = property.Property.GetValue(oldEntity, null);
                            newValue = property.Property.GetValue(newEntity, null);
                        }
                        else
                        {
                            // For child-entity fields the value is read from the parent object
                            // first; a null parent on either side makes the next GetValue throw
                            // rather than report a change.
                            var parentOriginalObj = property.ParentProperty.GetValue(oldEntity, null);
                            var parentObj = property.ParentProperty.GetValue(newEntity, null);

                            oldValue = property.Property.GetValue(parentOriginalObj, null);
                            newValue = property.Property.GetValue(parentObj, null);
                        }

                        // A change from a value to null and a change from null to a value are
                        // both recorded.
                        if (oldValue == null && newValue != null || oldValue != null && !oldValue.Equals(newValue))
                        {
                            // Identifier values are resolved to a description through the entity,
                            // so old and new strings come from oldEntity and newEntity
                            // respectively.
                            object oldStr = GetPropertyValue(oldValue, property, oldEntity);
                            object newStr = GetPropertyValue(newValue, property, newEntity);

                            IAuditDetails details = new AuditDetails(property.Area)
                            {
                                User = _token.UserName.ToUpper() + " : " + _token.WindowsUserName,
                                ProcessDate = jobDate,
                                Event = GetEventName(CRUD.Update, entityName),
                                Area = area,
                                Field = property.Property.Name,
                                OldValue = oldStr != null ? oldStr.ToString() : null,
                                NewValue = newStr != null ? newStr.ToString() : "N/A"
                            };
                            _auditDetails.Add(details);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The user text is taken as given and only upper-cased; unlike generated entries it gets
        /// no Windows user name appended.
        /// </summary>
        public void StoreCustomEventDetails(IAuditDetails details, IToken token)
        {
            _token = token;
            // details.User must be non-null or ToUpper throws before anything is logged.
            details.User = details.User.ToUpper();
            // Written straight away, without going through the stored list that LogEvent()
            // flushes.
            LogEvent(details);
        }
        

        /// <summary>
        /// Logs all events that have been stored in the local list
        /// </summary>
        public void LogEvent()
        {
            if (_auditDetails != null)
            {
                foreach (var auditItem in _auditDetails)
                {
                    LogEvent(auditItem);
                }
                // Clearing the list stops a second call from writing the same entries twice.
                _auditDetails = null;
            }
        }


        /// <summary>
        /// Deletes the file that is used to hold all the audit events for Payroll
        /// </summary>
        public void DeleteLog()
        {
            // Relies on _token set by an earlier Store or View call; with no earlier call the
            // token is null and building the path fails.
            string logFile = GetLogFile(_token);
            if (File.Exists(logFile))
            {
                File.Delete(logFile);
            }
        }


        /// <summary>
        /// Method to convert a value of a generic type to a value type.
        /// </summary>
        /// <typeparam name="T">Generic type to convert from</typeparam>
        /// <param name="o">Value to be converted</param>
        public static T Cast<T>(object o)
        {
            return (T)o;
        }


        /// <summary>
        /// Only public instance properties carrying AuditAttribute are collected, first from the
        /// entity type and then from the identifier type, in reflection order.
        /// </summary>
        public List<AuditProperty> GetAuditFields(Type entityType, Type identifierType)
        {
            if (!typeof(IDomainEntity).IsAssignableFrom(entityType))
            {
                throw new NotSupportedException("You are trying to audit a type that isn't a entity.");
            }

            var properties = new List<AuditProperty>();
            var domainEntityProperties = entityType.GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // Add properties from entity
            foreach (var auditProp in domainEntityProperties)
            {
                properties = GetAuditFields(properties, auditProp);
            }

            // Add properties from identifier
            PropertyInfo[] identifierProperties = identifierType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var identProp in identifierProperties)
            {
                properties = GetAuditFields(properties, identProp);
            }

            return properties;
        }
        

        private void LogEvent<TDomainEntity>(TDomainEntity newEntity, IEnumerable<AuditProperty> fieldsToAudit, 
            DateTime? processDate, IToken token, CRUD operation)
        {
            string jobDate = null;
            _token = token;

            string entityName = GetEntityName(newEntity);
            // Replaces any pending list, so create and delete calls hold exactly one summary entry
            // until LogEvent() runs.
            _auditDetails = new List<IAuditDetails>();
            if (processDate.HasValue)
            {
                jobDate = processDate.Value.ToShortDateString();
            }

            // The parameterless constructor leaves Field, OldValue and NewValue at "N/A", so this
            // summary entry still has a non-empty NewValue and passes the filter in
            // LogEvent(IAuditDetails).
            IAuditDetails details = new AuditDetails
            {
                User = _token.UserName.ToUpper()+" : "+_token.WindowsUserName,
                ProcessDate = jobDate,
                Event = GetEventName(operation, entityName),
                Area = GetAreaName(fieldsToAudit, newEntity, operation)
            };
            _auditDetails.Add(details);
        }


        /// <summary>
        /// Logs an audit entry using the details of the AuditDetails parameter and the current machine name
        /// as well as the login details of the user fetched from the token
        /// </summary>
        /// <param name="auditItem">audit item to make entries about</param>
        private void LogEvent(IAuditDetails auditItem)
        {
            if (String.IsNullOrEmpty(auditItem.Event))
            {
                // Entries without an event name are rejected outright instead of being written
                // with a blank description.
                throw new Exception();
            }

            // An entry whose NewValue is null or empty is skipped without notice.
            if (!String.IsNullOrEmpty(auditItem.NewValue))
            {
                LogEvent(FormatEventID("AuditLog"), auditItem);
            }
        }

        


        /// <summary>
        /// Method to determine the name of the event depending on which CRUD operation
        /// we are auditing
        /// </summary>
        /// <param name="operation">CRUD type operation</param>
        /// <returns>Name of the valid event</returns>
        private string GetEventName(CRUD operation, string entityName)
        {
            switch (operation)
            {
                case CRUD.Create:
                    return entityName + " Creation";
                case CRUD.Update:
                    return "Field Value Change";
                case CRUD.Delete:
                    return entityName + " Deletion";
                default:
                    // Any other operation yields a null event name, which LogEvent(IAuditDetails)
                    // later rejects with an exception.
                    return null;
            }
        }

        private string GetAreaName<TDomainEntity>(IEnumerable<AuditProperty> auditFields, TDomainEntity entity, CRUD operation)
        {
            // Descriptor values are appended in DesciptorOrder; for example descriptors "Smith"
            // then "Plan A" give "[Pension Module] Employee Record - Smith - Plan A".
            var descriptorAuditFields = auditFields.Where(a => a.IsDescriptor).OrderBy(a => a.DesciptorOrder);
            string areaName = null;
            var entityName = GetEntityName(entity);

            switch (operation)
            {
                case CRUD.Create:
                    areaName = ParentArea + " " + "New" + " " + entityName + " Record";
                    break;
                case CRUD.Update:
                    areaName = ParentArea + " " + entityName + " Record";
                    break;
                case CRUD.Delete:
                    areaName = ParentArea + " " + "Delete" + " " + entityName + " Record";
                    break;
            }
            
            foreach (var descriptor in descriptorAuditFields)
            {
                areaName += " - ";
                areaName += GetPropertyValue(descriptor, entity);
            }

            return areaName;
        }

        private string GetPropertyValue<TDomainEntity>(object value, AuditProperty field, TDomainEntity entity)
           
        {
            if (value != null)
            {
                // A boxed Nullable<DateTime> holding a value boxes as a plain DateTime, so the
                // DateTime check below handles it.
                if (value is DateTime?)
                {
                    if (((DateTime?)value).HasValue)
                    {
                        return ((DateTime?) value).Value.ToShortDateString();
                    }
                }
                if (value is DateTime)
                {
                    return ((DateTime) value).ToShortDateString();
                }
                // Identifier values are not printed directly but resolved through the entity's
                // foreign-key lookup.
                if (value is IIdentifier)
                {
                    return GetPropertyValue(field, entity);
                }

                return value.ToString();
            }
            return null;
        }

        private string GetPropertyValue<TDomainEntity>(AuditProperty auditProperty, TDomainEntity entity)
        {
            if (auditProperty.ForeignKeyEntity != null && _auditUIDDetails != null)
            {
                var value = GetPropertyValue(auditProperty, entity as IDomainEntity);

                var identifierType = string.Empty;
                // Foreign-key type names are joined with commas to form the lookup key; for
                // example types A and B give "A,B", while a single type gives just "A".
                foreach (var type in auditProperty.ForeignKeyEntity)
                {
                    if (!string.IsNullOrEmpty(identifierType) && auditProperty.ForeignKeyEntity.Count() > 1)
                    {
                        identifierType += ",";
                    }
                    identifierType += type.Name;
                }

                if (_auditUIDDetails.ContainsKey(identifierType))
                {
                    return value is IIdentifier ? _auditUIDDetails[identifierType].GetUIDDescription(value as IIdentifier, _context) :
                        _auditUIDDetails[identifierType].GetUIDDescription((int)value, _context, (entity as IDomainEntity).UID);
                }
                
                // Without a registered description for the key, the raw value text is used.
                return value.ToString();
            }

            var propValue = GetPropertyValue(auditProperty, entity as IDomainEntity);
            if (propValue is DateTime)
            {
                propValue = ((DateTime)propValue).ToShortDateString();
            }
            if (propValue != null)
            {
                return propValue.ToString();
            }
            return null;
        }

        /// <summary>
        /// Reading a property that is declared on the identifier type throws TargetException
        /// against the entity, so the fallback casts the entity's UID to IdentityType and reads
        /// from that instead.
        /// </summary>
        private object GetPropertyValue(AuditProperty prop, IDomainEntity entity)
        {
            try
            {
                return prop.Property.GetValue(entity, null);
            }
            catch (TargetException)
            {
                Type entityIdentType = entity.IdentityType;
                // Cast is found by name through reflection, so renaming or overloading the public
                // Cast method breaks this fallback.
                var obj =
                    this.GetType().GetMethod("Cast").MakeGenericMethod(entityIdentType).Invoke(null, new object[] { entity.UID });
                return prop.Property.GetValue(obj, null);
            }
        }
        
        private List<AuditProperty> GetAuditFields(List<AuditProperty> auditProperties, PropertyInfo auditProp)
        {
            if (auditProp.IsDefined(typeof(AuditAttribute), true))
            {
                var attributes = (AuditAttribute[])auditProp.GetCustomAttributes(typeof(AuditAttribute), false);
                // Only the first AuditAttribute is used when more than one is applied.
                var attrib = attributes[0];

                if (typeof(IEntity).IsAssignableFrom(auditProp.PropertyType)) // Is a child entity
                {
                    // Child entities add one entry per listed child field, each carrying the
                    // parent property; DescriptorOrder is not copied, so child descriptors sort
                    // with the default order.
                    auditProperties.AddRange(attrib.ChildFieldNames.Select(fieldName => new AuditProperty
                    {
                        AuditableField = attrib.AuditableField,
                        Area = attrib.AuditArea,
                        IsDescriptor = attrib.IsDescriptor,
                        Property = auditProp.PropertyType.GetProperty(fieldName),
                        ParentProperty = auditProp,
                        ForeignKeyEntity = attrib.ForeignKeyEntity
                    }));
                }
                else // Not a child entity
                {
                    var auditProperty = new AuditProperty
                    {
                        AuditableField = attrib.AuditableField,
                        Area = attrib.AuditArea,
                        IsDescriptor = attrib.IsDescriptor,
                        DesciptorOrder = attrib.DescriptorOrder,
                        Property = auditProp,
                        ForeignKeyEntity = attrib.ForeignKeyEntity
                    };
                    auditProperties.Add(auditProperty);
                }
            }
            return auditProperties;
        }

        /// <summary>
        /// Create event handler ID
        /// </summary>
        private string FormatEventID(string eventID)
        {
            return string.Format(@"{0}{1}", EventRoot, eventID);
        }

        /// <summary>
        /// Create event handler root
        /// </summary>
        private string GetEventRoot()
        {
            return FormatEventID(@"*");
        }


        private string GetLogFile(IToken token)
        {
            string path = token.DatabasePath;
            // The log file sits beside the database, in the same folder; a path with no backslash
            // makes Substring throw.
            path = path.Substring(0, path.LastIndexOf('\\'));
            path += EventLogFile;
            return path;
        }

        /// <summary>
        /// Calls the event handler to display the audit log.
        /// </summary>
        public bool ViewLog(IToken token)
        {
            _token = token;

            // string ViewFields() for the SageEventHandler.dll
            string[] fields = new string[] 
            {
                "Description;Event;200",
                "Area;Area;120",
                "Field;Field;120",
                "From;From;120",
                "To;To;120",
                "ProcessDate;Process Date;100",
                "DateTime;Date/Time;180",
                "User;;120", // Hidden field ("Logged-in User")
                "MachineName;Machine Name;120"
            };

            IEventHandler2 oLogger = CreateEventHandler();
            oLogger.IsAuditLog = true;
            oLogger.Title = token.Company.Name;

            bool msgDisplay = true;
            try
            {
                // A COM failure is swallowed and reported only through the false return value.
                oLogger.ViewLog(0, GetEventRoot(), "Events/Sage/Application/Payroll/*", fields);
            }
            catch (COMException)
            {
                // no message, write any valid data to UI display
                msgDisplay = false;
            }
            return msgDisplay;
        }

        protected virtual IEventHandler2 CreateEventHandler() 
        {
            var eventHandler = new SageEventHandlerLib.EventHandler();
            eventHandler.IsAuditLog = true;
            // The file logger is bound to the folder of the current token's database, so _token
            // must be set before any handler is created.
            eventHandler.SetParameter("SageEventHandler.FileLogger", "LogFile", GetLogFile(_token), GetEventRoot());
            return eventHandler;
        }

        private bool LogEvent(string eventID, IAuditDetails auditItem)
        {
            IEventHandler2 oLogger = CreateEventHandler();

            if (oLogger == null)
            {
                return false;
            }

            // The array is eight rows of name/value pairs, with the name in column 0 and the value
            // in column 1; its row order matches the column definitions passed to ViewLog.
            var eventDetails = Array.CreateInstance(typeof(Object), 8, 2);
            eventDetails.SetValue("Description", 0, 0);
            eventDetails.SetValue(auditItem.Event, 0, 1);

            eventDetails.SetValue("Area", 1, 0);
            eventDetails.SetValue(auditItem.Area, 1, 1);

            eventDetails.SetValue("Field", 2, 0);
            eventDetails.SetValue(auditItem.Field, 2, 1);

            eventDetails.SetValue("From", 3, 0);
            eventDetails.SetValue(auditItem.OldValue, 3, 1);

            eventDetails.SetValue("To", 4, 0);
            eventDetails.SetValue(auditItem.NewValue, 4, 1);

            eventDetails.SetValue("ProcessDate", 5, 0);
            eventDetails.SetValue(auditItem.ProcessDate, 5, 1);

            eventDetails.SetValue("LogLevel", 6, 0);
            // Every audit entry is written with log level 0.
            eventDetails.SetValue(0, 6, 1);

            // Hidden field
            eventDetails.SetValue("User", 7, 0);
            eventDetails.SetValue(auditItem.User, 7, 1);

            var result = true;
            try
            {
                // Any logging failure is swallowed and returned as false, and
                // LogEvent(IAuditDetails) ignores that result.
                oLogger.Log(eventID, eventDetails);
            }
            catch
            {
                // no message, write any valid data to UI display
                result = false;
            }
            return result;
        }
    }

}
