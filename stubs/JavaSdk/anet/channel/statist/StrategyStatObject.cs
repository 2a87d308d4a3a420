// Stand-in for the Java class anet.channel.statist.StrategyStatObject: the record of one save or
// load of the strategy file (SerializeHelper fills it in), with a trace of the errors met.
using System;
using Java.Interop;
using JavaSdk;

namespace anet.channel.statist
{
    [JavaClass ("anet/channel/statist/StrategyStatObject")]
    sealed class StrategyStatObject : StatObject
    {
        [JavaField ("type")] public int type;
        [JavaField ("errorTrace")] public JavaInstance errorTrace;
        [JavaField ("isFileExists")] public int isFileExists;
        [JavaField ("isReadObjectSucceed")] public int isReadObjectSucceed;
        [JavaField ("isRenameSucceed")] public int isRenameSucceed;
        [JavaField ("isSucceed")] public int isSucceed;
        [JavaField ("isTempWriteSucceed")] public int isTempWriteSucceed;
        [JavaField ("readCostTime")] public long readCostTime;
        [JavaField ("writeCostTime")] public long writeCostTime;
        [JavaField ("readStrategyFileId")] public string readStrategyFileId;
        [JavaField ("readStrategyFilePath")] public string readStrategyFilePath;
        [JavaField ("writeStrategyFileId")] public string writeStrategyFileId;
        [JavaField ("writeStrategyFilePath")] public string writeStrategyFilePath;
        [JavaField ("writeTempFilePath")] public string writeTempFilePath;

        [JavaMethod ("<init>", "(I)V")]
        public void Init (int type) => this.type = type;

        /// <summary>Adds "what: error" as a line of the error trace.</summary>
        [JavaMethod ("appendErrorTrace", "(Ljava/lang/String;Ljava/lang/Throwable;)V")]
        public void AppendErrorTrace (string what, JavaInstance throwable) => AppendErrorTrace (what, Jvm.Exception (throwable));

        internal void AppendErrorTrace (string what, Exception error)
        {
            errorTrace ??= Jvm.Object ("java/lang/StringBuilder", null);
            if (errorTrace.Value is not System.Text.StringBuilder text)
                errorTrace.Value = text = new System.Text.StringBuilder ();
            lock (text)
                text.Append (what).Append (": ").Append (error?.Message ?? "null").Append ('\n');
        }
    }
}
