/*
 * Turns any use of SecurityConsts into a compile error pointing to Security; the private
 * constructor blocks subclasses.
 */
using System;
using Android.Runtime;

namespace Anet.Channel.Security
{
	[Register("anet/channel/security/ISecurity", DoNotGenerateAcw = true)]
	[Obsolete("Use the 'Security' type. This type will be removed in a future release.", true)]
	public abstract class SecurityConsts : Security
	{
		private SecurityConsts()
		{
		}
	}
}
