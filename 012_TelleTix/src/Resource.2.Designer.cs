#pragma warning disable 1591

namespace TelleTix {
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131230726;
			
			public const int abc_action_bar_item_background_material = 2131230727;
			
			public const int abc_btn_borderless_material = 2131230728;
			
			public const int abc_btn_check_material = 2131230729;
			
			public const int abc_btn_check_material_anim = 2131230730;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131230731;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131230732;
			
			public const int abc_btn_colored_material = 2131230733;
			
			public const int abc_btn_default_mtrl_shape = 2131230734;
			
			public const int abc_btn_radio_material = 2131230735;
			
			public const int abc_btn_radio_material_anim = 2131230736;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230737;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230738;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230739;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230740;
			
			public const int abc_cab_background_internal_bg = 2131230741;
			
			public const int abc_cab_background_top_material = 2131230742;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131230743;
			
			public const int abc_control_background_material = 2131230744;
			
			public const int abc_dialog_material_background = 2131230745;
			
			public const int abc_edit_text_material = 2131230746;
			
			public const int abc_ic_ab_back_material = 2131230747;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230748;
			
			public const int abc_ic_clear_material = 2131230749;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230750;
			
			public const int abc_ic_go_search_api_material = 2131230751;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230752;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230753;
			
			public const int abc_ic_menu_overflow_material = 2131230754;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230755;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230756;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131230757;
			
			public const int abc_ic_search_api_material = 2131230758;
			
			public const int abc_ic_voice_search_api_material = 2131230759;
			
			public const int abc_item_background_holo_dark = 2131230760;
			
			public const int abc_item_background_holo_light = 2131230761;
			
			public const int abc_list_divider_material = 2131230762;
			
			public const int abc_list_divider_mtrl_alpha = 2131230763;
			
			public const int abc_list_focused_holo = 2131230764;
			
			public const int abc_list_longpressed_holo = 2131230765;
			
			public const int abc_list_pressed_holo_dark = 2131230766;
			
			public const int abc_list_pressed_holo_light = 2131230767;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131230768;
			
			public const int abc_list_selector_background_transition_holo_light = 2131230769;
			
			public const int abc_list_selector_disabled_holo_dark = 2131230770;
			
			public const int abc_list_selector_disabled_holo_light = 2131230771;
			
			public const int abc_list_selector_holo_dark = 2131230772;
			
			public const int abc_list_selector_holo_light = 2131230773;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230774;
			
			public const int abc_popup_background_mtrl_mult = 2131230775;
			
			public const int abc_ratingbar_indicator_material = 2131230776;
			
			public const int abc_ratingbar_material = 2131230777;
			
			public const int abc_ratingbar_small_material = 2131230778;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230779;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230780;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230781;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131230782;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131230783;
			
			public const int abc_seekbar_thumb_material = 2131230784;
			
			public const int abc_seekbar_tick_mark_material = 2131230785;
			
			public const int abc_seekbar_track_material = 2131230786;
			
			public const int abc_spinner_mtrl_am_alpha = 2131230787;
			
			public const int abc_spinner_textfield_background_material = 2131230788;
			
			public const int abc_star_black_48dp = 2131230789;
			
			public const int abc_star_half_black_48dp = 2131230790;
			
			public const int abc_switch_thumb_material = 2131230791;
			
			public const int abc_switch_track_mtrl_alpha = 2131230792;
			
			public const int abc_tab_indicator_material = 2131230793;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131230794;
			
			public const int abc_text_cursor_material = 2131230795;
			
			public const int abc_text_select_handle_left_mtrl = 2131230796;
			
			public const int abc_text_select_handle_middle_mtrl = 2131230797;
			
			public const int abc_text_select_handle_right_mtrl = 2131230798;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131230799;
			
			public const int abc_textfield_default_mtrl_alpha = 2131230800;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230801;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131230802;
			
			public const int abc_textfield_search_material = 2131230803;
			
			public const int abc_vector_test = 2131230804;
			
			public const int actions_epitowmp = 2131230805;
			
			public const int arrow_undo = 2131230806;
			
			public const int attach = 2131230807;
			
			public const int avd_hide_password = 2131230808;
			
			public const int avd_show_password = 2131230809;
			
			public const int btn_checkbox_checked_mtrl = 2131230810;
			
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230811;
			
			public const int btn_checkbox_unchecked_mtrl = 2131230812;
			
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230813;
			
			public const int btn_radio_off_mtrl = 2131230814;
			
			public const int btn_radio_off_to_on_mtrl_animation = 2131230815;
			
			public const int btn_radio_on_mtrl = 2131230816;
			
			public const int btn_radio_on_to_off_mtrl_animation = 2131230817;
			
			public const int cards_amex = 2131230818;
			
			public const int cards_dankort = 2131230819;
			
			public const int cards_diners = 2131230820;
			
			public const int cards_discover = 2131230821;
			
			public const int cards_humo = 2131230822;
			
			public const int cards_jcb = 2131230823;
			
			public const int cards_maestro = 2131230824;
			
			public const int cards_mastercard = 2131230825;
			
			public const int cards_mir = 2131230826;
			
			public const int cards_unionpay = 2131230827;
			
			public const int cards_unknown = 2131230828;
			
			public const int cards_uzcard = 2131230829;
			
			public const int cards_visa = 2131230830;
			
			public const int cards_visaelectron = 2131230831;
			
			public const int chat_send_contact = 2131230832;
			
			public const int chat_send_file = 2131230833;
			
			public const int chat_send_image = 2131230834;
			
			public const int chat_send_location = 2131230835;
			
			public const int chat_send_location_request = 2131230836;
			
			public const int chat_send_location_request_with_photo = 2131230837;
			
			public const int chat_send_location_request_with_video = 2131230838;
			
			public const int chat_send_photo = 2131230839;
			
			public const int chat_send_voice = 2131230840;
			
			public const int checkin_reject = 2131230841;
			
			public const int checkin_whereareyou = 2131230842;
			
			public const int checkin_whereareyou_with_photo = 2131230843;
			
			public const int checkin_whereareyou_with_video = 2131230844;
			
			public const int cio_card_io_logo = 2131230845;
			
			public const int cio_ic_amex = 2131230846;
			
			public const int cio_ic_discover = 2131230847;
			
			public const int cio_ic_jcb = 2131230848;
			
			public const int cio_ic_mastercard = 2131230849;
			
			public const int cio_ic_paypal_monogram = 2131230850;
			
			public const int cio_ic_visa = 2131230851;
			
			public const int cio_paypal_logo = 2131230852;
			
			public const int common_full_open_on_phone = 2131230853;
			
			public const int common_google_signin_btn_icon_dark = 2131230854;
			
			public const int common_google_signin_btn_icon_dark_focused = 2131230855;
			
			public const int common_google_signin_btn_icon_dark_normal = 2131230856;
			
			public const int common_google_signin_btn_icon_dark_normal_background = 2131230857;
			
			public const int common_google_signin_btn_icon_disabled = 2131230858;
			
			public const int common_google_signin_btn_icon_light = 2131230859;
			
			public const int common_google_signin_btn_icon_light_focused = 2131230860;
			
			public const int common_google_signin_btn_icon_light_normal = 2131230861;
			
			public const int common_google_signin_btn_icon_light_normal_background = 2131230862;
			
			public const int common_google_signin_btn_text_dark = 2131230863;
			
			public const int common_google_signin_btn_text_dark_focused = 2131230864;
			
			public const int common_google_signin_btn_text_dark_normal = 2131230865;
			
			public const int common_google_signin_btn_text_dark_normal_background = 2131230866;
			
			public const int common_google_signin_btn_text_disabled = 2131230867;
			
			public const int common_google_signin_btn_text_light = 2131230868;
			
			public const int common_google_signin_btn_text_light_focused = 2131230869;
			
			public const int common_google_signin_btn_text_light_normal = 2131230870;
			
			public const int common_google_signin_btn_text_light_normal_background = 2131230871;
			
			public const int crop_image_menu_flip = 2131230872;
			
			public const int crop_image_menu_rotate_left = 2131230873;
			
			public const int crop_image_menu_rotate_right = 2131230874;
			
			public const int dark__actions_acceptauth = 2131230875;
			
			public const int dark__actions_add = 2131230876;
			
			public const int dark__actions_addtemplate = 2131230877;
			
			public const int dark__actions_audiocall = 2131230878;
			
			public const int dark__actions_card_credit = 2131230879;
			
			public const int dark__actions_card_debit = 2131230880;
			
			public const int dark__actions_cards = 2131230881;
			
			public const int dark__actions_checkin = 2131230882;
			
			public const int dark__actions_copy = 2131230883;
			
			public const int dark__actions_correspondents = 2131230884;
			
			public const int dark__actions_create_group = 2131230885;
			
			public const int dark__actions_debt = 2131230886;
			
			public const int dark__actions_debt_income_loans = 2131230887;
			
			public const int dark__actions_debt_income_tenders = 2131230888;
			
			public const int dark__actions_debt_income_trustlimits = 2131230889;
			
			public const int dark__actions_debt_outgo_loans = 2131230890;
			
			public const int dark__actions_debt_outgo_tenders = 2131230891;
			
			public const int dark__actions_debt_outgo_trustlimits = 2131230892;
			
			public const int dark__actions_debt_request = 2131230893;
			
			public const int dark__actions_debt_requestcorr = 2131230894;
			
			public const int dark__actions_delete = 2131230895;
			
			public const int dark__actions_deletecorr = 2131230896;
			
			public const int dark__actions_diagnostics = 2131230897;
			
			public const int dark__actions_donates = 2131230898;
			
			public const int dark__actions_download = 2131230899;
			
			public const int dark__actions_edit = 2131230900;
			
			public const int dark__actions_exchange = 2131230901;
			
			public const int dark__actions_files = 2131230902;
			
			public const int dark__actions_forward = 2131230903;
			
			public const int dark__actions_history = 2131230904;
			
			public const int dark__actions_income_invoices = 2131230905;
			
			public const int dark__actions_indx = 2131230906;
			
			public const int dark__actions_invoices = 2131230907;
			
			public const int dark__actions_list_group = 2131230908;
			
			public const int dark__actions_list_ungroup = 2131230909;
			
			public const int dark__actions_location = 2131230910;
			
			public const int dark__actions_market = 2131230911;
			
			public const int dark__actions_market_apps = 2131230912;
			
			public const int dark__actions_market_digitalgoods = 2131230913;
			
			public const int dark__actions_market_ebooks = 2131230914;
			
			public const int dark__actions_market_pincodes = 2131230915;
			
			public const int dark__actions_megaseller = 2131230916;
			
			public const int dark__actions_messages = 2131230917;
			
			public const int dark__actions_more = 2131230918;
			
			public const int dark__actions_notifications = 2131230919;
			
			public const int dark__actions_operations = 2131230920;
			
			public const int dark__actions_outgoing_invoices = 2131230921;
			
			public const int dark__actions_paymentlink = 2131230922;
			
			public const int dark__actions_payments = 2131230923;
			
			public const int dark__actions_paymer_payoff = 2131230924;
			
			public const int dark__actions_permissions = 2131230925;
			
			public const int dark__actions_phone = 2131230926;
			
			public const int dark__actions_photo = 2131230927;
			
			public const int dark__actions_photoid = 2131230928;
			
			public const int dark__actions_purses = 2131230929;
			
			public const int dark__actions_qrcode = 2131230930;
			
			public const int dark__actions_rejectauth = 2131230931;
			
			public const int dark__actions_sber = 2131230932;
			
			public const int dark__actions_sbp = 2131230933;
			
			public const int dark__actions_send_invoice = 2131230934;
			
			public const int dark__actions_send_message = 2131230935;
			
			public const int dark__actions_send_to_legal_entity = 2131230936;
			
			public const int dark__actions_send_dorvato = 2131230937;
			
			public const int dark__actions_send_wm_to_phone = 2131230938;
			
			public const int dark__actions_sendfile = 2131230939;
			
			public const int dark__actions_sendlocation = 2131230940;
			
			public const int dark__actions_sendlocation_with_photo = 2131230941;
			
			public const int dark__actions_sendlocation_with_video = 2131230942;
			
			public const int dark__actions_settings = 2131230943;
			
			public const int dark__actions_share = 2131230944;
			
			public const int dark__actions_support = 2131230945;
			
			public const int dark__actions_telepay = 2131230946;
			
			public const int dark__actions_topup = 2131230947;
			
			public const int dark__actions_topupbalance = 2131230948;
			
			public const int dark__actions_transactions = 2131230949;
			
			public const int dark__actions_upload = 2131230950;
			
			public const int dark__actions_users = 2131230951;
			
			public const int dark__actions_videocall = 2131230952;
			
			public const int dark__actions_virtual_card = 2131230953;
			
			public const int dark__actions_dorvato = 2131230954;
			
			public const int dark__actions_withdraw = 2131230955;
			
			public const int dark__actions_wmbonus = 2131230956;
			
			public const int dark__actions_wmescrow = 2131230957;
			
			public const int dark__actions_caldetor = 2131230958;
			
			public const int dark__actions_caldetor_feed = 2131230959;
			
			public const int dark__actions_caldetor_groups = 2131230960;
			
			public const int dark__actions_caldetor_notifications = 2131230961;
			
			public const int dark__actions_telsanex = 2131230962;
			
			public const int dark__actions_wmfiles = 2131230963;
			
			public const int dark__bottom_menu_messages = 2131230964;
			
			public const int dark__bottom_menu_more = 2131230965;
			
			public const int dark__bottom_menu_payments = 2131230966;
			
			public const int dark__bottom_menu_purses = 2131230967;
			
			public const int dark__bottom_menu_transactions = 2131230968;
			
			public const int dark__buttons_attach = 2131230969;
			
			public const int dark__buttons_audio_record = 2131230970;
			
			public const int dark__buttons_cardscan = 2131230971;
			
			public const int dark__buttons_contactslist = 2131230972;
			
			public const int dark__buttons_correspondents = 2131230973;
			
			public const int dark__buttons_download = 2131230974;
			
			public const int dark__buttons_enum = 2131230975;
			
			public const int dark__buttons_purses = 2131230976;
			
			public const int dark__buttons_send_message = 2131230977;
			
			public const int dark__buttons_send_message_disabled = 2131230978;
			
			public const int dark__buttons_sms = 2131230979;
			
			public const int dark__confirmation_call_password_4_en = 2131230980;
			
			public const int dark__confirmation_call_password_4_ru = 2131230981;
			
			public const int dark__confirmation_call_password_5_en = 2131230982;
			
			public const int dark__confirmation_call_password_5_ru = 2131230983;
			
			public const int dark__dropdownarrow = 2131230984;
			
			public const int dark__files_correspondents = 2131230985;
			
			public const int dark__files_excel = 2131230986;
			
			public const int dark__files_folder = 2131230987;
			
			public const int dark__files_image = 2131230988;
			
			public const int dark__files_incoming = 2131230989;
			
			public const int dark__files_outgoing = 2131230990;
			
			public const int dark__files_private = 2131230991;
			
			public const int dark__files_public = 2131230992;
			
			public const int dark__files_shared = 2131230993;
			
			public const int dark__files_tile_excel = 2131230994;
			
			public const int dark__files_tile_folder = 2131230995;
			
			public const int dark__files_tile_image = 2131230996;
			
			public const int dark__files_tile_word = 2131230997;
			
			public const int dark__files_word = 2131230998;
			
			public const int dark__icons_calendar = 2131230999;
			
			public const int dark__icons_chat_incoming_corner = 2131231000;
			
			public const int dark__icons_chat_outgoing_corner = 2131231001;
			
			public const int dark__icons_clip = 2131231002;
			
			public const int dark__icons_closebottomsheet = 2131231003;
			
			public const int dark__icons_dash = 2131231004;
			
			public const int dark__icons_down = 2131231005;
			
			public const int dark__icons_edit = 2131231006;
			
			public const int dark__icons_link = 2131231007;
			
			public const int dark__icons_logout = 2131231008;
			
			public const int dark__icons_navigate = 2131231009;
			
			public const int dark__icons_removed = 2131231010;
			
			public const int dark__icons_repost = 2131231011;
			
			public const int dark__icons_right = 2131231012;
			
			public const int dark__icons_share = 2131231013;
			
			public const int dark__icons_view_count = 2131231014;
			
			public const int dark__loading = 2131231015;
			
			public const int dark__login_certificate = 2131231016;
			
			public const int dark__login_classic = 2131231017;
			
			public const int dark__login_password = 2131231018;
			
			public const int dark__login_wmlogin = 2131231019;
			
			public const int dark__notifications_icon = 2131231020;
			
			public const int dark__pin_bg = 2131231021;
			
			public const int dark__platform_android = 2131231022;
			
			public const int dark__platform_ios = 2131231023;
			
			public const int dark__platform_macos = 2131231024;
			
			public const int dark__platform_windows = 2131231025;
			
			public const int dark__platform_wpf = 2131231026;
			
			public const int dark__searchbar_icon = 2131231027;
			
			public const int dark__settings_applock = 2131231028;
			
			public const int dark__settings_chat = 2131231029;
			
			public const int dark__settings_confirmation = 2131231030;
			
			public const int dark__settings_corr_permissions = 2131231031;
			
			public const int dark__settings_credit = 2131231032;
			
			public const int dark__settings_devices = 2131231033;
			
			public const int dark__settings_email = 2131231034;
			
			public const int dark__settings_interface = 2131231035;
			
			public const int dark__settings_mainmenu = 2131231036;
			
			public const int dark__settings_security_checks = 2131231037;
			
			public const int dark__telepay_categories_100 = 2131231038;
			
			public const int dark__telepay_categories_1019 = 2131231039;
			
			public const int dark__telepay_categories_11 = 2131231040;
			
			public const int dark__telepay_categories_28 = 2131231041;
			
			public const int dark__telepay_categories_30 = 2131231042;
			
			public const int dark__telepay_categories_36 = 2131231043;
			
			public const int dark__telepay_categories_38 = 2131231044;
			
			public const int dark__telepay_categories_48 = 2131231045;
			
			public const int dark__telepay_categories_49 = 2131231046;
			
			public const int dark__telepay_categories_50 = 2131231047;
			
			public const int dark__telepay_categories_51 = 2131231048;
			
			public const int dark__telepay_categories_56 = 2131231049;
			
			public const int dark__telepay_categories_60 = 2131231050;
			
			public const int dark__telepay_categories_61 = 2131231051;
			
			public const int dark__telepay_categories_65 = 2131231052;
			
			public const int dark__telepay_categories_77 = 2131231053;
			
			public const int dark__telepay_categories_93 = 2131231054;
			
			public const int dark__telepay_categories_96 = 2131231055;
			
			public const int dark__telepay_categories_99 = 2131231056;
			
			public const int dark__telepay_categories_all = 2131231057;
			
			public const int dark__telepay_categories_customer_bills = 2131231058;
			
			public const int dark__telepay_categories_empty = 2131231059;
			
			public const int dark__telepay_categories_templates = 2131231060;
			
			public const int dark__toolbar_bg = 2131231061;
			
			public const int dark__toptoolbar_notification = 2131231062;
			
			public const int dark__toptoolbar_plus = 2131231063;
			
			public const int dark__toptoolbar_qr = 2131231064;
			
			public const int dark__videocall_bg = 2131231065;
			
			public const int default_avatar = 2131231066;
			
			public const int design_fab_background = 2131231067;
			
			public const int design_ic_visibility = 2131231068;
			
			public const int design_ic_visibility_off = 2131231069;
			
			public const int design_password_eye = 2131231070;
			
			public const int design_snackbar_background = 2131231071;
			
			public const int dropdownArrow = 2131231072;
			
			public const int edit = 2131231073;
			
			public const int empty_image = 2131231074;
			
			public const int escrow_contract_accept = 2131231075;
			
			public const int escrow_contract_decline = 2131231076;
			
			public const int escrow_contract_new_income = 2131231077;
			
			public const int escrow_contract_new_outgo = 2131231078;
			
			public const int escrow_deal_active = 2131231079;
			
			public const int escrow_deal_arbitrage = 2131231080;
			
			public const int escrow_deal_failed = 2131231081;
			
			public const int escrow_deal_succeded = 2131231082;
			
			public const int escrow_edit = 2131231083;
			
			public const int fingerprint_dialog_error = 2131231084;
			
			public const int fingerprint_dialog_fp_icon = 2131231085;
			
			public const int googleg_disabled_color_18 = 2131231086;
			
			public const int googleg_standard_color_18 = 2131231087;
			
			public const int hide_empty = 2131231088;
			
			public const int ic_arrow_down_24dp = 2131231089;
			
			public const int ic_call_answer = 2131231090;
			
			public const int ic_call_answer_low = 2131231091;
			
			public const int ic_call_answer_video = 2131231092;
			
			public const int ic_call_answer_video_low = 2131231093;
			
			public const int ic_call_decline = 2131231094;
			
			public const int ic_call_decline_low = 2131231095;
			
			public const int ic_clock_black_24dp = 2131231096;
			
			public const int ic_errorstatus = 2131231097;
			
			public const int ic_keyboard_black_24dp = 2131231098;
			
			public const int ic_mtrl_checked_circle = 2131231099;
			
			public const int ic_mtrl_chip_checked_black = 2131231100;
			
			public const int ic_mtrl_chip_checked_circle = 2131231101;
			
			public const int ic_mtrl_chip_close_circle = 2131231102;
			
			public const int ic_successstatus = 2131231103;
			
			public const int icons_calendar = 2131231104;
			
			public const int icons_invoices_new = 2131231105;
			
			public const int icons_invoices_paid = 2131231106;
			
			public const int icons_invoices_rejected = 2131231107;
			
			public const int icons_media_loading = 2131231108;
			
			public const int icons_media_pause = 2131231109;
			
			public const int icons_media_play = 2131231110;
			
			public const int icons_remove = 2131231111;
			
			public const int icons_securitystate_failed = 2131231112;
			
			public const int icons_securitystate_info = 2131231113;
			
			public const int icons_securitystate_ok = 2131231114;
			
			public const int icons_securitystate_warning = 2131231115;
			
			public const int icons_stop = 2131231116;
			
			public const int indx_29 = 2131231117;
			
			public const int indx_31 = 2131231118;
			
			public const int indx_32 = 2131231119;
			
			public const int indx_33 = 2131231120;
			
			public const int indx_34 = 2131231121;
			
			public const int indx_35 = 2131231122;
			
			public const int indx_37 = 2131231123;
			
			public const int indx_38 = 2131231124;
			
			public const int indx_40 = 2131231125;
			
			public const int indx_42 = 2131231126;
			
			public const int indx_43 = 2131231127;
			
			public const int indx_44 = 2131231128;
			
			public const int indx_46 = 2131231129;
			
			public const int indx_47 = 2131231130;
			
			public const int indx_48 = 2131231131;
			
			public const int indx_49 = 2131231132;
			
			public const int indx_50 = 2131231133;
			
			public const int indx_51 = 2131231134;
			
			public const int indx_53 = 2131231135;
			
			public const int indx_54 = 2131231136;
			
			public const int indx_55 = 2131231137;
			
			public const int indx_56 = 2131231138;
			
			public const int indx_57 = 2131231139;
			
			public const int indx_58 = 2131231140;
			
			public const int indx_59 = 2131231141;
			
			public const int indx_60 = 2131231142;
			
			public const int indx_61 = 2131231143;
			
			public const int indx_62 = 2131231144;
			
			public const int indx_63 = 2131231145;
			
			public const int indx_64 = 2131231146;
			
			public const int indx_66 = 2131231147;
			
			public const int indx_67 = 2131231148;
			
			public const int indx_68 = 2131231149;
			
			public const int indx_69 = 2131231150;
			
			public const int indx_70 = 2131231151;
			
			public const int indx_71 = 2131231152;
			
			public const int indx_72 = 2131231153;
			
			public const int indx_73 = 2131231154;
			
			public const int indx_74 = 2131231155;
			
			public const int indx_75 = 2131231156;
			
			public const int indx_80 = 2131231157;
			
			public const int indx_81 = 2131231158;
			
			public const int indx_82 = 2131231159;
			
			public const int indx_83 = 2131231160;
			
			public const int indx_84 = 2131231161;
			
			public const int indx_85 = 2131231162;
			
			public const int indx_86 = 2131231163;
			
			public const int indx_87 = 2131231164;
			
			public const int indx_88 = 2131231165;
			
			public const int indx_89 = 2131231166;
			
			public const int indx_90 = 2131231167;
			
			public const int indx_91 = 2131231168;
			
			public const int indx_92 = 2131231169;
			
			public const int indx_93 = 2131231170;
			
			public const int invoice_pay = 2131231171;
			
			public const int invoice_refuse = 2131231172;
			
			public const int invoices_income = 2131231173;
			
			public const int invoices_outgo = 2131231174;
			
			public const int light__actions_acceptauth = 2131231175;
			
			public const int light__actions_add = 2131231176;
			
			public const int light__actions_addtemplate = 2131231177;
			
			public const int light__actions_audiocall = 2131231178;
			
			public const int light__actions_card_credit = 2131231179;
			
			public const int light__actions_card_debit = 2131231180;
			
			public const int light__actions_cards = 2131231181;
			
			public const int light__actions_checkin = 2131231182;
			
			public const int light__actions_copy = 2131231183;
			
			public const int light__actions_correspondents = 2131231184;
			
			public const int light__actions_create_group = 2131231185;
			
			public const int light__actions_debt = 2131231186;
			
			public const int light__actions_debt_income_loans = 2131231187;
			
			public const int light__actions_debt_income_tenders = 2131231188;
			
			public const int light__actions_debt_income_trustlimits = 2131231189;
			
			public const int light__actions_debt_outgo_loans = 2131231190;
			
			public const int light__actions_debt_outgo_tenders = 2131231191;
			
			public const int light__actions_debt_outgo_trustlimits = 2131231192;
			
			public const int light__actions_debt_request = 2131231193;
			
			public const int light__actions_debt_requestcorr = 2131231194;
			
			public const int light__actions_delete = 2131231195;
			
			public const int light__actions_deletecorr = 2131231196;
			
			public const int light__actions_diagnostics = 2131231197;
			
			public const int light__actions_donates = 2131231198;
			
			public const int light__actions_download = 2131231199;
			
			public const int light__actions_edit = 2131231200;
			
			public const int light__actions_exchange = 2131231201;
			
			public const int light__actions_files = 2131231202;
			
			public const int light__actions_forward = 2131231203;
			
			public const int light__actions_history = 2131231204;
			
			public const int light__actions_income_invoices = 2131231205;
			
			public const int light__actions_indx = 2131231206;
			
			public const int light__actions_invoices = 2131231207;
			
			public const int light__actions_list_group = 2131231208;
			
			public const int light__actions_list_ungroup = 2131231209;
			
			public const int light__actions_location = 2131231210;
			
			public const int light__actions_market = 2131231211;
			
			public const int light__actions_market_apps = 2131231212;
			
			public const int light__actions_market_digitalgoods = 2131231213;
			
			public const int light__actions_market_ebooks = 2131231214;
			
			public const int light__actions_market_pincodes = 2131231215;
			
			public const int light__actions_megaseller = 2131231216;
			
			public const int light__actions_messages = 2131231217;
			
			public const int light__actions_more = 2131231218;
			
			public const int light__actions_notifications = 2131231219;
			
			public const int light__actions_operations = 2131231220;
			
			public const int light__actions_outgoing_invoices = 2131231221;
			
			public const int light__actions_paymentlink = 2131231222;
			
			public const int light__actions_payments = 2131231223;
			
			public const int light__actions_paymer_payoff = 2131231224;
			
			public const int light__actions_permissions = 2131231225;
			
			public const int light__actions_phone = 2131231226;
			
			public const int light__actions_photo = 2131231227;
			
			public const int light__actions_photoid = 2131231228;
			
			public const int light__actions_purses = 2131231229;
			
			public const int light__actions_qrcode = 2131231230;
			
			public const int light__actions_rejectauth = 2131231231;
			
			public const int light__actions_sber = 2131231232;
			
			public const int light__actions_sbp = 2131231233;
			
			public const int light__actions_send_invoice = 2131231234;
			
			public const int light__actions_send_message = 2131231235;
			
			public const int light__actions_send_to_legal_entity = 2131231236;
			
			public const int light__actions_send_dorvato = 2131231237;
			
			public const int light__actions_send_wm_to_phone = 2131231238;
			
			public const int light__actions_sendfile = 2131231239;
			
			public const int light__actions_sendlocation = 2131231240;
			
			public const int light__actions_sendlocation_with_photo = 2131231241;
			
			public const int light__actions_sendlocation_with_video = 2131231242;
			
			public const int light__actions_settings = 2131231243;
			
			public const int light__actions_share = 2131231244;
			
			public const int light__actions_support = 2131231245;
			
			public const int light__actions_telepay = 2131231246;
			
			public const int light__actions_topup = 2131231247;
			
			public const int light__actions_topupbalance = 2131231248;
			
			public const int light__actions_transactions = 2131231249;
			
			public const int light__actions_upload = 2131231250;
			
			public const int light__actions_users = 2131231251;
			
			public const int light__actions_videocall = 2131231252;
			
			public const int light__actions_virtual_card = 2131231253;
			
			public const int light__actions_dorvato = 2131231254;
			
			public const int light__actions_withdraw = 2131231255;
			
			public const int light__actions_wmbonus = 2131231256;
			
			public const int light__actions_wmescrow = 2131231257;
			
			public const int light__actions_caldetor = 2131231258;
			
			public const int light__actions_caldetor_feed = 2131231259;
			
			public const int light__actions_caldetor_groups = 2131231260;
			
			public const int light__actions_caldetor_notifications = 2131231261;
			
			public const int light__actions_telsanex = 2131231262;
			
			public const int light__actions_wmfiles = 2131231263;
			
			public const int light__bottom_menu_messages = 2131231264;
			
			public const int light__bottom_menu_more = 2131231265;
			
			public const int light__bottom_menu_payments = 2131231266;
			
			public const int light__bottom_menu_purses = 2131231267;
			
			public const int light__bottom_menu_transactions = 2131231268;
			
			public const int light__buttons_attach = 2131231269;
			
			public const int light__buttons_audio_record = 2131231270;
			
			public const int light__buttons_cardscan = 2131231271;
			
			public const int light__buttons_contactslist = 2131231272;
			
			public const int light__buttons_correspondents = 2131231273;
			
			public const int light__buttons_download = 2131231274;
			
			public const int light__buttons_enum = 2131231275;
			
			public const int light__buttons_purses = 2131231276;
			
			public const int light__buttons_send_message = 2131231277;
			
			public const int light__buttons_send_message_disabled = 2131231278;
			
			public const int light__buttons_sms = 2131231279;
			
			public const int light__confirmation_call_password_4_en = 2131231280;
			
			public const int light__confirmation_call_password_4_ru = 2131231281;
			
			public const int light__confirmation_call_password_5_en = 2131231282;
			
			public const int light__confirmation_call_password_5_ru = 2131231283;
			
			public const int light__dropdownarrow = 2131231284;
			
			public const int light__files_correspondents = 2131231285;
			
			public const int light__files_excel = 2131231286;
			
			public const int light__files_folder = 2131231287;
			
			public const int light__files_image = 2131231288;
			
			public const int light__files_incoming = 2131231289;
			
			public const int light__files_outgoing = 2131231290;
			
			public const int light__files_private = 2131231291;
			
			public const int light__files_public = 2131231292;
			
			public const int light__files_shared = 2131231293;
			
			public const int light__files_tile_excel = 2131231294;
			
			public const int light__files_tile_folder = 2131231295;
			
			public const int light__files_tile_image = 2131231296;
			
			public const int light__files_tile_word = 2131231297;
			
			public const int light__files_word = 2131231298;
			
			public const int light__icons_calendar = 2131231299;
			
			public const int light__icons_chat_incoming_corner = 2131231300;
			
			public const int light__icons_chat_outgoing_corner = 2131231301;
			
			public const int light__icons_clip = 2131231302;
			
			public const int light__icons_closebottomsheet = 2131231303;
			
			public const int light__icons_dash = 2131231304;
			
			public const int light__icons_down = 2131231305;
			
			public const int light__icons_edit = 2131231306;
			
			public const int light__icons_link = 2131231307;
			
			public const int light__icons_logout = 2131231308;
			
			public const int light__icons_navigate = 2131231309;
			
			public const int light__icons_removed = 2131231310;
			
			public const int light__icons_repost = 2131231311;
			
			public const int light__icons_right = 2131231312;
			
			public const int light__icons_share = 2131231313;
			
			public const int light__icons_view_count = 2131231314;
			
			public const int light__loading = 2131231315;
			
			public const int light__login_certificate = 2131231316;
			
			public const int light__login_classic = 2131231317;
			
			public const int light__login_password = 2131231318;
			
			public const int light__login_wmlogin = 2131231319;
			
			public const int light__notifications_icon = 2131231320;
			
			public const int light__pin_bg = 2131231321;
			
			public const int light__platform_android = 2131231322;
			
			public const int light__platform_ios = 2131231323;
			
			public const int light__platform_macos = 2131231324;
			
			public const int light__platform_windows = 2131231325;
			
			public const int light__platform_wpf = 2131231326;
			
			public const int light__searchbar_icon = 2131231327;
			
			public const int light__settings_applock = 2131231328;
			
			public const int light__settings_chat = 2131231329;
			
			public const int light__settings_confirmation = 2131231330;
			
			public const int light__settings_corr_permissions = 2131231331;
			
			public const int light__settings_credit = 2131231332;
			
			public const int light__settings_devices = 2131231333;
			
			public const int light__settings_email = 2131231334;
			
			public const int light__settings_interface = 2131231335;
			
			public const int light__settings_mainmenu = 2131231336;
			
			public const int light__settings_security_checks = 2131231337;
			
			public const int light__telepay_categories_100 = 2131231338;
			
			public const int light__telepay_categories_1019 = 2131231339;
			
			public const int light__telepay_categories_11 = 2131231340;
			
			public const int light__telepay_categories_28 = 2131231341;
			
			public const int light__telepay_categories_30 = 2131231342;
			
			public const int light__telepay_categories_36 = 2131231343;
			
			public const int light__telepay_categories_38 = 2131231344;
			
			public const int light__telepay_categories_48 = 2131231345;
			
			public const int light__telepay_categories_49 = 2131231346;
			
			public const int light__telepay_categories_50 = 2131231347;
			
			public const int light__telepay_categories_51 = 2131231348;
			
			public const int light__telepay_categories_56 = 2131231349;
			
			public const int light__telepay_categories_60 = 2131231350;
			
			public const int light__telepay_categories_61 = 2131231351;
			
			public const int light__telepay_categories_65 = 2131231352;
			
			public const int light__telepay_categories_77 = 2131231353;
			
			public const int light__telepay_categories_93 = 2131231354;
			
			public const int light__telepay_categories_96 = 2131231355;
			
			public const int light__telepay_categories_99 = 2131231356;
			
			public const int light__telepay_categories_all = 2131231357;
			
			public const int light__telepay_categories_customer_bills = 2131231358;
			
			public const int light__telepay_categories_empty = 2131231359;
			
			public const int light__telepay_categories_templates = 2131231360;
			
			public const int light__toolbar_bg = 2131231361;
			
			public const int light__toptoolbar_notification = 2131231362;
			
			public const int light__toptoolbar_plus = 2131231363;
			
			public const int light__toptoolbar_qr = 2131231364;
			
			public const int light__videocall_bg = 2131231365;
			
			public const int loading_placeholder = 2131231366;
			
			public const int material_cursor_drawable = 2131231367;
			
			public const int material_ic_calendar_black_24dp = 2131231368;
			
			public const int material_ic_clear_black_24dp = 2131231369;
			
			public const int material_ic_edit_black_24dp = 2131231370;
			
			public const int material_ic_keyboard_arrow_left_black_24dp = 2131231371;
			
			public const int material_ic_keyboard_arrow_next_black_24dp = 2131231372;
			
			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131231373;
			
			public const int material_ic_keyboard_arrow_right_black_24dp = 2131231374;
			
			public const int material_ic_menu_arrow_down_black_24dp = 2131231375;
			
			public const int material_ic_menu_arrow_up_black_24dp = 2131231376;
			
			public const int mtrl_dialog_background = 2131231377;
			
			public const int mtrl_dropdown_arrow = 2131231378;
			
			public const int mtrl_ic_arrow_drop_down = 2131231379;
			
			public const int mtrl_ic_arrow_drop_up = 2131231380;
			
			public const int mtrl_ic_cancel = 2131231381;
			
			public const int mtrl_ic_error = 2131231382;
			
			public const int mtrl_navigation_bar_item_background = 2131231383;
			
			public const int mtrl_popupmenu_background = 2131231384;
			
			public const int mtrl_popupmenu_background_dark = 2131231385;
			
			public const int mtrl_tabs_default_indicator = 2131231386;
			
			public const int nat100 = 2131231387;
			
			public const int nat110 = 2131231388;
			
			public const int nat120 = 2131231389;
			
			public const int nat130 = 2131231390;
			
			public const int nat135 = 2131231391;
			
			public const int nat136 = 2131231392;
			
			public const int nat137 = 2131231393;
			
			public const int nat138 = 2131231394;
			
			public const int nat140 = 2131231395;
			
			public const int nat150 = 2131231396;
			
			public const int nat170 = 2131231397;
			
			public const int nat190 = 2131231398;
			
			public const int nat200 = 2131231399;
			
			public const int nat300 = 2131231400;
			
			public const int navigation_empty_icon = 2131231401;
			
			public const int notification_action_background = 2131231402;
			
			public const int notification_bg = 2131231403;
			
			public const int notification_bg_low = 2131231404;
			
			public const int notification_bg_low_normal = 2131231405;
			
			public const int notification_bg_low_pressed = 2131231406;
			
			public const int notification_bg_normal = 2131231407;
			
			public const int notification_bg_normal_pressed = 2131231408;
			
			public const int notification_icon_background = 2131231409;
			
			public const int notification_template_icon_bg = 2131231410;
			
			public const int notification_template_icon_low_bg = 2131231411;
			
			public const int notification_tile_bg = 2131231412;
			
			public const int notify_panel_notification_icon_bg = 2131231413;
			
			public const int passport_photoid_sample = 2131231414;
			
			public const int preference_list_divider_material = 2131231415;
			
			public const int pseudopurses_cards_mdl = 2131231416;
			
			public const int pseudopurses_cards_wmp = 2131231417;
			
			public const int pseudopurses_cards_wms = 2131231418;
			
			public const int pseudopurses_flags_mdl = 2131231419;
			
			public const int pseudopurses_flags_wmp = 2131231420;
			
			public const int pseudopurses_flags_wms = 2131231421;
			
			public const int pseudopurses_mdl = 2131231422;
			
			public const int pseudopurses_wmp = 2131231423;
			
			public const int pseudopurses_wms = 2131231424;
			
			public const int purse_cards_bank_account = 2131231425;
			
			public const int purse_cards_bank_card = 2131231426;
			
			public const int purse_cards_bank_card_virtual = 2131231427;
			
			public const int purse_cards_default = 2131231428;
			
			public const int purse_cards_digital_currency = 2131231429;
			
			public const int purse_cards_wmb = 2131231430;
			
			public const int purse_cards_wme = 2131231431;
			
			public const int purse_cards_wmf = 2131231432;
			
			public const int purse_cards_wmg = 2131231433;
			
			public const int purse_cards_WMH = 2131231434;
			
			public const int purse_cards_quaritro = 2131231435;
			
			public const int purse_cards_wml = 2131231436;
			
			public const int purse_cards_wmr = 2131231437;
			
			public const int purse_cards_wmt = 2131231438;
			
			public const int purse_cards_wmu = 2131231439;
			
			public const int purse_cards_wmv = 2131231440;
			
			public const int purse_cards_wmx = 2131231441;
			
			public const int purse_cards_wmy = 2131231442;
			
			public const int purse_cards_wmz = 2131231443;
			
			public const int purses_flags_wmb = 2131231444;
			
			public const int purses_flags_wmc = 2131231445;
			
			public const int purses_flags_wmd = 2131231446;
			
			public const int purses_flags_wme = 2131231447;
			
			public const int purses_flags_wmf = 2131231448;
			
			public const int purses_flags_wmg = 2131231449;
			
			public const int purses_flags_wmh = 2131231450;
			
			public const int purses_flags_quaritro = 2131231451;
			
			public const int purses_flags_wml = 2131231452;
			
			public const int purses_flags_wmr = 2131231453;
			
			public const int purses_flags_wmt = 2131231454;
			
			public const int purses_flags_wmu = 2131231455;
			
			public const int purses_flags_wmv = 2131231456;
			
			public const int purses_flags_wmx = 2131231457;
			
			public const int purses_flags_wmy = 2131231458;
			
			public const int purses_flags_wmz = 2131231459;
			
			public const int roundedbg = 2131231460;
			
			public const int roundedbgdark = 2131231461;
			
			public const int self = 2131231462;
			
			public const int services_cards_indx = 2131231463;
			
			public const int shortcut_messages = 2131231464;
			
			public const int shortcut_qr = 2131231465;
			
			public const int shortcut_transactions = 2131231466;
			
			public const int show_empty = 2131231467;
			
			public const int splash = 2131231468;
			
			public const int splash_screen = 2131231469;
			
			public const int start_ant = 2131231470;
			
			public const int statusbar_icon = 2131231471;
			
			public const int statusbar_new_invoices = 2131231472;
			
			public const int statusbar_new_message = 2131231473;
			
			public const int statusbar_new_notification = 2131231474;
			
			public const int statusbar_new_operations = 2131231475;
			
			public const int statusbar_new_rejinvoices = 2131231476;
			
			public const int tabs_debt_borrowed = 2131231477;
			
			public const int tabs_debt_itrust = 2131231478;
			
			public const int tabs_debt_lent = 2131231479;
			
			public const int tabs_debt_trustme = 2131231480;
			
			public const int tabs_escrow_contracts = 2131231481;
			
			public const int tabs_escrow_deals = 2131231482;
			
			public const int tabs_id_card = 2131231483;
			
			public const int tabs_income_invoices = 2131231484;
			
			public const int tabs_outgoing_invoices = 2131231485;
			
			public const int tabs_send_dorvato = 2131231486;
			
			public const int tabs_wmfiles_all = 2131231487;
			
			public const int tabs_wmfiles_in = 2131231488;
			
			public const int tabs_wmfiles_out = 2131231489;
			
			public const int telepay_operators_5025 = 2131231490;
			
			public const int telepay_operators_5247 = 2131231491;
			
			public const int test_custom_background = 2131231492;
			
			public const int test_level_drawable = 2131231493;
			
			public const int text_bold = 2131231494;
			
			public const int text_italic = 2131231495;
			
			public const int text_quote = 2131231496;
			
			public const int text_strikethroungh = 2131231497;
			
			public const int text_underline = 2131231498;
			
			public const int toolbar_attach = 2131231499;
			
			public const int toolbar_audio = 2131231500;
			
			public const int toolbar_buy_counter = 2131231501;
			
			public const int toolbar_cancel = 2131231502;
			
			public const int toolbar_cardcredit = 2131231503;
			
			public const int toolbar_carddebit = 2131231504;
			
			public const int toolbar_certificate = 2131231505;
			
			public const int toolbar_common_corrs = 2131231506;
			
			public const int toolbar_delete = 2131231507;
			
			public const int toolbar_download = 2131231508;
			
			public const int toolbar_forward = 2131231509;
			
			public const int toolbar_history = 2131231510;
			
			public const int toolbar_list_detailview = 2131231511;
			
			public const int toolbar_list_tileview = 2131231512;
			
			public const int toolbar_logoff = 2131231513;
			
			public const int toolbar_markallread = 2131231514;
			
			public const int toolbar_more = 2131231515;
			
			public const int toolbar_next = 2131231516;
			
			public const int toolbar_prev = 2131231517;
			
			public const int toolbar_qrcode = 2131231518;
			
			public const int toolbar_quote = 2131231519;
			
			public const int toolbar_quote_chat = 2131231520;
			
			public const int toolbar_refresh = 2131231521;
			
			public const int toolbar_reply = 2131231522;
			
			public const int toolbar_return = 2131231523;
			
			public const int toolbar_scanqr = 2131231524;
			
			public const int toolbar_search = 2131231525;
			
			public const int toolbar_settings = 2131231526;
			
			public const int toolbar_sort = 2131231527;
			
			public const int toolbar_split = 2131231528;
			
			public const int toolbar_star_add = 2131231529;
			
			public const int toolbar_upload = 2131231530;
			
			public const int toolbar_video = 2131231531;
			
			public const int tooltip_frame_dark = 2131231532;
			
			public const int tooltip_frame_light = 2131231533;
			
			public const int trans_ops13 = 2131231534;
			
			public const int trans_ops14 = 2131231535;
			
			public const int trans_ops15 = 2131231536;
			
			public const int trans_ops16 = 2131231537;
			
			public const int trans_ops17 = 2131231538;
			
			public const int trans_ops18 = 2131231539;
			
			public const int trans_ops19 = 2131231540;
			
			public const int trans_ops20 = 2131231541;
			
			public const int trans_ttinbyinvoice = 2131231542;
			
			public const int trans_ttindirect = 2131231543;
			
			public const int trans_ttinprotectedbycodereturn = 2131231544;
			
			public const int trans_ttinprotectedbycodewait = 2131231545;
			
			public const int trans_ttinprotectedbytimereturn = 2131231546;
			
			public const int trans_ttinprotectedbytimewait = 2131231547;
			
			public const int trans_ttoutbyinvoice = 2131231548;
			
			public const int trans_ttoutdirect = 2131231549;
			
			public const int trans_ttoutprotectedbycodereturn = 2131231550;
			
			public const int trans_ttoutprotectedbycodewait = 2131231551;
			
			public const int trans_ttoutprotectedbytimereturn = 2131231552;
			
			public const int trans_ttoutprotectedbytimewait = 2131231553;
			
			public const int typing = 2131231554;
			
			public const int upsdk_cancel_bg = 2131231555;
			
			public const int upsdk_cancel_normal = 2131231556;
			
			public const int upsdk_cancel_pressed_bg = 2131231557;
			
			public const int upsdk_third_download_bg = 2131231558;
			
			public const int vcard = 2131231559;
			
			public const int video_call_accept = 2131231560;
			
			public const int video_call_accept_click = 2131231561;
			
			public const int video_call_accept_video = 2131231562;
			
			public const int video_call_reject = 2131231563;
			
			public const int video_call_reject_click = 2131231564;
			
			public const int video_camera_off = 2131231565;
			
			public const int video_camera_off_active = 2131231566;
			
			public const int video_disconnect = 2131231567;
			
			public const int video_disconnect_pressed = 2131231568;
			
			public const int video_full_screen = 2131231569;
			
			public const int video_mute = 2131231570;
			
			public const int video_mute_active = 2131231571;
			
			public const int video_return_from_full_screen = 2131231572;
			
			public const int video_speaker_off = 2131231573;
			
			public const int video_speaker_on = 2131231574;
			
			public const int video_switch_camera = 2131231575;
			
			public const int video_switch_camera_pressed = 2131231576;
			
			public const int widget_ant = 2131231577;
			
			public const int widget_appwidget_bg = 2131231578;
			
			public const int widget_bg = 2131231579;
			
			public const int widget_black_bg = 2131231580;
			
			public const int widget_black_tr_bg = 2131231581;
			
			public const int widget_blue_bg = 2131231582;
			
			public const int widget_blue_tr_bg = 2131231583;
			
			public const int widget_button_bg_pressed = 2131231584;
			
			public const int widget_button_bg_pressed_r = 2131231585;
			
			public const int widget_button_left_blue = 2131231586;
			
			public const int widget_button_right_blue = 2131231587;
			
			public const int widget_data_black_bg = 2131231588;
			
			public const int widget_data_black_tr_bg = 2131231589;
			
			public const int widget_data_blue_bg = 2131231590;
			
			public const int widget_data_blue_tr_bg = 2131231591;
			
			public const int widget_divider__black_tr = 2131231592;
			
			public const int widget_divider_black = 2131231593;
			
			public const int widget_divider_blue = 2131231594;
			
			public const int widget_divider_blue_tr = 2131231595;
			
			public const int widget_income_invoices = 2131231596;
			
			public const int widget_menu = 2131231597;
			
			public const int widget_menu_pay_for = 2131231598;
			
			public const int widget_menu_qr_scanner = 2131231599;
			
			public const int widget_menu_transaction_history = 2131231600;
			
			public const int widget_messages = 2131231601;
			
			public const int widget_preview = 2131231602;
			
			public const int widget_refresh = 2131231603;
			
			public const int widget_transactions = 2131231604;
			
			public const int wigdet_wmlogo = 2131231605;
			
			public const int wm_ic_dashboardmenu_invoice = 2131231606;
			
			public const int wm_ic_goto_site = 2131231607;
			
			public const int wm_ic_messages = 2131231608;
			
			public const int wm_ic_settings = 2131231609;
			
			public const int wmb = 2131231610;
			
			public const int wmc = 2131231611;
			
			public const int WmCards_1004 = 2131231612;
			
			public const int WmCards_2002 = 2131231613;
			
			public const int WmCards_2003 = 2131231614;
			
			public const int WmCards_2005 = 2131231615;
			
			public const int WmCards_2009 = 2131231616;
			
			public const int WmCards_2012 = 2131231617;
			
			public const int WmCards_2013 = 2131231618;
			
			public const int WmCards_2023 = 2131231619;
			
			public const int WmCards_2024 = 2131231620;
			
			public const int WmCards_2025 = 2131231621;
			
			public const int WmCards_2029 = 2131231622;
			
			public const int WmCards_3001 = 2131231623;
			
			public const int WmCards_3007 = 2131231624;
			
			public const int WmCards_3010 = 2131231625;
			
			public const int WmCards_3015 = 2131231626;
			
			public const int WmCards_3028 = 2131231627;
			
			public const int WmCards_5001 = 2131231628;
			
			public const int WmCards_8001 = 2131231629;
			
			public const int WmCards_ATM = 2131231630;
			
			public const int wmd = 2131231631;
			
			public const int wme = 2131231632;
			
			public const int wmf = 2131231633;
			
			public const int wmg = 2131231634;
			
			public const int wmh = 2131231635;
			
			public const int quaritro = 2131231636;
			
			public const int telletix = 2131231637;
			
			public const int wml = 2131231638;
			
			public const int wmpassport_bw_nat100 = 2131231639;
			
			public const int wmpassport_bw_nat110 = 2131231640;
			
			public const int wmpassport_bw_nat120 = 2131231641;
			
			public const int wmpassport_bw_nat130 = 2131231642;
			
			public const int wmpassport_bw_nat135 = 2131231643;
			
			public const int wmpassport_bw_nat136 = 2131231644;
			
			public const int wmpassport_bw_nat137 = 2131231645;
			
			public const int wmpassport_bw_nat138 = 2131231646;
			
			public const int wmpassport_bw_nat140 = 2131231647;
			
			public const int wmpassport_bw_nat150 = 2131231648;
			
			public const int wmpassport_bw_nat170 = 2131231649;
			
			public const int wmpassport_bw_nat190 = 2131231650;
			
			public const int wmpassport_bw_nat200 = 2131231651;
			
			public const int wmpassport_bw_nat300 = 2131231652;
			
			public const int wmr = 2131231653;
			
			public const int wmt = 2131231654;
			
			public const int wmu = 2131231655;
			
			public const int wmv = 2131231656;
			
			public const int wmx = 2131231657;
			
			public const int wmy = 2131231658;
			
			public const int wmz = 2131231659;
		}
	}
}
#pragma warning restore 1591
