using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using RestSharp;

namespace Rapid
{
    /// <summary>
    /// One call of a service, built fluently: the generated With methods add its path segments,
    /// query values, headers and body to <see cref="RestRequest"/>, the On methods register a
    /// handler per answer status. <see cref="Call"/> sends it and runs the handler registered for
    /// the status that came back (typed handlers get the body read into their model), else the
    /// handlers registered for any status; a request that gets no answer runs the connection-error
    /// handlers, else the any-status ones.
    /// </summary>
    public abstract class Request
    {
        private readonly List<KeyValuePair<Status, Action<IRestResponse>>> _handlers = new List<KeyValuePair<Status, Action<IRestResponse>>>();
        private readonly List<Action<RapidResponse<ConnectionError>>> _connectionErrorHandlers = new List<Action<RapidResponse<ConnectionError>>>();
        private readonly List<Action<RapidResponse>> _anyHandlers = new List<Action<RapidResponse>>();

        protected BaseApi Api { get; private set; }

        public string Name { get; private set; }

        public RestRequest RestRequest { get; private set; }

        /// <summary>
        /// Path segments may be written "{name}" or ":name"; both are filled from the UrlSegment
        /// parameter of that name (":name" from the parameter named ":name").
        /// </summary>
        protected void Initialise(BaseApi api, string path, Method method, string name)
        {
            Api = api;
            Name = name;
            RestRequest = new RestRequest(Regex.Replace(path, @"(?<=/):([A-Za-z][A-Za-z0-9]*)", "{:$1}"), method)
            {
                RequestFormat = DataFormat.Json
            };

            foreach (var header in api.Headers)
            {
                RestRequest.AddHeader(header.Key, header.Value);
            }
        }

        protected void RegisterResponse<T>(Status status, Action<RapidResponse<T>> action)
        {
            _handlers.Add(new KeyValuePair<Status, Action<IRestResponse>>(status, response =>
                action(new RapidResponse<T>(response, string.IsNullOrWhiteSpace(response.Content) ? default(T) : JsonConvert.DeserializeObject<T>(response.Content)))));
        }

        protected void RegisterUntypedResponse(Status status, Action<RapidResponse> action)
        {
            _handlers.Add(new KeyValuePair<Status, Action<IRestResponse>>(status, response => action(new RapidResponse(response))));
        }

        protected void RegisterConnectionError(Action<RapidResponse<ConnectionError>> action)
        {
            _connectionErrorHandlers.Add(action);
        }

        protected void RegisterResponse(Action<RapidResponse> action)
        {
            _anyHandlers.Add(action);
        }

        public void Call()
        {
            var response = Api.Mocks?.Respond(this) ?? Api.CreateClient().Execute(RestRequest);
            Dispatch(response);
        }

        public async System.Threading.Tasks.Task CallAsync()
        {
            var response = Api.Mocks?.Respond(this) ?? await Api.CreateClient().ExecuteAsync(RestRequest);
            Dispatch(response);
        }

        private void Dispatch(IRestResponse response)
        {
            if (response.ResponseStatus != ResponseStatus.Completed || response.StatusCode == 0)
            {
                if (_connectionErrorHandlers.Count > 0)
                {
                    var error = new ConnectionError { Message = response.ErrorMessage, Exception = response.ErrorException };
                    foreach (var handler in _connectionErrorHandlers)
                    {
                        handler(new RapidResponse<ConnectionError>(response, error));
                    }

                    return;
                }
            }
            else
            {
                var handled = false;
                foreach (var handler in _handlers)
                {
                    if ((int)handler.Key == (int)response.StatusCode)
                    {
                        handler.Value(response);
                        handled = true;
                    }
                }

                if (handled)
                {
                    return;
                }
            }

            foreach (var handler in _anyHandlers)
            {
                handler(new RapidResponse(response));
            }
        }
    }
}
