/*
 * Hands out one shared lock object per key and polls a profile directory until its files can be
 * read. Each id is prefixed with a category, so equal ids in different categories get distinct
 * locks. Lock objects are created on first request and kept in a static map.
 */
using System;
using System.Collections.Generic;

namespace SuperBrowserCommonShared.Helpers
{
	public static class LockHelpers
	{
		private static readonly Dictionary<string, object> sKeyValueLockMap = new Dictionary<string, object>(); 

		public static object GetBrowserLock(String browserId)
		{
			return GetKeyValueLock("browserId:" + browserId); 
		}

		public static object GetUrlLock(String url)
		{
			return GetKeyValueLock("Url:" + url);
		}

		public static object GetPathLock(String browserId)
		{
			return GetKeyValueLock("Path:" + browserId); 
		}

		public static object GetDownloadLock(String downloadId)
		{
			return GetKeyValueLock("downloadId:" + downloadId);
		}

		public static object GetBuiltinPlugLock(String builtinPlugId)
		{
			return GetKeyValueLock("builtinPlugId:" + builtinPlugId);
		}
		
		/// <summary>
		/// The map itself is locked so two threads asking for the same new key receive the same
		/// instance.
		/// </summary>
		public static object GetKeyValueLock(String key)
		{
			lock (sKeyValueLockMap)
			{
				object lockInstance = null;
				if (sKeyValueLockMap.ContainsKey(key))
				{
					lockInstance = sKeyValueLockMap[key];
				}
				else
				{
					lockInstance = new object();
					sKeyValueLockMap.Add(key, lockInstance);
				}
				return lockInstance;
			}
		}

		/// <summary>
		/// 轮询浏览器目录，判断浏览器文件是否可读
		/// </summary>
		public static bool WaitForBrowserFileLock(String userDataPath)
		{
			return WaitForCanReadFile(userDataPath, 0);
		}

		/// <summary>
		/// Each unreadable existing file costs a 500 ms sleep and a fresh scan of the whole list.
		/// The third failure (count 2) returns false, so about one second of waiting is the most
		/// spent.
		/// </summary>
		private static bool WaitForCanReadFile(String userDataPath, int count)
		{
			List<string> list = new List<string>();
			FileHelpers.GenProfileFileLists(userDataPath, ref list, null);
			foreach (var filePath in list)
			{
				if (System.IO.File.Exists(filePath))
				{
					if (!FileHelpers.CanReadFile(filePath))
					{
						if (count < 2)
						{
							System.Threading.Thread.Sleep(500);
							return WaitForCanReadFile(userDataPath, count + 1);
						}
						else
						{
							return false;
						}
					}
				}

			}
			return true;
		}
	}
}
