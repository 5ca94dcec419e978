/*
 * Holds the identifiers for a session and a merged list of key/value pairs taken from a customer
 * descriptor and a software descriptor. LoadAppData always calls Clear first, so each load
 * replaces the previous contents instead of adding to them. That call also leaves SessionID empty.
 * IsSessionAvailable is true once SessionID holds any value other than String.Empty, including
 * null.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    internal class SessionData
    {
        private string _sessionID;
        private string _customerID;
        private string _serialNo;

        private List<KeyValuePair<string,string>> _appProperties;

        public SessionData()
        {
            // The list must exist before Clear runs, because Clear calls _appProperties.Clear().
            _appProperties = new List<KeyValuePair<string,string>>();

            Clear();
        }

        public string SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }

        public string CustomerID
        {
            get { return _customerID; }
            set { _customerID = value; }
        }

        public string SerialNumber
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }

        /// <summary>
        /// This property has no setter, but it returns the live internal list, so callers can still
        /// add or remove pairs.
        /// </summary>
        public List<KeyValuePair<string, string>> AppProperties
        {
            get { return _appProperties; }
        }


        public void Clear()
        {
            _appProperties.Clear();
            _sessionID = String.Empty;
            _customerID = String.Empty;
            _serialNo = String.Empty;
        }

        public void LoadAppData(CustomerDescriptor customerDescriptor, SoftwareDescriptor softwareDescriptor)
        {
            // Resets the session ID as well, so a caller that needs one must set SessionID after
            // loading.
            Clear();

            if(customerDescriptor != null)
            {
                if(!String.IsNullOrEmpty(customerDescriptor.CustomerIdentifier))
                    _customerID = customerDescriptor.CustomerIdentifier;

                // These keys are the same strings as CustomerDescriptor.POSTCODE, BUSINESSNAME and
                // TELEPHONE, and null or empty fields add nothing. The pairs go in this order:
                // postcode, business name, telephone, then the descriptor's own pairs. For
                // example, a postcode plus one custom pair gives two entries, and a repeated key
                // appears twice.
                if(!String.IsNullOrEmpty(customerDescriptor.Postcode))
                    _appProperties.Add(new KeyValuePair<string,string>("sage.postcode",customerDescriptor.Postcode));

                if(!String.IsNullOrEmpty(customerDescriptor.BusinessName))
                    _appProperties.Add(new KeyValuePair<string,string>("sage.businessname",customerDescriptor.BusinessName));

                if(!String.IsNullOrEmpty(customerDescriptor.Telephone))
                    _appProperties.Add(new KeyValuePair<string,string>("sage.telephone",customerDescriptor.Telephone));

                // AddRange copies the pairs at the moment of the call; later changes to the
                // descriptor's list do not show up here.
                _appProperties.AddRange(customerDescriptor.AppProperties);
            }

            if(softwareDescriptor != null)
            {
                // A null or empty serial number leaves _serialNo as the String.Empty that Clear
                // set.
                if(!String.IsNullOrEmpty(softwareDescriptor.SerialNumber))
                    _serialNo = softwareDescriptor.SerialNumber;

                _appProperties.AddRange(softwareDescriptor.AppProperties);
            }

        }


        public bool IsSessionAvailable()
        {
            bool isSessionAvailable = false;

            // Compares by value against String.Empty, so a SessionID set to null also counts as
            // available.
            if(_sessionID != String.Empty)
                isSessionAvailable = true;

            return isSessionAvailable;
        }

    }
}
