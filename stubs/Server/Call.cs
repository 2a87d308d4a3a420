// Replacement of the app's back end: one request as a handler sees it (JSON body, query, the
// client's headers, the signed-in user) and the reply shapes the client reads:
// {ret, data, msg} for COMM, SSOS and SSMS, {status, data, msg} for SEMS.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    internal static class Ret
    {
        public const int Ok = 0;
        public const int Failed = 1;
        public const int NoFreeLine = 2;
        public const int WrongPassword = 10001;
        public const int AccountExists = 10003;
        public const int NotSignedIn = 10401;
        public const int NoRight = 10403;
        public const int BadEnvelope = 100044;
    }

    internal sealed class Call
    {
        public Call(HttpContext http, DataStore data, JObject body)
        {
            Http = http;
            Data = data;
            Body = body ?? new JObject();
        }

        public HttpContext Http { get; }

        public DataStore Data { get; }

        public JObject Body { get; }

        /// <summary>Set by a handler that changed the data, so it is saved after the reply.</summary>
        public bool Changed { get; set; }

        /// <summary>The machine the client names in every request (BaseHttpDecorator's header).</summary>
        public string Machine => Http.Request.Headers["authorize_machine_code"].ToString();

        /// <summary>
        /// This server's own address, e.g. http://127.0.0.1:5080, from the connection's local port
        /// (the client's Host header names the host without the port).
        /// </summary>
        public string ServerBase => "http://127.0.0.1:" + Http.Connection.LocalPort;

        /// <summary>A body field as text: strings and numbers as they are, objects and arrays as compact JSON.</summary>
        public string Str(string name)
        {
            JToken token = Body[name];
            if (token == null || token.Type == JTokenType.Null)
            {
                return null;
            }
            return token is JValue value ? Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture) : token.ToString(Formatting.None);
        }

        public string Query(string name) => Http.Request.Query[name].ToString();

        /// <summary>
        /// The user of this request: the body's user_id, signed in (a session made by login) from
        /// the machine that sends the request; a company_id in the body must be the user's.
        /// </summary>
        public bool SignedIn(out JObject account, out JObject session, out JObject error)
        {
            account = null;
            error = null;
            string userId = Str("user_id");
            session = Sessions.Find(Data, userId, Machine);
            if (session == null)
            {
                error = Reply.Fail(Ret.NotSignedIn, "not signed in");
                return false;
            }
            account = Data.Account(userId);
            string companyId = Str("company_id");
            if (account == null || (!string.IsNullOrEmpty(companyId) && companyId != (string)account["company_id"]))
            {
                error = Reply.Fail(Ret.NoRight, "the company is not the user's");
                return false;
            }
            return true;
        }

        /// <summary>
        /// For calls that send a company_id but no user_id: some user of that company is signed
        /// in from this machine.
        /// </summary>
        public bool CompanySignedIn(out JObject error)
        {
            error = null;
            string companyId = Str("company_id");
            bool found = Data.List("sessions").OfType<JObject>()
                .Any(s => (string)s["machine"] == Machine && !string.IsNullOrEmpty(companyId) && (string)s["company_id"] == companyId);
            if (!found)
            {
                error = Reply.Fail(Ret.NotSignedIn, "not signed in");
            }
            return found;
        }

        /// <summary>
        /// A store the signed-in user may see, by the body field named; null with the error reply
        /// otherwise.
        /// </summary>
        public JObject VisibleStore(JObject account, string field, out JObject error)
        {
            error = null;
            JObject store = Data.Store(Str(field));
            if (store == null)
            {
                error = Reply.Fail(Ret.Failed, "no such store");
                return null;
            }
            if (!DataStore.CanSee(account, store))
            {
                error = Reply.Fail(Ret.NoRight, "the store is not in the user's rights");
                return null;
            }
            return store;
        }

        /// <summary>A copy of data-file values with "${server}" replaced by this server's address.</summary>
        public JToken Fill(JToken token)
        {
            JToken copy = token?.DeepClone();
            if (copy == null)
            {
                return null;
            }
            var values = copy is JContainer container ? container.DescendantsAndSelf().OfType<JValue>().ToList() : new List<JValue> { (JValue)copy };
            foreach (JValue value in values)
            {
                if (value.Type == JTokenType.String)
                {
                    value.Value = ((string)value.Value).Replace("${server}", ServerBase);
                }
            }
            return copy;
        }

        public static string NewToken(int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            char[] text = new char[length];
            for (int i = 0; i < length; i++)
            {
                text[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
            }
            return new string(text);
        }
    }

    internal static class Sessions
    {
        public static JObject Find(DataStore data, string userId, string machine)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return null;
            }
            return data.List("sessions").OfType<JObject>()
                .FirstOrDefault(s => (string)s["user_id"] == userId && (string)s["machine"] == (machine ?? ""));
        }
    }

    internal static class Reply
    {
        public static JObject Ok(JToken data = null, string msg = "")
        {
            return new JObject { ["ret"] = Ret.Ok, ["data"] = data, ["msg"] = msg };
        }

        public static JObject Fail(int ret, string msg)
        {
            return new JObject { ["ret"] = ret, ["data"] = null, ["msg"] = msg };
        }

        /// <summary>SEMS form: status "success".</summary>
        public static JObject Success(JToken data = null, string msg = "")
        {
            return new JObject { ["status"] = "success", ["data"] = data, ["msg"] = msg };
        }

        /// <summary>SEMS form of an error reply: status "failed" with the message.</summary>
        public static JObject Failed(JObject error)
        {
            return new JObject { ["status"] = "failed", ["data"] = null, ["msg"] = error.Value<string>("msg") };
        }
    }
}
