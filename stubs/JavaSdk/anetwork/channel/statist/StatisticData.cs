// Stand-in for the Java class anetwork.channel.statist.StatisticData: the statistics of one
// request, filled from the request's record and summed up in one line.
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace anetwork.channel.statist
{
    [JavaClass ("anetwork/channel/statist/StatisticData", Implements = new [] { "java/io/Serializable" })]
    sealed class StatisticData : JavaInstance
    {
        [JavaField ("isRequestSuccess")] public bool isRequestSuccess;
        [JavaField ("resultCode")] public int resultCode;
        [JavaField ("host")] public string host;
        [JavaField ("ip_port")] public string ip_port;
        [JavaField ("connectionType")] public string connectionType;
        [JavaField ("isSSL")] public bool isSSL;
        [JavaField ("isSpdy")] public bool isSpdy;
        [JavaField ("retryTime")] public int retryTime;
        [JavaField ("oneWayTime_ANet")] public long oneWayTime_ANet;
        [JavaField ("serverRT")] public long serverRT;
        [JavaField ("totalSize")] public long totalSize;
        [JavaField ("netStatSum")] public string netStatSum;

        static readonly HashSet<string> fields = new HashSet<string> ((
            "api_v cacheTime connectionType dataSpeed dnsTime firstDataTime host ip_port isDNSTimeout isRequestSuccess isSSL isSpdy "
            + "netStatSum netTime oneWayTime_AEngine oneWayTime_ANet oneWayTime_Jni postBodyTime processTime recDataTime receiveDataTime "
            + "redirectTime responseBodySize resultCode retryTime rtt sendBeforeTime sendSize serverRT spdyWaitTime tcpConnTime tcpLinkDate "
            + "timeoutType totalSize").Split (' '));

        /// <summary>Takes over every field the request's record shares with this one by name.</summary>
        [JavaMethod ("filledBy", "(Lanet/channel/statist/RequestStatistic;)V")]
        public void FilledBy (JavaInstance record)
        {
            if (record == null)
                return;
            foreach (var name in record.FieldNames ().Where (fields.Contains))
                WriteField (name, record.ReadField (name));
        }

        /// <summary>The main figures as "name=value" pairs, also kept in netStatSum.</summary>
        [JavaMethod ("sumNetStat", "()Ljava/lang/String;")]
        public string SumNetStat ()
        {
            var pairs = new (string, object) [] {
                ("isSuccess", isRequestSuccess), ("resultCode", resultCode), ("host", host), ("ip_port", ip_port),
                ("connType", connectionType), ("isSSL", isSSL), ("isSpdy", isSpdy), ("retryTime", retryTime),
                ("oneWayTime", oneWayTime_ANet), ("serverRT", serverRT), ("totalSize", totalSize),
            };
            return netStatSum = string.Join (",", pairs.Select (p => p.Item1 + "=" + (p.Item2 is bool b ? (b ? "true" : "false") : p.Item2)));
        }
    }
}
