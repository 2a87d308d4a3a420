// Replacement of the app's back end: the SSMS API (/ssms/) that SSMSServerAPI calls through
// RelayHttpDecorator's envelope. A request is {user_id, machine_string, sip_key, data}, data the
// AES text of the JSON parameters under sip_key (machine_string when sip_key is null); the reply
// is {ret, msg, data} with data the AES text, under the same key, of the {ret, data, msg} reply
// the client reads. The lines: the company's sip detail, IP reports, and relay lines opened and
// closed per store from the company's line pool.
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    internal static class SsmsApi
    {
        private const string P = "ssms";

        public static void Map(Router r)
        {
            r.Post(P, "sip/get_sip_detail", c => Envelope(c, SipDetail));
            r.Post(P, "sip/ip_info", c => Envelope(c, IpInfo));
            r.Post(P, "sip/openline", c => Envelope(c, OpenLine));
            r.Post(P, "sip/closeline", c => Envelope(c, CloseLine));
        }

        /// <summary>
        /// Opens the envelope, runs the handler on the parameters (the envelope's user_id stands
        /// in when they carry none) and seals its reply. A sip_key must be the one the user's
        /// session was given at login. Errors of the envelope itself go back unsealed.
        /// </summary>
        private static JObject Envelope(Call c, Func<Call, JObject> handler)
        {
            string userId = c.Str("user_id");
            string sipKey = c.Str("sip_key");
            string key = sipKey ?? c.Str("machine_string");
            if (sipKey != null && (string)Sessions.Find(c.Data, userId, c.Machine)?["sip_key"] != sipKey)
            {
                return Reply.Fail(Ret.NotSignedIn, "the sip key is not the session's");
            }
            string plain = string.IsNullOrEmpty(c.Str("data")) ? null : ServerAes.Decrypt(c.Str("data"), key, 0, 4);
            JObject parameters;
            try
            {
                parameters = plain == null ? null : DataStore.Parse(plain);
            }
            catch (JsonException)
            {
                parameters = null;
            }
            if (parameters == null)
            {
                return Reply.Fail(Ret.BadEnvelope, "the envelope's data cannot be opened");
            }
            if (parameters["user_id"] == null)
            {
                parameters["user_id"] = userId;
            }

            var inner = new Call(c.Http, c.Data, parameters);
            JObject reply = handler(inner);
            c.Changed = inner.Changed;
            return new JObject
            {
                ["ret"] = reply["ret"],
                ["msg"] = reply["msg"],
                ["data"] = ServerAes.Encrypt(reply.ToString(Formatting.None), key, 1, 3)
            };
        }

        private static JObject Company(Call c, JObject account)
        {
            return c.Data.Company((string)account["company_id"]) ?? new JObject();
        }

        /// <summary>The company's sip detail with its line pool.</summary>
        private static JObject SipDetail(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            return Reply.Ok(Company(c, account)["sip"]?.DeepClone() ?? new JObject());
        }

        private static JObject IpInfo(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            c.Data.List("ip_info").Add(new JObject
            {
                ["company_id"] = account["company_id"],
                ["company_name"] = c.Str("company_name"),
                ["user_id"] = account["user_id"],
                ["source_ip"] = c.Str("source_ip"),
                ["target_ip"] = c.Str("target_ip"),
                ["source_country"] = c.Str("source_country"),
                ["target_tracert_tree"] = c.Str("target_tracert_tree"),
                ["type"] = c.Str("type"),
                ["time"] = DataStore.Now()
            });
            c.Changed = true;
            return Reply.Ok();
        }

        /// <summary>
        /// Opens a relay line for the store to ip:port on a free line of the company's pool; a
        /// store with an open line gets that line again.
        /// </summary>
        private static JObject OpenLine(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return error;
            }
            JArray open = c.Data.List("open_lines");
            JObject line = open.OfType<JObject>().FirstOrDefault(l => (string)l["store_id"] == (string)store["store_id"]);
            if (line == null)
            {
                JObject free = (Company(c, account)["sip"]?["lines"] as JArray ?? new JArray()).OfType<JObject>()
                    .FirstOrDefault(p => !open.OfType<JObject>().Any(l => (string)l["transfer_ip"] == (string)p["transfer_ip"] && (string)l["transfer_port"] == (string)p["transfer_port"]));
                if (free == null)
                {
                    return Reply.Fail(Ret.NoFreeLine, "no free line");
                }
                line = new JObject
                {
                    ["store_id"] = store["store_id"],
                    ["company_id"] = account["company_id"],
                    ["user_id"] = account["user_id"],
                    ["country"] = c.Str("country"),
                    ["region"] = c.Str("region"),
                    ["ip"] = c.Str("ip"),
                    ["port"] = c.Str("port"),
                    ["scheme"] = c.Str("scheme"),
                    ["transfer_ip"] = free["transfer_ip"],
                    ["transfer_port"] = free["transfer_port"],
                    ["open_time"] = DataStore.Now()
                };
                open.Add(line);
                c.Changed = true;
            }
            return Reply.Ok(line.DeepClone());
        }

        /// <summary>Closes the store's open line (the one at transfer_ip:transfer_port when they are given).</summary>
        private static JObject CloseLine(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            string storeId = c.Str("store_id");
            string transferIp = c.Str("transfer_ip");
            string transferPort = c.Str("transfer_port");
            JObject line = c.Data.List("open_lines").OfType<JObject>().FirstOrDefault(l =>
                (string)l["store_id"] == storeId && (string)l["company_id"] == (string)account["company_id"]
                && (string.IsNullOrEmpty(transferIp) || (string)l["transfer_ip"] == transferIp)
                && (string.IsNullOrEmpty(transferPort) || (string)l["transfer_port"] == transferPort));
            if (line == null)
            {
                return Reply.Fail(Ret.Failed, "no open line for the store");
            }
            line.Remove();
            c.Changed = true;
            return Reply.Ok();
        }
    }
}
