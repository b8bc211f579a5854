// BestHTTP replacement: HTTPRequest over System.Net.Http. The transfer runs in the background; state, response and
// callback are set on the main thread, by the engine's frame (HTTPUpdateDelegator) or by a coroutine iterating the request.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BestHTTP
{
    public enum HTTPMethods
    {
        Get
    }

    public enum HTTPRequestStates
    {
        Initial,
        Queued,
        Processing,
        Finished,
        Error,
        Aborted,
        ConnectionTimedOut,
        TimedOut
    }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPResponse
    {
        public int StatusCode { get; private set; }
        public byte[] Data { get; private set; }

        internal HTTPResponse(int statusCode, byte[] data)
        {
            StatusCode = statusCode;
            Data = data;
        }

        public bool IsSuccess
        {
            get { return (StatusCode >= 200 && StatusCode < 300) || StatusCode == 304; }
        }

        public string DataAsText
        {
            get { return Data == null ? null : Encoding.UTF8.GetString(Data); }
        }
    }

    // A coroutine may yield the request: MoveNext is true until it has finished (Finished with any status, or Error/TimedOut without a response).
    public class HTTPRequest : IEnumerator
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        static readonly List<HTTPRequest> running = new List<HTTPRequest>();

        public Uri Uri { get; private set; }
        public HTTPRequestStates State { get; private set; }
        public HTTPResponse Response { get; private set; }

        readonly OnRequestFinishedDelegate callback;
        Task<HTTPResponse> task;

        public HTTPRequest(Uri uri, HTTPMethods methodType) : this(uri, methodType, null) { }

        // GET is the only method.
        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            this.callback = callback;
        }

        public HTTPRequest Send()
        {
            State = HTTPRequestStates.Processing;
            task = Fetch();
            UnityEngine.EngineHost.AddBackgroundTask(task);
            running.Add(this);
            HTTPUpdateDelegator.Check();
            return this;
        }

        async Task<HTTPResponse> Fetch()
        {
            using (HttpResponseMessage rsp = await client.GetAsync(Uri).ConfigureAwait(false))
            {
                return new HTTPResponse((int)rsp.StatusCode, await rsp.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }

        // Main thread: finishes the request once the transfer is over; the callback runs once, after State and Response are set.
        bool Poll()
        {
            if (State >= HTTPRequestStates.Finished) return true;
            if (task == null || !task.IsCompleted) return false;
            if (task.IsCompletedSuccessfully)
            {
                Response = task.Result;
                State = HTTPRequestStates.Finished;
            }
            else
            {
                State = task.Exception == null || task.Exception.InnerException is TaskCanceledException ? HTTPRequestStates.TimedOut : HTTPRequestStates.Error;
            }
            running.Remove(this);
            if (callback != null)
            {
                try
                {
                    callback(this, Response);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                }
            }
            return true;
        }

        // Called each frame on the main thread.
        internal static void PollAll()
        {
            foreach (HTTPRequest r in running.ToArray()) r.Poll();
        }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !Poll();
        }

        public void Reset() { }
    }
}
