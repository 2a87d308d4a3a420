#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("SuperBrowser.Resource", IsApplication=true)]

namespace SuperBrowser {
	
	
	/// <summary>
	///  Helper type providing strongly-typed access to application resources.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource {
		
		public partial class Animation {
			
			// aapt resource value: 0x7f010000
			public const int anim_activity_out = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int anim_nothing = 2130771969;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f020000
			public const int progress = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int progress_button_color = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int progress_button_corner_radius = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int progress_button_margin = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int progress_button_max = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int progress_button_min = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int progress_button_progress_background_color = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int progress_button_progress_color = 2130837511;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f040000
			public const int colorPrimary = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int colorPrimaryDarkAlpha15 = 2130968577;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f070000
			public const int guide_line = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int icon_sec_index_four_picture = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int icon_sec_index_one_picture = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int icon_sec_index_three_picture = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int icon_sec_index_two_picture = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int unguide_line = 2131165189;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f080000
			public const int AdvertisementCountDown = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int AdvertisementImage = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int CommonShowUrlView_webview = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int PermissionActivity_Content = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int PermissionActivity_LeftBtn = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int PermissionActivity_RightBtn = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int PermissionActivity_Title = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int btn_send = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int common_webview = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int gifView = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int img = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int line_1 = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int line_2 = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int line_3 = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int line_4 = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int llContainer = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int mViewPager = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int topTitle = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int toptitile_back = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int tv_confirm = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int tv_title = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int txt_childtitle = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int txt_maintitle = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int webview = 2131230743;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0a0000
			public const int AdvertisementView = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int CommonShowUrlView = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int PermissionActivity = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int SwitchLoadingActivity = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int activity_login = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int activity_main = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int common_long_touch_list_box_activity = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int commonwebview = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int guide_item = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int guide_view = 2131361801;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0c0000
			public const int back = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int change_hot = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int change_normal = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int clear_all_cache = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int clear_local_cache = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int copy_ip = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int home_page = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int ic_change = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int ic_guide_pic_1 = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int ic_guide_pic_2 = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int ic_guide_pic_3 = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int ic_guide_pic_4 = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int ic_guide_pic_txt_1 = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int ic_launcher = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int ic_launcher_round = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int ic_msg_close = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int ic_my_hot = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int ic_my_nor = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int ic_shop_hot = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int ic_shop_nor = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int ic_splash_logo = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int ic_splash_top = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int main_bg_bottom = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int reopen_store = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int store_auth = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int tab_bg = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int update_close = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int update_download_head = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int update_download_pro = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int update_msg_head = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int video_auth = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int icon = 2131492895;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f0d0000
			public const int mtrl_badge_content_description = 2131558400;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0e0000
			public const int abc_action_bar_home_description = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int abc_action_bar_up_description = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int abc_action_menu_overflow_description = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int abc_action_mode_done = 2131623939;
			
			// aapt resource value: 0x7f0e0005
			public const int abc_activitychooserview_choose_application = 2131623941;
			
			// aapt resource value: 0x7f0e0004
			public const int abc_activity_chooser_view_see_all = 2131623940;
			
			// aapt resource value: 0x7f0e0006
			public const int abc_capital_off = 2131623942;
			
			// aapt resource value: 0x7f0e0007
			public const int abc_capital_on = 2131623943;
			
			// aapt resource value: 0x7f0e0008
			public const int abc_menu_alt_shortcut_label = 2131623944;
			
			// aapt resource value: 0x7f0e0009
			public const int abc_menu_ctrl_shortcut_label = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int abc_menu_delete_shortcut_label = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int abc_menu_enter_shortcut_label = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int abc_menu_function_shortcut_label = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int abc_menu_meta_shortcut_label = 2131623949;
			
			// aapt resource value: 0x7f0e000e
			public const int abc_menu_shift_shortcut_label = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int abc_menu_space_shortcut_label = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int abc_menu_sym_shortcut_label = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int abc_prepend_shortcut_label = 2131623953;
			
			// aapt resource value: 0x7f0e0012
			public const int abc_search_hint = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int abc_searchview_description_clear = 2131623955;
			
			// aapt resource value: 0x7f0e0014
			public const int abc_searchview_description_query = 2131623956;
			
			// aapt resource value: 0x7f0e0015
			public const int abc_searchview_description_search = 2131623957;
			
			// aapt resource value: 0x7f0e0016
			public const int abc_searchview_description_submit = 2131623958;
			
			// aapt resource value: 0x7f0e0017
			public const int abc_searchview_description_voice = 2131623959;
			
			// aapt resource value: 0x7f0e0018
			public const int abc_shareactionprovider_share_with = 2131623960;
			
			// aapt resource value: 0x7f0e0019
			public const int abc_shareactionprovider_share_with_application = 2131623961;
			
			// aapt resource value: 0x7f0e001a
			public const int abc_toolbar_collapse_description = 2131623962;
			
			// aapt resource value: 0x7f0e001b
			public const int agreement_not_accept = 2131623963;
			
			// aapt resource value: 0x7f0e001c
			public const int agreement_title = 2131623964;
			
			// aapt resource value: 0x7f0e001d
			public const int aliyun_push_appkey = 2131623965;
			
			// aapt resource value: 0x7f0e001e
			public const int aliyun_push_appsecret = 2131623966;
			
			// aapt resource value: 0x7f0e001f
			public const int app_name = 2131623967;
			
			// aapt resource value: 0x7f0e0020
			public const int app_runing = 2131623968;
			
			// aapt resource value: 0x7f0e0021
			public const int appbar_scrolling_view_behavior = 2131623969;
			
			// aapt resource value: 0x7f0e0022
			public const int bak_downlod = 2131623970;
			
			// aapt resource value: 0x7f0e0023
			public const int bottom_sheet_behavior = 2131623971;
			
			// aapt resource value: 0x7f0e0024
			public const int bottomsheet_action_expand_halfway = 2131623972;
			
			// aapt resource value: 0x7f0e0025
			public const int btn_download = 2131623973;
			
			// aapt resource value: 0x7f0e0026
			public const int character_counter_content_description = 2131623974;
			
			// aapt resource value: 0x7f0e0027
			public const int character_counter_overflowed_content_description = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int character_counter_pattern = 2131623976;
			
			// aapt resource value: 0x7f0e0029
			public const int chip_text = 2131623977;
			
			// aapt resource value: 0x7f0e002a
			public const int clear_text_end_icon_content_description = 2131623978;
			
			// aapt resource value: 0x7f0e002b
			public const int click_open = 2131623979;
			
			// aapt resource value: 0x7f0e002c
			public const int content_first = 2131623980;
			
			// aapt resource value: 0x7f0e002d
			public const int content_second = 2131623981;
			
			// aapt resource value: 0x7f0e002e
			public const int content_thrid = 2131623982;
			
			// aapt resource value: 0x7f0e002f
			public const int copy_toast_msg = 2131623983;
			
			// aapt resource value: 0x7f0e0030
			public const int downloading = 2131623984;
			
			// aapt resource value: 0x7f0e0031
			public const int error_icon_content_description = 2131623985;
			
			// aapt resource value: 0x7f0e0032
			public const int exposed_dropdown_menu_content_description = 2131623986;
			
			// aapt resource value: 0x7f0e0033
			public const int fab_transformation_scrim_behavior = 2131623987;
			
			// aapt resource value: 0x7f0e0034
			public const int fab_transformation_sheet_behavior = 2131623988;
			
			// aapt resource value: 0x7f0e0035
			public const int fallback_menu_item_copy_link = 2131623989;
			
			// aapt resource value: 0x7f0e0036
			public const int fallback_menu_item_open_in_browser = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int fallback_menu_item_share_link = 2131623991;
			
			// aapt resource value: 0x7f0e0038
			public const int hide_bottom_view_on_scroll_behavior = 2131623992;
			
			// aapt resource value: 0x7f0e0039
			public const int icon_content_description = 2131623993;
			
			// aapt resource value: 0x7f0e003a
			public const int immediate_use = 2131623994;
			
			// aapt resource value: 0x7f0e003b
			public const int item_view_role_description = 2131623995;
			
			// aapt resource value: 0x7f0e003c
			public const int loading = 2131623996;
			
			// aapt resource value: 0x7f0e003d
			public const int material_clock_display_divider = 2131623997;
			
			// aapt resource value: 0x7f0e003e
			public const int material_clock_toggle_content_description = 2131623998;
			
			// aapt resource value: 0x7f0e003f
			public const int material_hour_selection = 2131623999;
			
			// aapt resource value: 0x7f0e0040
			public const int material_hour_suffix = 2131624000;
			
			// aapt resource value: 0x7f0e0041
			public const int material_minute_selection = 2131624001;
			
			// aapt resource value: 0x7f0e0042
			public const int material_minute_suffix = 2131624002;
			
			// aapt resource value: 0x7f0e0043
			public const int material_slider_range_end = 2131624003;
			
			// aapt resource value: 0x7f0e0044
			public const int material_slider_range_start = 2131624004;
			
			// aapt resource value: 0x7f0e0045
			public const int material_timepicker_am = 2131624005;
			
			// aapt resource value: 0x7f0e0046
			public const int material_timepicker_clock_mode_description = 2131624006;
			
			// aapt resource value: 0x7f0e0047
			public const int material_timepicker_hour = 2131624007;
			
			// aapt resource value: 0x7f0e0048
			public const int material_timepicker_minute = 2131624008;
			
			// aapt resource value: 0x7f0e0049
			public const int material_timepicker_pm = 2131624009;
			
			// aapt resource value: 0x7f0e004a
			public const int material_timepicker_select_time = 2131624010;
			
			// aapt resource value: 0x7f0e004b
			public const int material_timepicker_text_input_mode_description = 2131624011;
			
			// aapt resource value: 0x7f0e004c
			public const int mtrl_badge_numberless_content_description = 2131624012;
			
			// aapt resource value: 0x7f0e004d
			public const int mtrl_chip_close_icon_content_description = 2131624013;
			
			// aapt resource value: 0x7f0e004e
			public const int mtrl_exceed_max_badge_number_content_description = 2131624014;
			
			// aapt resource value: 0x7f0e004f
			public const int mtrl_exceed_max_badge_number_suffix = 2131624015;
			
			// aapt resource value: 0x7f0e0050
			public const int mtrl_picker_a11y_next_month = 2131624016;
			
			// aapt resource value: 0x7f0e0051
			public const int mtrl_picker_a11y_prev_month = 2131624017;
			
			// aapt resource value: 0x7f0e0052
			public const int mtrl_picker_announce_current_selection = 2131624018;
			
			// aapt resource value: 0x7f0e0053
			public const int mtrl_picker_cancel = 2131624019;
			
			// aapt resource value: 0x7f0e0054
			public const int mtrl_picker_confirm = 2131624020;
			
			// aapt resource value: 0x7f0e0055
			public const int mtrl_picker_date_header_selected = 2131624021;
			
			// aapt resource value: 0x7f0e0056
			public const int mtrl_picker_date_header_title = 2131624022;
			
			// aapt resource value: 0x7f0e0057
			public const int mtrl_picker_date_header_unselected = 2131624023;
			
			// aapt resource value: 0x7f0e0058
			public const int mtrl_picker_day_of_week_column_header = 2131624024;
			
			// aapt resource value: 0x7f0e0059
			public const int mtrl_picker_invalid_format = 2131624025;
			
			// aapt resource value: 0x7f0e005a
			public const int mtrl_picker_invalid_format_example = 2131624026;
			
			// aapt resource value: 0x7f0e005b
			public const int mtrl_picker_invalid_format_use = 2131624027;
			
			// aapt resource value: 0x7f0e005c
			public const int mtrl_picker_invalid_range = 2131624028;
			
			// aapt resource value: 0x7f0e005d
			public const int mtrl_picker_navigate_to_year_description = 2131624029;
			
			// aapt resource value: 0x7f0e005e
			public const int mtrl_picker_out_of_range = 2131624030;
			
			// aapt resource value: 0x7f0e005f
			public const int mtrl_picker_range_header_only_end_selected = 2131624031;
			
			// aapt resource value: 0x7f0e0060
			public const int mtrl_picker_range_header_only_start_selected = 2131624032;
			
			// aapt resource value: 0x7f0e0061
			public const int mtrl_picker_range_header_selected = 2131624033;
			
			// aapt resource value: 0x7f0e0062
			public const int mtrl_picker_range_header_title = 2131624034;
			
			// aapt resource value: 0x7f0e0063
			public const int mtrl_picker_range_header_unselected = 2131624035;
			
			// aapt resource value: 0x7f0e0064
			public const int mtrl_picker_save = 2131624036;
			
			// aapt resource value: 0x7f0e0065
			public const int mtrl_picker_text_input_date_hint = 2131624037;
			
			// aapt resource value: 0x7f0e0066
			public const int mtrl_picker_text_input_date_range_end_hint = 2131624038;
			
			// aapt resource value: 0x7f0e0067
			public const int mtrl_picker_text_input_date_range_start_hint = 2131624039;
			
			// aapt resource value: 0x7f0e0068
			public const int mtrl_picker_text_input_day_abbr = 2131624040;
			
			// aapt resource value: 0x7f0e0069
			public const int mtrl_picker_text_input_month_abbr = 2131624041;
			
			// aapt resource value: 0x7f0e006a
			public const int mtrl_picker_text_input_year_abbr = 2131624042;
			
			// aapt resource value: 0x7f0e006b
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131624043;
			
			// aapt resource value: 0x7f0e006c
			public const int mtrl_picker_toggle_to_day_selection = 2131624044;
			
			// aapt resource value: 0x7f0e006d
			public const int mtrl_picker_toggle_to_text_input_mode = 2131624045;
			
			// aapt resource value: 0x7f0e006e
			public const int mtrl_picker_toggle_to_year_selection = 2131624046;
			
			// aapt resource value: 0x7f0e006f
			public const int my = 2131624047;
			
			// aapt resource value: 0x7f0e0070
			public const int network_tip = 2131624048;
			
			// aapt resource value: 0x7f0e0071
			public const int new_version = 2131624049;
			
			// aapt resource value: 0x7f0e0072
			public const int password_toggle_content_description = 2131624050;
			
			// aapt resource value: 0x7f0e0073
			public const int path_password_eye = 2131624051;
			
			// aapt resource value: 0x7f0e0074
			public const int path_password_eye_mask_strike_through = 2131624052;
			
			// aapt resource value: 0x7f0e0075
			public const int path_password_eye_mask_visible = 2131624053;
			
			// aapt resource value: 0x7f0e0076
			public const int path_password_strike_through = 2131624054;
			
			// aapt resource value: 0x7f0e0077
			public const int paying = 2131624055;
			
			// aapt resource value: 0x7f0e0078
			public const int permisison_message = 2131624056;
			
			// aapt resource value: 0x7f0e0079
			public const int permission_accept = 2131624057;
			
			// aapt resource value: 0x7f0e007a
			public const int permission_not_accept = 2131624058;
			
			// aapt resource value: 0x7f0e007b
			public const int permission_tip = 2131624059;
			
			// aapt resource value: 0x7f0e007c
			public const int phone_tip = 2131624060;
			
			// aapt resource value: 0x7f0e007d
			public const int privacy_agreement_title = 2131624061;
			
			// aapt resource value: 0x7f0e007e
			public const int search_menu_title = 2131624062;
			
			// aapt resource value: 0x7f0e007f
			public const int shop = 2131624063;
			
			// aapt resource value: 0x7f0e0080
			public const int status_bar_notification_info_overflow = 2131624064;
			
			// aapt resource value: 0x7f0e0081
			public const int store_tip = 2131624065;
			
			// aapt resource value: 0x7f0e0082
			public const int strNetworkTipsCancelBtn = 2131624066;
			
			// aapt resource value: 0x7f0e0083
			public const int strNetworkTipsConfirmBtn = 2131624067;
			
			// aapt resource value: 0x7f0e0084
			public const int strNetworkTipsMessage = 2131624068;
			
			// aapt resource value: 0x7f0e0085
			public const int strNetworkTipsTitle = 2131624069;
			
			// aapt resource value: 0x7f0e0086
			public const int strNotificationClickToContinue = 2131624070;
			
			// aapt resource value: 0x7f0e0087
			public const int strNotificationClickToInstall = 2131624071;
			
			// aapt resource value: 0x7f0e0088
			public const int strNotificationClickToRetry = 2131624072;
			
			// aapt resource value: 0x7f0e0089
			public const int strNotificationClickToView = 2131624073;
			
			// aapt resource value: 0x7f0e008a
			public const int strNotificationDownloadError = 2131624074;
			
			// aapt resource value: 0x7f0e008b
			public const int strNotificationDownloadSucc = 2131624075;
			
			// aapt resource value: 0x7f0e008c
			public const int strNotificationDownloading = 2131624076;
			
			// aapt resource value: 0x7f0e008d
			public const int strNotificationHaveNewVersion = 2131624077;
			
			// aapt resource value: 0x7f0e008e
			public const int strToastCheckUpgradeError = 2131624078;
			
			// aapt resource value: 0x7f0e008f
			public const int strToastCheckingUpgrade = 2131624079;
			
			// aapt resource value: 0x7f0e0090
			public const int strToastYourAreTheLatestVersion = 2131624080;
			
			// aapt resource value: 0x7f0e0091
			public const int strUpgradeDialogCancelBtn = 2131624081;
			
			// aapt resource value: 0x7f0e0092
			public const int strUpgradeDialogContinueBtn = 2131624082;
			
			// aapt resource value: 0x7f0e0093
			public const int strUpgradeDialogFeatureLabel = 2131624083;
			
			// aapt resource value: 0x7f0e0094
			public const int strUpgradeDialogFileSizeLabel = 2131624084;
			
			// aapt resource value: 0x7f0e0095
			public const int strUpgradeDialogInstallBtn = 2131624085;
			
			// aapt resource value: 0x7f0e0096
			public const int strUpgradeDialogRetryBtn = 2131624086;
			
			// aapt resource value: 0x7f0e0097
			public const int strUpgradeDialogUpdateTimeLabel = 2131624087;
			
			// aapt resource value: 0x7f0e0098
			public const int strUpgradeDialogUpgradeBtn = 2131624088;
			
			// aapt resource value: 0x7f0e0099
			public const int strUpgradeDialogVersionLabel = 2131624089;
			
			// aapt resource value: 0x7f0e009a
			public const int study_msg = 2131624090;
			
			// aapt resource value: 0x7f0e009b
			public const int study_next_step = 2131624091;
			
			// aapt resource value: 0x7f0e009c
			public const int study_ok = 2131624092;
			
			// aapt resource value: 0x7f0e009d
			public const int study_skip = 2131624093;
			
			// aapt resource value: 0x7f0e009e
			public const int study_title = 2131624094;
			
			// aapt resource value: 0x7f0e009f
			public const int update_btn = 2131624095;
			
			// aapt resource value: 0x7f0e00a0
			public const int zx_policy = 2131624096;
			
			// aapt resource value: 0x7f0e00a1
			public const int AliPushAppId = 2131624097;
			
			// aapt resource value: 0x7f0e00a2
			public const int AliPushAppKey = 2131624098;
			
			// aapt resource value: 0x7f0e00a3
			public const int AppName = 2131624099;
			
			// aapt resource value: 0x7f0e00a4
			public const int KeepAliveTitle = 2131624100;
			
			// aapt resource value: 0x7f0e00a5
			public const int PermissionContent = 2131624101;
			
			// aapt resource value: 0x7f0e00a6
			public const int PermissionTip = 2131624102;
			
			// aapt resource value: 0x7f0e00a7
			public const int agreement_tips = 2131624103;
			
			// aapt resource value: 0x7f0e00a8
			public const int agreement_tips_1 = 2131624104;
			
			// aapt resource value: 0x7f0e00a9
			public const int donwload = 2131624105;
			
			// aapt resource value: 0x7f0e00aa
			public const int donwload_start = 2131624106;
			
			// aapt resource value: 0x7f0e00ab
			public const int encryption_tips_1 = 2131624107;
			
			// aapt resource value: 0x7f0e00ac
			public const int permission = 2131624108;
			
			// aapt resource value: 0x7f0e00ad
			public const int permission_default_tip = 2131624109;
			
			// aapt resource value: 0x7f0e00ae
			public const int permission_remind = 2131624110;
			
			// aapt resource value: 0x7f0e00af
			public const int permission_tip_net = 2131624111;
			
			// aapt resource value: 0x7f0e00b0
			public const int permission_tip_phone = 2131624112;
			
			// aapt resource value: 0x7f0e00b1
			public const int permission_tip_storage = 2131624113;
			
			// aapt resource value: 0x7f0e00b2
			public const int welcome_tips = 2131624114;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x7F020000,0x7F020001,0x7F020002,0x7F020003,0x7F020004,0x7F020005,0x7F020006,0x7F020007 }
			public static int[] ProgressButton = new int[] {
					2130837504,
					2130837505,
					2130837506,
					2130837507,
					2130837508,
					2130837509,
					2130837510,
					2130837511};
			
			// aapt resource value: 0
			public const int ProgressButton_progress = 0;
			
			// aapt resource value: 1
			public const int ProgressButton_progress_button_color = 1;
			
			// aapt resource value: 2
			public const int ProgressButton_progress_button_corner_radius = 2;
			
			// aapt resource value: 3
			public const int ProgressButton_progress_button_margin = 3;
			
			// aapt resource value: 4
			public const int ProgressButton_progress_button_max = 4;
			
			// aapt resource value: 5
			public const int ProgressButton_progress_button_min = 5;
			
			// aapt resource value: 6
			public const int ProgressButton_progress_button_progress_background_color = 6;
			
			// aapt resource value: 7
			public const int ProgressButton_progress_button_progress_color = 7;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
