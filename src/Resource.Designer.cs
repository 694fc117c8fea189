#pragma warning disable 1591

namespace HauRueck {
	
	
	/// <summary>
	///  Wrapper for the Resources
	///</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		/// <summary>
		///  Wrapper for the Array Resources
		///</summary>
		public class Array {
			
			// aapt resource value: 0x7f050002
			public const int prefs_gps_accuracy_tolerance_options = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int prefs_gps_accuracy_tolerance_values = 2131034115;
			
			// aapt resource value: 0x7f050000
			public const int prefs_pop3_authentication_method_options = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int prefs_pop3_authentication_method_values = 2131034113;
			
			static Array() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Array() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Attribute Resources
		///</summary>
		public class Attribute {
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Attribute() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Boolean Resources
		///</summary>
		public class Boolean {
			
			// aapt resource value: 0x7f060000
			public const int prefs_license_accepted_defaultValue = 2131099648;
			
			// aapt resource value: 0x7f060002
			public const int prefs_play_sound_on_gps_fix_defaultValue = 2131099650;
			
			// aapt resource value: 0x7f060001
			public const int prefs_pop3_uses_ssl_defaultValue = 2131099649;
			
			static Boolean() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Boolean() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Color Resources
		///</summary>
		public class Color {
			
			// aapt resource value: 0x7f070000
			public const int green = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int light_blue = 2131165186;
			
			// aapt resource value: 0x7f070001
			public const int light_coral = 2131165185;
			
			// aapt resource value: 0x7f070003
			public const int red = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int yellow = 2131165188;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Color() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Drawable Resources
		///</summary>
		public class Drawable {
			
			// aapt resource value: 0x7f02001b
			public const int Contact = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int Cutpiece = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int Danger = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int Danger128 = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int Fixed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int HauRueck = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int LicenseMinimal = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int Mobile = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int OrderPosition = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int Phone = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int WoodLoggerOrder = 2130837541;
			
			// aapt resource value: 0x7f020000
			public const int _Icons = 2130837504;
			
			// aapt resource value: 0x7f020026
			public const int accept = 2130837542;
			
			// aapt resource value: 0x7f020001
			public const int auction_hammer_gavel = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int ax = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int bin_closed = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int blank = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int cancel = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int cart = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int control_check_box = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int danger = 2130837512;
			
			// aapt resource value: 0x7f020027
			public const int delete = 2130837543;
			
			// aapt resource value: 0x7f020009
			public const int email = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int help_2 = 2130837514;
			
			// aapt resource value: 0x7f020028
			public const int ic_cut_piece_not_used_bw = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int ic_cut_piece_used_bw = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int ic_cut_piece_used_with_location_bw = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int ic_tree_group_broadleaf_white_48dp = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int ic_tree_group_conifer_white_48dp = 2130837548;
			
			// aapt resource value: 0x7f02000b
			public const int import_ = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int information = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int layer_gps = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int logo48 = 2130837518;
			
			// aapt resource value: 0x7f02002d
			public const int logs_stapled = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int logs_unstapled = 2130837550;
			
			// aapt resource value: 0x7f02000f
			public const int openlayers_trac = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int phone = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int rescue_point = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int sign_red = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int style_selector_round_button = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int style_shape_frame_white = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int symbol_insert = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int telephone = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int tick = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int tools = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int tree = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int tree_2 = 2130837530;
			
			// aapt resource value: 0x7f02002f
			public const int tree_group_unknown = 2130837551;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Drawable() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Id Resources
		///</summary>
		public class Id {
			
			// aapt resource value: 0x7f0b0022
			public const int Abbreviations = 2131427362;
			
			// aapt resource value: 0x7f0b0034
			public const int AbbreviationsMenuItem = 2131427380;
			
			// aapt resource value: 0x7f0b0038
			public const int ActionAbbreviations = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int ActionInfoAbout = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int ActionLicenseInfo = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int ActionManual = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int ActionSettings = 2131427388;
			
			// aapt resource value: 0x7f0b002a
			public const int ActiproInfoTextView = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int AhaSoftInfoTextView = 2131427371;
			
			// aapt resource value: 0x7f0b0013
			public const int AmountLengthDiameterTextView = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int AssumeCheckBox = 2131427348;
			
			// aapt resource value: 0x7f0b0023
			public const int ContactTextView = 2131427363;
			
			// aapt resource value: 0x7f0b0001
			public const int ContactsLinearLayout = 2131427329;
			
			// aapt resource value: 0x7f0b0008
			public const int ControlLinearLayout = 2131427336;
			
			// aapt resource value: 0x7f0b0027
			public const int CopyrightTextView = 2131427367;
			
			// aapt resource value: 0x7f0b002f
			public const int CutPieceDetailsMenuItem = 2131427375;
			
			// aapt resource value: 0x7f0b0021
			public const int DateTimeRetrievedTextView = 2131427361;
			
			// aapt resource value: 0x7f0b000b
			public const int ErrorTextView = 2131427339;
			
			// aapt resource value: 0x7f0b002c
			public const int FatCowInfoTextView = 2131427372;
			
			// aapt resource value: 0x7f0b000a
			public const int FetchWoodButton = 2131427338;
			
			// aapt resource value: 0x7f0b0017
			public const int ForestDistrictTextView = 2131427351;
			
			// aapt resource value: 0x7f0b0016
			public const int ForestHoldingTextView = 2131427350;
			
			// aapt resource value: 0x7f0b003d
			public const int GitHubAuthorLinkTextView = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int GitHubLinkTextView = 2131427390;
			
			// aapt resource value: 0x7f0b0012
			public const int GoodsGradeTextView = 2131427346;
			
			// aapt resource value: 0x7f0b001b
			public const int GoodsGradesTextView = 2131427355;
			
			// aapt resource value: 0x7f0b003f
			public const int GoogleCodeLinkTextView = 2131427391;
			
			// aapt resource value: 0x7f0b0037
			public const int InfoMenuItem = 2131427383;
			
			// aapt resource value: 0x7f0b0010
			public const int IsFetchedImageView = 2131427344;
			
			// aapt resource value: 0x7f0b000c
			public const int LeftPartLinearLayout = 2131427340;
			
			// aapt resource value: 0x7f0b0040
			public const int LicenseLinkTextView = 2131427392;
			
			// aapt resource value: 0x7f0b0036
			public const int LicenseMenuItem = 2131427382;
			
			// aapt resource value: 0x7f0b000f
			public const int LocationImageView = 2131427343;
			
			// aapt resource value: 0x7f0b0019
			public const int LumberTextView = 2131427353;
			
			// aapt resource value: 0x7f0b0035
			public const int ManualMenuItem = 2131427381;
			
			// aapt resource value: 0x7f0b0006
			public const int MapWebView = 2131427334;
			
			// aapt resource value: 0x7f0b0004
			public const int NoEntriesTextView = 2131427332;
			
			// aapt resource value: 0x7f0b0024
			public const int NoteTableRow = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int NoteTextView = 2131427365;
			
			// aapt resource value: 0x7f0b0011
			public const int NumberTextView = 2131427345;
			
			// aapt resource value: 0x7f0b0028
			public const int OpenLayersInfoTextView = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int OpenPopInfoTextView = 2131427369;
			
			// aapt resource value: 0x7f0b0032
			public const int OrderPositionDeleteMenuItem = 2131427378;
			
			// aapt resource value: 0x7f0b0030
			public const int OrderPositionDetailsMenuItem = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int OrderPositionEmergencyMenuItem = 2131427377;
			
			// aapt resource value: 0x7f0b0005
			public const int OrderPositionsCutPiecesExpandableListView = 2131427333;
			
			// aapt resource value: 0x7f0b002e
			public const int OrderPositionsListView = 2131427374;
			
			// aapt resource value: 0x7f0b0033
			public const int PreferencesMenuItem = 2131427379;
			
			// aapt resource value: 0x7f0b0041
			public const int QualeLiaLinkTextView = 2131427393;
			
			// aapt resource value: 0x7f0b001f
			public const int RescuePointCountyTextView = 2131427359;
			
			// aapt resource value: 0x7f0b0000
			public const int RescuePointIdAndDescriptionTextView = 2131427328;
			
			// aapt resource value: 0x7f0b0015
			public const int RescuePointLinearLayout = 2131427349;
			
			// aapt resource value: 0x7f0b0020
			public const int RescuePointNumberTextView = 2131427360;
			
			// aapt resource value: 0x7f0b0007
			public const int RetrieveOrderPositionsButton = 2131427335;
			
			// aapt resource value: 0x7f0b000e
			public const int RightPartLinearLayout = 2131427342;
			
			// aapt resource value: 0x7f0b000d
			public const int ScmTextView = 2131427341;
			
			// aapt resource value: 0x7f0b001e
			public const int ScmVarianceTextView = 2131427358;
			
			// aapt resource value: 0x7f0b0018
			public const int SectionTextView = 2131427352;
			
			// aapt resource value: 0x7f0b0002
			public const int ShowMapButton = 2131427330;
			
			// aapt resource value: 0x7f0b001a
			public const int SizeGradeTextView = 2131427354;
			
			// aapt resource value: 0x7f0b001d
			public const int TreeGroupImageView = 2131427357;
			
			// aapt resource value: 0x7f0b001c
			public const int TreeGroupLinearLayout = 2131427356;
			
			// aapt resource value: 0x7f0b0026
			public const int VersionCodeTextView = 2131427366;
			
			// aapt resource value: 0x7f0b0042
			public const int VersionTextView = 2131427394;
			
			// aapt resource value: 0x7f0b0003
			public const int WorkingAreaFrag = 2131427331;
			
			// aapt resource value: 0x7f0b0009
			public const int WorkingAreaSpinner = 2131427337;
			
			// aapt resource value: 0x7f0b0043
			public const int XamarinComponentsLinkTextView = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int XamarinLinkTextView = 2131427396;
			
			// aapt resource value: 0x7f0b002d
			public const int ZhebrakovInfoTextView = 2131427373;
			
			// aapt resource value: 0x7f0b0045
			public const int amountLengthDiameter = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int assumeCheckBox = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int calteDorLinkTextView = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int contactNameTextView = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int context_menu_delete_order_position = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int context_menu_show_cut_piece_details = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int context_menu_show_order_position_details = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int context_menu_show_order_position_rescue_point = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int dateTimeRetrieved = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int detailedRescuePointInfoContactFragmentContainerLinearLayout = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int detailedRescuePointInfoRescuePointIdAndDescriptionTextView = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int forestDistrict = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int forestDistrictValueTextView = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int forestHolding = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int forestHoldingValueTextView = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int goodsGrade = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int goodsGradesValueTextView = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int imgCutPieceFetchState = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int imgLocation = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int imgTreeGroup = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int lumberValueTextView = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int mainControlLinearLayout = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int mainErrorTextView = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int mainFetchWoodButton = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int mainRetrieveOrderPositionsButton = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int mainWorkingAreaSpinner = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int no_entries_textview = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int note = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int noteRow = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int number = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int order_positions_cutpieces_expandablelistview = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int section = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int sectionValueTextView = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int show_map_button = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int sizeGrade = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int sizeGradeValueTextView = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int solidCubicMeterValueTextView = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int txtCount = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int txtCutPieceLengthDiameterAmount = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int txtCutPieceNumber = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int txtDateTimeRetrieved = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int txtForestHolding = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int txtGoodsGrade = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int txtKind = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int txtRescuePointDistrict = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int txtRescuePointNumber = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int txtSizeGrade = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int txtSolidCubicMeter = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int webview = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int woodType = 2131427446;
			
			// aapt resource value: 0x7f0b0077
			public const int working_area_fragment = 2131427447;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Id() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Integer Resources
		///</summary>
		public class Integer {
			
			// aapt resource value: 0x7f080000
			public const int prefs_pop3_port_default_value = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int prefs_pop3_receive_timeout_default_value = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int prefs_pop3_send_timeout_default_value = 2131230722;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Integer() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Layout Resources
		///</summary>
		public class Layout {
			
			// aapt resource value: 0x7f03000f
			public const int AbbreviationsDialog = 2130903055;
			
			// aapt resource value: 0x7f030000
			public const int Activity_DetailedRescuePointInfo = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Activity_FetchWoodList = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Activity_FetchWoodMap = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Activity_Main = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Adapter_CutPieceItem = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Adapter_OrderPositionDublicateItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Adapter_OrderPositionItem = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Adapter_WorkingAreaSelectionItem = 2130903047;
			
			// aapt resource value: 0x7f030010
			public const int ContactFragment = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int CutPieceDetailsDialog = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int DetailedRescuePointInfoLayout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int DublicateOrderPositionsDialog = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int FetchWoodCutPieceChild = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int FetchWoodListActivity = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int FetchWoodMapActivity = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int FetchWoodPositionGroup = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int InfoAboutDialog = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int LicenseDialog = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int MainLayout = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int OrderPositionDetailsDialog = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int OrderPositionDublicateItemLayout = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int SpinnerRowLayout = 2130903069;
			
			// aapt resource value: 0x7f030008
			public const int View_Abbreviations = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int View_Contact = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int View_CutPieceDetails = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int View_InfoAbout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int View_License = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int View_OrderPositionDetails = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int View_OrderPositionDublicates = 2130903054;
			
			// aapt resource value: 0x7f03001e
			public const int WorkingareaSelectionItemLayout = 2130903070;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Layout() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Menu Resources
		///</summary>
		public class Menu {
			
			// aapt resource value: 0x7f0a0003
			public const int MainMenu = 2131361795;
			
			// aapt resource value: 0x7f0a0000
			public const int context_menu_cut_piece = 2131361792;
			
			// aapt resource value: 0x7f0a0004
			public const int context_menu_for_cut_piece = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int context_menu_for_order_position = 2131361797;
			
			// aapt resource value: 0x7f0a0001
			public const int context_menu_order_position = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int options_menu_main = 2131361794;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Menu() {
			}
		}
		
		/// <summary>
		///  Wrapper for the String Resources
		///</summary>
		public class String {
			
			// aapt resource value: 0x7f09003e
			public const int ALL = 2131296318;
			
			// aapt resource value: 0x7f09004f
			public const int Abbreviations = 2131296335;
			
			// aapt resource value: 0x7f090093
			public const int About = 2131296403;
			
			// aapt resource value: 0x7f09003f
			public const int Accept = 2131296319;
			
			// aapt resource value: 0x7f090008
			public const int ActiproInfo = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int AhaSoftInfo = 2131296265;
			
			// aapt resource value: 0x7f090050
			public const int Amount = 2131296336;
			
			// aapt resource value: 0x7f090091
			public const int Amount_Length_Diameter_Format = 2131296401;
			
			// aapt resource value: 0x7f090075
			public const int Amount_Length_Diameter_Short = 2131296373;
			
			// aapt resource value: 0x7f090051
			public const int Amount_Short = 2131296337;
			
			// aapt resource value: 0x7f090002
			public const int ApplicationCopyright = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int ApplicationDescription = 2131296257;
			
			// aapt resource value: 0x7f090000
			public const int ApplicationName = 2131296256;
			
			// aapt resource value: 0x7f090040
			public const int Attention = 2131296320;
			
			// aapt resource value: 0x7f090052
			public const int Buyer = 2131296338;
			
			// aapt resource value: 0x7f090094
			public const int CallFailedText = 2131296404;
			
			// aapt resource value: 0x7f090041
			public const int Cancel = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int Close = 2131296322;
			
			// aapt resource value: 0x7f090079
			public const int CommaSeparator = 2131296377;
			
			// aapt resource value: 0x7f090054
			public const int Contact = 2131296340;
			
			// aapt resource value: 0x7f090053
			public const int CutPiece = 2131296339;
			
			// aapt resource value: 0x7f090095
			public const int CutPieceDetails = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int DataDirFilesCountMismatchModel = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int DataUpdatedText = 2131296407;
			
			// aapt resource value: 0x7f090055
			public const int DateTime = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int DateTime_Short = 2131296342;
			
			// aapt resource value: 0x7f090098
			public const int DateToday = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int DateYesterday = 2131296409;
			
			// aapt resource value: 0x7f090043
			public const int Decline = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int Delete = 2131296324;
			
			// aapt resource value: 0x7f090057
			public const int Details = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int Diameter = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int Diameter_Short = 2131296345;
			
			// aapt resource value: 0x7f09009a
			public const int DublicateOrderPositions = 2131296410;
			
			// aapt resource value: 0x7f09005a
			public const int Emergency = 2131296346;
			
			// aapt resource value: 0x7f090045
			public const int Error = 2131296325;
			
			// aapt resource value: 0x7f09000a
			public const int FatCowInfo = 2131296266;
			
			// aapt resource value: 0x7f09005b
			public const int ForestDistrict = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int ForestDistrict_Short = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int ForestHolding = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int ForestHolding_Short = 2131296350;
			
			// aapt resource value: 0x7f090061
			public const int GoodsGrade = 2131296353;
			
			// aapt resource value: 0x7f090060
			public const int GoodsGrade_Short = 2131296352;
			
			// aapt resource value: 0x7f09005f
			public const int GoodsGrade_SingularPlural = 2131296351;
			
			// aapt resource value: 0x7f090062
			public const int GoodsGrades = 2131296354;
			
			// aapt resource value: 0x7f090076
			public const int GpsFix = 2131296374;
			
			// aapt resource value: 0x7f090046
			public const int Info = 2131296326;
			
			// aapt resource value: 0x7f090063
			public const int Length = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int Length_Short = 2131296356;
			
			// aapt resource value: 0x7f090047
			public const int License = 2131296327;
			
			// aapt resource value: 0x7f090065
			public const int Lumber = 2131296357;
			
			// aapt resource value: 0x7f09009b
			public const int LumberFormat = 2131296411;
			
			// aapt resource value: 0x7f090066
			public const int Lumber_Short = 2131296358;
			
			// aapt resource value: 0x7f090048
			public const int Manual = 2131296328;
			
			// aapt resource value: 0x7f090067
			public const int Map = 2131296359;
			
			// aapt resource value: 0x7f09009c
			public const int MissingDataDirFiles = 2131296412;
			
			// aapt resource value: 0x7f09009d
			public const int MissingEmailPop3Settings = 2131296413;
			
			// aapt resource value: 0x7f090090
			public const int Name_Abbreviation_Format = 2131296400;
			
			// aapt resource value: 0x7f090049
			public const int No = 2131296329;
			
			// aapt resource value: 0x7f09009e
			public const int NoDataAvailable = 2131296414;
			
			// aapt resource value: 0x7f09009f
			public const int NoEmailsFound = 2131296415;
			
			// aapt resource value: 0x7f090077
			public const int NoInternetFound = 2131296375;
			
			// aapt resource value: 0x7f090068
			public const int Note = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int Number = 2131296361;
			
			// aapt resource value: 0x7f09006b
			public const int Number_Explanation = 2131296363;
			
			// aapt resource value: 0x7f09006a
			public const int Number_Short = 2131296362;
			
			// aapt resource value: 0x7f09004a
			public const int Ok = 2131296330;
			
			// aapt resource value: 0x7f090005
			public const int OpenLayersInfo = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int OpenPopInfo = 2131296262;
			
			// aapt resource value: 0x7f09006c
			public const int OrderPosition = 2131296364;
			
			// aapt resource value: 0x7f0900a0
			public const int OrderPositionDetails = 2131296416;
			
			// aapt resource value: 0x7f09008b
			public const int Question_ReallyDeleteOrderPosition = 2131296395;
			
			// aapt resource value: 0x7f09004b
			public const int Ready = 2131296331;
			
			// aapt resource value: 0x7f09006d
			public const int RescuePoint = 2131296365;
			
			// aapt resource value: 0x7f09006e
			public const int Section = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int Section_Short = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int Settings = 2131296368;
			
			// aapt resource value: 0x7f090078
			public const int ShowingOwnLocationNeedsActivatedGps = 2131296376;
			
			// aapt resource value: 0x7f090071
			public const int SizeGrade = 2131296369;
			
			// aapt resource value: 0x7f09008e
			public const int SizeGrade_Format = 2131296398;
			
			// aapt resource value: 0x7f090072
			public const int SizeGrade_Short = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int SolidCubicMeter = 2131296371;
			
			// aapt resource value: 0x7f0900a1
			public const int SolidCubicMeterUnitFormat = 2131296417;
			
			// aapt resource value: 0x7f09008f
			public const int SolidCubicMeterValue_Format = 2131296399;
			
			// aapt resource value: 0x7f090074
			public const int SolidCubicMeter_Short = 2131296372;
			
			// aapt resource value: 0x7f0900a2
			public const int TakeNote = 2131296418;
			
			// aapt resource value: 0x7f09008d
			public const int Text_CallFailed = 2131296397;
			
			// aapt resource value: 0x7f09007d
			public const int Text_CheckEmailSettingsFirst = 2131296381;
			
			// aapt resource value: 0x7f090086
			public const int Text_DownloadingNewEmails = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int Text_Fetch = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int Text_Fetched = 2131296392;
			
			// aapt resource value: 0x7f090085
			public const int Text_InvalidEmailsOnServer = 2131296389;
			
			// aapt resource value: 0x7f090003
			public const int Text_Licence_Text = 2131296259;
			
			// aapt resource value: 0x7f09007f
			public const int Text_LoadingNeedsAFewSeconds = 2131296383;
			
			// aapt resource value: 0x7f090083
			public const int Text_LookingForNewEmails = 2131296387;
			
			// aapt resource value: 0x7f09008a
			public const int Text_NoEntries = 2131296394;
			
			// aapt resource value: 0x7f090084
			public const int Text_NoNewEmailsFound = 2131296388;
			
			// aapt resource value: 0x7f090080
			public const int Text_NoOrderPositionsFound = 2131296384;
			
			// aapt resource value: 0x7f090081
			public const int Text_NotAllLoaded_Format = 2131296385;
			
			// aapt resource value: 0x7f09008c
			public const int Text_OrderPositionDeleted = 2131296396;
			
			// aapt resource value: 0x7f09007b
			public const int Text_OrderPositionsLoaded = 2131296379;
			
			// aapt resource value: 0x7f090089
			public const int Text_Unfetched = 2131296393;
			
			// aapt resource value: 0x7f09007c
			public const int Title_DoubleOrderPositions = 2131296380;
			
			// aapt resource value: 0x7f09007a
			public const int Title_LoadingOrderPositions = 2131296378;
			
			// aapt resource value: 0x7f09007e
			public const int Title_RetrieveNewData = 2131296382;
			
			// aapt resource value: 0x7f090082
			public const int Title_RetrievingNewOrderPositions = 2131296386;
			
			// aapt resource value: 0x7f09004c
			public const int Today = 2131296332;
			
			// aapt resource value: 0x7f090092
			public const int TwoStringsWithColonAndLinebreak_Format = 2131296402;
			
			// aapt resource value: 0x7f090007
			public const int UsedIcons = 2131296263;
			
			// aapt resource value: 0x7f090004
			public const int UsedLibraries = 2131296260;
			
			// aapt resource value: 0x7f0900a3
			public const int Warning = 2131296419;
			
			// aapt resource value: 0x7f09004e
			public const int Yes = 2131296334;
			
			// aapt resource value: 0x7f09004d
			public const int Yesterday = 2131296333;
			
			// aapt resource value: 0x7f09000b
			public const int ZhebrakovInfo = 2131296267;
			
			// aapt resource value: 0x7f0900a4
			public const int app_name = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int cannot_open_map_due_to_inactive_gps = 2131296421;
			
			// aapt resource value: 0x7f0900a6
			public const int cannot_open_map_due_to_no_internet = 2131296422;
			
			// aapt resource value: 0x7f0900a7
			public const int current_location_aquired = 2131296423;
			
			// aapt resource value: 0x7f0900a8
			public const int cutPieceAmountLengthDiameterFormat = 2131296424;
			
			// aapt resource value: 0x7f0900a9
			public const int cutPieceSolidCubicMeterFormat = 2131296425;
			
			// aapt resource value: 0x7f0900aa
			public const int cut_piece = 2131296426;
			
			// aapt resource value: 0x7f0900ab
			public const int deleted = 2131296427;
			
			// aapt resource value: 0x7f0900ac
			public const int listJoinDelimiter = 2131296428;
			
			// aapt resource value: 0x7f0900ad
			public const int modified = 2131296429;
			
			// aapt resource value: 0x7f0900ae
			public const int no = 2131296430;
			
			// aapt resource value: 0x7f0900af
			public const int nullForestDistrict = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int order_position = 2131296432;
			
			// aapt resource value: 0x7f09000c
			public const int prefs_category_common_key = 2131296268;
			
			// aapt resource value: 0x7f09000f
			public const int prefs_category_email_pop3_title = 2131296271;
			
			// aapt resource value: 0x7f090034
			public const int prefs_category_gps_title = 2131296308;
			
			// aapt resource value: 0x7f09003d
			public const int prefs_gps_accuracy_tolerance_option_defaultValue = 2131296317;
			
			// aapt resource value: 0x7f09003c
			public const int prefs_gps_accuracy_tolerance_option_dialogTitle = 2131296316;
			
			// aapt resource value: 0x7f090039
			public const int prefs_gps_accuracy_tolerance_option_key = 2131296313;
			
			// aapt resource value: 0x7f09003b
			public const int prefs_gps_accuracy_tolerance_option_summary = 2131296315;
			
			// aapt resource value: 0x7f09003a
			public const int prefs_gps_accuracy_tolerance_option_title = 2131296314;
			
			// aapt resource value: 0x7f09000d
			public const int prefs_license_accepted_key = 2131296269;
			
			// aapt resource value: 0x7f090038
			public const int prefs_play_sound_on_gps_fix_dialogTitle = 2131296312;
			
			// aapt resource value: 0x7f090035
			public const int prefs_play_sound_on_gps_fix_key = 2131296309;
			
			// aapt resource value: 0x7f090037
			public const int prefs_play_sound_on_gps_fix_summary = 2131296311;
			
			// aapt resource value: 0x7f090036
			public const int prefs_play_sound_on_gps_fix_title = 2131296310;
			
			// aapt resource value: 0x7f09002b
			public const int prefs_pop3_authentication_method_option_defaultValue = 2131296299;
			
			// aapt resource value: 0x7f09002a
			public const int prefs_pop3_authentication_method_option_dialogTitle = 2131296298;
			
			// aapt resource value: 0x7f090027
			public const int prefs_pop3_authentication_method_option_key = 2131296295;
			
			// aapt resource value: 0x7f090029
			public const int prefs_pop3_authentication_method_option_summary = 2131296297;
			
			// aapt resource value: 0x7f090028
			public const int prefs_pop3_authentication_method_option_title = 2131296296;
			
			// aapt resource value: 0x7f090026
			public const int prefs_pop3_password_defaultValue = 2131296294;
			
			// aapt resource value: 0x7f090025
			public const int prefs_pop3_password_dialogTitle = 2131296293;
			
			// aapt resource value: 0x7f090022
			public const int prefs_pop3_password_key = 2131296290;
			
			// aapt resource value: 0x7f090024
			public const int prefs_pop3_password_summary = 2131296292;
			
			// aapt resource value: 0x7f090023
			public const int prefs_pop3_password_title = 2131296291;
			
			// aapt resource value: 0x7f090018
			public const int prefs_pop3_port_dialogTitle = 2131296280;
			
			// aapt resource value: 0x7f090015
			public const int prefs_pop3_port_key = 2131296277;
			
			// aapt resource value: 0x7f090017
			public const int prefs_pop3_port_summary = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int prefs_pop3_port_title = 2131296278;
			
			// aapt resource value: 0x7f09002f
			public const int prefs_pop3_receive_timeout_dialogTitle = 2131296303;
			
			// aapt resource value: 0x7f09002c
			public const int prefs_pop3_receive_timeout_key = 2131296300;
			
			// aapt resource value: 0x7f09002e
			public const int prefs_pop3_receive_timeout_summary = 2131296302;
			
			// aapt resource value: 0x7f09002d
			public const int prefs_pop3_receive_timeout_title = 2131296301;
			
			// aapt resource value: 0x7f090033
			public const int prefs_pop3_send_timeout_dialogTitle = 2131296307;
			
			// aapt resource value: 0x7f090030
			public const int prefs_pop3_send_timeout_key = 2131296304;
			
			// aapt resource value: 0x7f090032
			public const int prefs_pop3_send_timeout_summary = 2131296306;
			
			// aapt resource value: 0x7f090031
			public const int prefs_pop3_send_timeout_title = 2131296305;
			
			// aapt resource value: 0x7f090014
			public const int prefs_pop3_server_defaultValue = 2131296276;
			
			// aapt resource value: 0x7f090013
			public const int prefs_pop3_server_dialogTitle = 2131296275;
			
			// aapt resource value: 0x7f090010
			public const int prefs_pop3_server_key = 2131296272;
			
			// aapt resource value: 0x7f090012
			public const int prefs_pop3_server_summary = 2131296274;
			
			// aapt resource value: 0x7f090011
			public const int prefs_pop3_server_title = 2131296273;
			
			// aapt resource value: 0x7f090021
			public const int prefs_pop3_user_name_defaultValue = 2131296289;
			
			// aapt resource value: 0x7f090020
			public const int prefs_pop3_user_name_dialogTitle = 2131296288;
			
			// aapt resource value: 0x7f09001d
			public const int prefs_pop3_user_name_key = 2131296285;
			
			// aapt resource value: 0x7f09001f
			public const int prefs_pop3_user_name_summary = 2131296287;
			
			// aapt resource value: 0x7f09001e
			public const int prefs_pop3_user_name_title = 2131296286;
			
			// aapt resource value: 0x7f09001c
			public const int prefs_pop3_uses_ssl_dialogTitle = 2131296284;
			
			// aapt resource value: 0x7f090019
			public const int prefs_pop3_uses_ssl_key = 2131296281;
			
			// aapt resource value: 0x7f09001b
			public const int prefs_pop3_uses_ssl_summary = 2131296283;
			
			// aapt resource value: 0x7f09001a
			public const int prefs_pop3_uses_ssl_title = 2131296282;
			
			// aapt resource value: 0x7f09000e
			public const int prefs_screen_title_email_settings = 2131296270;
			
			// aapt resource value: 0x7f0900b1
			public const int question = 2131296433;
			
			// aapt resource value: 0x7f0900b2
			public const int question_delete_order_position = 2131296434;
			
			// aapt resource value: 0x7f0900b3
			public const int rescuePointIdDescriptionFormat = 2131296435;
			
			// aapt resource value: 0x7f0900b4
			public const int reset = 2131296436;
			
			// aapt resource value: 0x7f0900b5
			public const int sizeGradeFormattedAbbrFromToFormat = 2131296437;
			
			// aapt resource value: 0x7f0900b6
			public const int yes = 2131296438;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private String() {
			}
		}
		
		/// <summary>
		///  Wrapper for the Xml Resources
		///</summary>
		public class Xml {
			
			// aapt resource value: 0x7f040000
			public const int app_settings = 2130968576;
			
			static Xml() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}


			private Xml() {
			}
		}
	}
}

#pragma warning restore 1591
