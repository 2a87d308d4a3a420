/*
 * Holds identity key/value pairs and collects them through a fluent builder: CreateBuilder returns
 * a fresh Builder, each AddIdentityProperty call appends one pair and returns the same builder for
 * chaining, and Build hands back the accumulated list.
 */
using System.Collections.Generic;

namespace SensorsData.Analytics
{
    public  class SensorsAnalyticsIdentity
    {
        public  string key;
        public  string value;
        public  SensorsAnalyticsIdentity(string key,string value)
        {
            this.key = key;
            this.value = value;
        }

        /// <summary>
        /// Predefined names for the key field; AddIdentityProperty accepts any string, not only
        /// these.
        /// </summary>
        public static readonly string LOGIN_ID = "$identity_login_id";
        public static readonly string MOBILE = "$identity_mobile";
        public static readonly string EMAIL = "$identity_email";



    }

    public  class SensorsAnalyticsIdentityHelper
    {
        public class Builder
        {
            private List<SensorsAnalyticsIdentity> identities = new List<SensorsAnalyticsIdentity>();
             
            
            public  Builder AddIdentityProperty(string key,string value)
            {
               identities.Add(new SensorsAnalyticsIdentity(key, value));
                return this;
            }

            public  List<SensorsAnalyticsIdentity> Build()
            {
                // Returns the builder's own list rather than a copy, so pairs added after Build
                // also appear in it.
                return identities;
            }

        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }
    }

}
