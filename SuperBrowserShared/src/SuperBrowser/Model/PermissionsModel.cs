/*
 * Checks Android runtime permissions and drives the prompts around them. On first run,
 * CheckPermissionAndShowTip opens a consent dialog when no granted-permission string is stored,
 * and requests a fixed list once the user agrees. When a string is stored, the first permission
 * that is neither granted nor in BaseActivity._grandtedList goes to PopPermission. There, a denied
 * storage, phone or network status leads to a CommonDialogModel prompt that can open the vendor
 * settings page. ShowDialog uses PermissionActivity instead, keyed by a fresh request id whose
 * callback waits in sCallback until OnFinish delivers the user's choice.
 */
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Essentials;

namespace SuperBrowser.Model
{
	public class PermissionsModel
	{

		private static string sRequestId;
		/// <summary>
		/// Maps each request id to its callback until OnFinish removes it; an entry whose dialog
		/// never reports back stays in the map.
		/// </summary>
		private static Dictionary<string, Action<bool>> sCallback = new Dictionary<string, Action<bool>>();

		public static bool IsGranted
		{
			get
			{
				// Blocks the calling thread on the asynchronous status check through Result.
				return Permissions.CheckStatusAsync<MobilePermissions>().Result == Xamarin.Essentials.PermissionStatus.Granted;
			}
		}

		public static void PopPermission(string permission, Android.Content.Context context)
		{
			// Only these three permissions are mapped; any other value, such as InstallPackages,
			// does nothing.
			switch (permission)
			{
				case Manifest.Permission.Internet:
				  CheckIntenetPermission(context);
				  break;
				case Manifest.Permission.WriteExternalStorage:
				  CheckStorageWrite(context);
				  break;
				case Manifest.Permission.ReadPhoneState:
				  CheckPhonePermission(context);
				  break;
			}
		}
		/// <summary>
		/// Returns true whenever the status check itself does not throw, whether or not the
		/// permission is granted; a denied status only shows the settings prompt.
		/// </summary>
		public static bool CheckStorageWrite(Context context)
		{
			try
			{
				if (Permissions.CheckStatusAsync<Permissions.StorageWrite>().Result != Xamarin.Essentials.PermissionStatus.Granted)
				{
					GoToPermissionSetting("存储", packgeName, context);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool CheckIntenetPermission(Context context)
		{
			try
			{
				// The internet prompt is driven by the NetworkState permission status.
				if (Permissions.CheckStatusAsync<Permissions.NetworkState>().Result != Xamarin.Essentials.PermissionStatus.Granted)
				{
					GoToPermissionSetting("网络", packgeName, context);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool CheckPhonePermission(Context context)
		{
			try
			{
				if (Permissions.CheckStatusAsync<Permissions.Phone>().Result != Xamarin.Essentials.PermissionStatus.Granted)
				{
					GoToPermissionSetting("电话", packgeName, context);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool CheckNeedPermission(string permission)
		{
			return ContextCompat.CheckSelfPermission(SuperBrowser.App.AndroidApp.This, permission) == Android.Content.PM.Permission.Granted;
		}

		public static void GoToPermissionSetting(string permission, string packgName, Context context)
		{
			// When the dialog reports true, a PermissionPageManagerHelper is built for packgName
			// and the vendor settings page is opened; any other answer does nothing.
			CommonDialogModel.ShowDialog($"没有访问“{permission}”的权限,请在【\n设置】-【权限管理】开启访问权限", "取消", "去设置", ret =>
			{
				if (ret)
				{
					PermissionPageManagerHelper permissionPageManagerHeper = new PermissionPageManagerHelper(context, packgName);
					permissionPageManagerHeper.JumpPermissionPage();
				}
			});
		}



		/// <summary>
		/// Write storage is always listed. Internet, Wi-Fi state, network state and phone state are
		/// added only when the app manifest declares them.
		/// </summary>
		public class MobilePermissions : Xamarin.Essentials.Permissions.BasePlatformPermission
		{
			public override (string androidPermission, bool isRuntime)[] RequiredPermissions
			{
				get
				{
					var results = new List<(string, bool)>
					{
						(Manifest.Permission.WriteExternalStorage, true),
					};

					if (Permissions.IsDeclaredInManifest(Manifest.Permission.Internet))
						results.Add((Manifest.Permission.Internet, true));

                    if (Permissions.IsDeclaredInManifest(Manifest.Permission.AccessWifiState))
                        results.Add((Manifest.Permission.AccessWifiState, true));

					if (Permissions.IsDeclaredInManifest(Manifest.Permission.AccessNetworkState))
						results.Add((Manifest.Permission.AccessNetworkState, true));

					if (Permissions.IsDeclaredInManifest(Manifest.Permission.ReadPhoneState))
						results.Add((Manifest.Permission.ReadPhoneState, true));

					return results.ToArray();
				}
			}
		}

		/// <summary>
		/// Request code passed to the activity's permission-result callback; every request from
		/// this class uses 1.
		/// </summary>
		private static int PERMISSIONS_REQUEST_CODE = 1;
		public static string packgeName = "com.welvozo.smanager";
		public static void RequestPermissiones(Activity context, string[] permissions)
		{
			ActivityCompat.RequestPermissions(context, permissions, PERMISSIONS_REQUEST_CODE);
		}

		/// <summary>
		/// Cached split of the stored GrantedPermission string. Once it is filled, storage is not
		/// read again in this process and the consent dialog is skipped.
		/// </summary>
		static List<string> permissionList = new List<string>();
		public static bool CheckPermissionAndShowTip()
		{
			List<string> needPermissions = new List<string>()
			{
			  Manifest.Permission.Internet,
			  Manifest.Permission.WriteExternalStorage,
			  Manifest.Permission.ReadPhoneState,
			  Manifest.Permission.InstallPackages
			};
			bool grandtedPermission = true;

			if (needPermissions.Count() > 0)
			{
                // Outside the first run the method returns true without checking anything.
                if (SuperBrowserShared.Config.LocalClientConfig.IsFirstRun)
                {
                    if (permissionList.Count == 0)
                    {
                        string permissionStr = SuperBrowserShared.Model.LocalStorageModel.GetLocalStorage("GrantedPermission", true);
                        if (string.IsNullOrEmpty(permissionStr))
                        {
                            var title = SuperBrowser.App.AndroidApp.This.GetString(Resource.String.PermissionTip);
                            var content = SuperBrowser.App.AndroidApp.This.GetString(Resource.String.PermissionContent);
                            // The method returns false right away; the permission request happens
                            // later, from the dialog callback, against MainActivity.Instance.
                            PermissionsModel.ShowDialog(content, "不同意", "同意", ret =>
                            {
                                if (ret)
                                {
                                    RequestPermissiones(MainActivity.Instance, needPermissions.ToArray());
                                }
                            }, title);
                            return false;
                        }
                        permissionList = permissionStr.Split(",").ToList();
                    }
                    foreach (var permission in needPermissions)
                    {
                        // Stops at the first permission that is neither granted nor in
                        // BaseActivity._grandtedList, so at most one prompt appears per call.
                        if (!CheckNeedPermission(permission))
                        {
                            if (!App.BaseActivity._grandtedList.Contains(permission))
                            {
                                PopPermission(permission, SuperBrowser.App.AndroidApp.This);
                                return false;
                            }
                        }
                    }
                }
			}
			return grandtedPermission;
		}

		public static void ShowDialog(string content, string leftText, string rightText, Action<bool> callback, string title = "")
		{
			if (sCallback != null)
			{
				sRequestId = null;
			}

			// A new GUID per call keys the callback, so separate dialogs resolve independently
			// through OnFinish.
			sRequestId = Guid.NewGuid().ToString();
			if (!sCallback.ContainsKey(sRequestId))
			{
				sCallback.Add(sRequestId, callback);
			}
            // PermissionActivity receives the id and must report it back through OnFinish for the
            // callback to run.
            PermissionActivity.OpenActivity(SuperBrowser.App.AndroidApp.This, sRequestId, content: content, leftText: leftText, rightText: rightText, title: title);
		}

		/// <summary>
		/// Same flow as the text overload, but the dialog body is styled SpannableStringBuilder
		/// content.
		/// </summary>
		public static void ShowDialog(SpannableStringBuilder sp, string leftText, string rightText, Action<bool> callback, string title)
		{
			if (sCallback != null)
			{
				sRequestId = null;
			}

			sRequestId = Guid.NewGuid().ToString();
			if (!sCallback.ContainsKey(sRequestId))
			{
				sCallback.Add(sRequestId, callback);
			}
            PermissionActivity.OpenActivity(SuperBrowser.App.AndroidApp.This, sp, sRequestId, leftText: leftText, rightText: rightText, title: title);
		}

		public static bool CheckSelfPermision(string permission)
		{
			if (ContextCompat.CheckSelfPermission(SuperBrowser.App.AndroidApp.This, permission) != Android.Content.PM.Permission.Granted)
			{
				return false;
			}
			return true;
		}

		internal static void OnFinish(string requestId, bool isConfirm)
		{
            // The callback is dispatched through TaskHelpers.Run and removed after it is invoked;
            // an id not in the map, such as one already finished, is ignored.
            SuperBrowserCommonShared.Helpers.TaskHelpers.Run(() =>
            {
                if (sCallback.ContainsKey(requestId))
                {
                    sCallback[requestId]?.Invoke(isConfirm);
                    sCallback.Remove(requestId);
                }
            });
		}

	}
}
