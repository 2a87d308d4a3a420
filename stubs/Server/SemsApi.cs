// Replacement of the app's back end: the SEMS API (/sems/) that SEMSServerAPI calls, with its
// {status, data, msg} replies: websites, the company white list, notices, the workbench, plugins,
// access rules and the mobile home page ads (with their images).
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    /// <summary>
    /// Registers the /sems/ routes: the guest tag list and the ad image are GET and the rest are
    /// POST. The workbench, white list, notice, plugin list, store plugin and access rule handlers
    /// need a signed-in user; the plugin upload checks the company's sign-in instead. All of these
    /// wrap their failures with Reply.Failed. An ad is listed only when the local time lies between
    /// its parsed start and end times, latest start first, so an ad whose times do not parse is
    /// left out. The image route bypasses Router.Run, so it takes the data lock itself and answers
    /// 404 when the ad or its image is missing.
    /// </summary>
    internal static class SemsApi
    {
        private const string P = "sems";

        public static void Map(Router r)
        {
            r.Post(P, "common/websites", Websites);
            r.Post(P, "company_whitelist/add", AddWhiteList);
            r.Post(P, "message/detail", MessageDetail);
            r.Post(P, "workbench/update_website_list", UpdateWorkbench);
            r.Post(P, "workbench/get_website_list", GetWorkbench);
            r.Get(P, "tourist/tag_website_list", c => Reply.Success(c.Fill(c.Data.List("tag_websites"))));
            r.Post(P, "plugin/use_list", PluginUseList);
            r.Post(P, "plugin/store_plugin", StorePlugins);
            r.Post(P, "plugin/report_form", PluginReport);
            r.Post(P, "advertisement_info/mobile_home_page", MobileHomePage);
            r.Post(P, "security/user_access_rule", UserAccessRule);
            r.Post(P, "advertisement_info/ad_info_confirm", AdConfirm);
            r.MapRaw("GET", "/" + P + "/advertisement_info/image/{id}", http => AdImage(r, http));
        }

        /// <summary>The websites of the request's language ("0" Chinese, "1" English).</summary>
        private static JObject Websites(Call c)
        {
            JObject websites = c.Data.Map("websites");
            JToken list = websites[c.Str("language") ?? "0"] ?? websites["0"] ?? new JArray();
            return Reply.Success(c.Fill(list));
        }

        private static JObject AddWhiteList(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            string domain = c.Str("domain");
            if (string.IsNullOrEmpty(domain))
            {
                return Reply.Failed(Reply.Fail(Ret.Failed, "domain is required"));
            }
            JObject company = c.Data.Company((string)account["company_id"]);
            if (!(company["whitelist"] is JArray whitelist))
            {
                whitelist = new JArray();
                company["whitelist"] = whitelist;
            }
            if (whitelist.OfType<JObject>().Any(w => (string)w["domain"] == domain))
            {
                return Reply.Success(null, "already in the white list");
            }
            whitelist.Add(new JObject { ["name"] = c.Str("name"), ["domain"] = domain, ["user_id"] = account["user_id"], ["add_time"] = DataStore.Now() });
            c.Changed = true;
            return Reply.Success();
        }

        /// <summary>A notice of the user's company; the user is recorded as having read it.</summary>
        private static JObject MessageDetail(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            JObject company = c.Data.Company((string)account["company_id"]);
            string messageId = c.Str("message_id");
            JObject message = (company["messages"] as JArray ?? new JArray()).OfType<JObject>().FirstOrDefault(m => (string)m["message_id"] == messageId);
            if (message == null)
            {
                return Reply.Failed(Reply.Fail(Ret.Failed, "no such message"));
            }
            if (!(message["read_by"] is JArray readBy))
            {
                readBy = new JArray();
                message["read_by"] = readBy;
            }
            if (!readBy.Any(u => (string)u == (string)account["user_id"]))
            {
                readBy.Add(account["user_id"]);
                c.Changed = true;
            }
            var reply = (JObject)message.DeepClone();
            reply.Remove("read_by");
            reply["is_readed"] = 1;
            return Reply.Success(reply);
        }

        private static JObject UpdateWorkbench(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            c.Data.Map("workbench")[(string)account["user_id"]] = c.Body["websites"]?.DeepClone() ?? new JArray();
            c.Changed = true;
            return Reply.Success();
        }

        private static JObject GetWorkbench(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            return Reply.Success(c.Data.Map("workbench")[(string)account["user_id"]]?.DeepClone() ?? new JArray());
        }

        /// <summary>The company's plugins (code and name; the uploaded file stays on the server).</summary>
        private static JObject PluginUseList(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            JObject company = c.Data.Company((string)account["company_id"]);
            var plugins = (company["plugins"] as JArray ?? new JArray()).OfType<JObject>().Select(p =>
            {
                var copy = (JObject)p.DeepClone();
                copy.Remove("file");
                return copy;
            });
            return Reply.Success(new JArray(plugins));
        }

        private static JObject StorePlugins(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return Reply.Failed(error);
            }
            return Reply.Success(store["plugins"]?.DeepClone() ?? new JArray());
        }

        /// <summary>action put: adds the company's plugin (code, name, base64 file), replacing one of the same code.</summary>
        private static JObject PluginReport(Call c)
        {
            if (c.Str("action") != "put")
            {
                return Reply.Failed(Reply.Fail(Ret.Failed, "unknown action"));
            }
            if (!c.CompanySignedIn(out JObject error))
            {
                return Reply.Failed(error);
            }
            string code = c.Str("code");
            if (string.IsNullOrEmpty(code))
            {
                return Reply.Failed(Reply.Fail(Ret.Failed, "code is required"));
            }
            JObject company = c.Data.Company(c.Str("company_id"));
            if (!(company["plugins"] is JArray plugins))
            {
                plugins = new JArray();
                company["plugins"] = plugins;
            }
            plugins.OfType<JObject>().FirstOrDefault(p => (string)p["code"] == code)?.Remove();
            plugins.Add(new JObject { ["code"] = code, ["name"] = c.Str("name"), ["file"] = c.Str("file"), ["update_time"] = DataStore.Now() });
            c.Changed = true;
            return Reply.Success();
        }

        private static DateTime? Time(JToken token)
        {
            return DateTime.TryParse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time) ? time : (DateTime?)null;
        }

        /// <summary>
        /// The ads of the device type showing now (start passed, end not), latest start first, in
        /// data.instructions; data is {} when none shows.
        /// </summary>
        private static JObject MobileHomePage(Call c)
        {
            string deviceType = c.Str("device_type");
            DateTime now = DateTime.Now;
            var showing = c.Data.List("ads").OfType<JObject>()
                .Where(a => (string)a["device_type"] == deviceType)
                .Where(a => Time(a["show_time_start"]) <= now && now <= Time(a["show_time_end"]))
                .OrderByDescending(a => Time(a["show_time_start"]))
                .Select(a => new JObject
                {
                    ["id"] = a["id"],
                    ["title"] = a["title"],
                    ["loc"] = a["loc"],
                    ["link"] = c.Fill(a["link"]),
                    ["img"] = c.Fill(a["img"]),
                    ["show_time_end"] = a["show_time_end"]
                })
                .ToList();
            return Reply.Success(showing.Count == 0 ? new JObject() : new JObject { ["instructions"] = new JArray(showing) });
        }

        /// <summary>The company's access rule for the store (its own rule when it has one).</summary>
        private static JObject UserAccessRule(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return Reply.Failed(error);
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return Reply.Failed(error);
            }
            JToken rule = store["access_rule"] ?? c.Data.Company((string)account["company_id"])["access_rule"] ?? new JObject();
            return Reply.Success(rule.DeepClone());
        }

        /// <summary>Records that the user (or, for a guest, the machine) was shown the ad.</summary>
        private static JObject AdConfirm(Call c)
        {
            string adId = c.Str("ad_info_id");
            if (c.Data.Find("ads", "id", adId) == null)
            {
                return Reply.Failed(Reply.Fail(Ret.Failed, "no such ad"));
            }
            c.Data.List("ad_confirms").Add(new JObject
            {
                ["ad_info_id"] = adId,
                ["device_type"] = c.Str("device_type"),
                ["user_id"] = c.Str("user_id"),
                ["machine_string"] = c.Str("machine_string"),
                ["time"] = DataStore.Now()
            });
            c.Changed = true;
            return Reply.Success();
        }

        /// <summary>The ad's image (base64 "image" of the ad in the data).</summary>
        private static Task<IResult> AdImage(Router r, HttpContext http)
        {
            lock (r.Data.Sync)
            {
                JObject ad = r.Data.Find("ads", "id", http.Request.RouteValues["id"]?.ToString());
                string image = (string)ad?["image"];
                if (string.IsNullOrEmpty(image))
                {
                    return Task.FromResult(Results.NotFound());
                }
                return Task.FromResult(Results.Bytes(Convert.FromBase64String(image), (string)ad["image_type"] ?? "image/png"));
            }
        }
    }
}
