/// <summary>
/// Gives names to a fixed set of integer codes: every member is a public static readonly int, and
/// every name except the closing MAX begins with C2S_. The class has no methods and no mutable
/// state. The runtime sets each value once when the type is initialized, and other code reads the
/// numbers only through these names. Values climb from 100001 to 107000 down the file, and MAX is
/// one above the largest. Because the fields are readonly rather than const, their numbers are not
/// compile-time constants and cannot be case labels in a switch, so any dispatch on them has to use
/// if chains or a lookup table.
/// </summary>
public class NetOpcodes_C2SEnum
{
	/// <summary>
	/// The first block, from 100001 up to 100261, lists its names in alphabetical order, with an
	/// underscore sorting before letters, and the values rise in step with the names. Keeping that
	/// order for a new name means finding a free number between its two neighbours, and where the
	/// neighbours are consecutive there is none.
	/// </summary>
	public static readonly int C2S_ACHI_GET_COMPLETE = 100001;

	public static readonly int C2S_ADD_BUFF = 100004;

	public static readonly int C2S_ALCHEMY = 100005;

	public static readonly int C2S_ARENA_ADD_DAYCOUNT = 100006;

	public static readonly int C2S_ARENA_END = 100007;

	public static readonly int C2S_ARENA_GET_RANK = 100008;

	public static readonly int C2S_ARENA_OPEN = 100009;

	public static readonly int C2S_ARENA_RANK_AWARDS = 100010;

	public static readonly int C2S_ARENA_RECORD = 100011;

	/// <summary>
	/// No field takes 100012, nor 100002 or 100003 above, so a field's value cannot be worked out
	/// from its position in the file. Each value has to be read from its own line and never counted
	/// from the first field.
	/// </summary>
	public static readonly int C2S_AUTH = 100013;

	public static readonly int C2S_AUTHUR_MAP = 100014;

	public static readonly int C2S_AUTHUR_MAP_COUNT_AWARD = 100015;

	public static readonly int C2S_AUTHUR_MAP_END_BATCH = 100016;

	public static readonly int C2S_AUTHUR_MAP_LIST_AWARD = 100017;

	public static readonly int C2S_AUTHUR_MAP_PAY = 100018;

	public static readonly int C2S_AUTHUR_MAP_RECOVERY_NOTIFY = 100019;

	public static readonly int C2S_AUTHUR_MAP_START_BATCH = 100020;

	public static readonly int C2S_AWARD_FRANCHISE_GAIN = 100021;

	public static readonly int C2S_AWARD_LOGIN_GAIN = 100022;

	public static readonly int C2S_AWARD_PANEL_CHARGE_AWARD_GAIN = 100023;

	public static readonly int C2S_AWARD_PANEL_CHARGE_AWARD_QUERY = 100024;

	public static readonly int C2S_AWARD_PANEL_COMPENSATION_GAIN = 100025;

	public static readonly int C2S_AWARD_PANEL_COMPENSATION_QUERY = 100026;

	public static readonly int C2S_AWARD_PANEL_SERIALCODE_AWARD_GAIN = 100027;

	public static readonly int C2S_AWARD_VIP_GAIN = 100028;

	public static readonly int C2S_AWARDSHOP_BUY = 100029;

	public static readonly int C2S_AWARDSHOP_SHOW = 100030;

	public static readonly int C2S_BANK_BALANCE = 100031;

	public static readonly int C2S_BANK_DRAW = 100032;

	public static readonly int C2S_BIND_DEVICE_PASSPORT = 100033;

	public static readonly int C2S_BROADCAST = 100034;

	public static readonly int C2S_BUY_TREASURE_MARKET = 100035;

	public static readonly int C2S_CHANGE_PWD = 100036;

	public static readonly int C2S_CHARGE_360 = 100037;

	public static readonly int C2S_CHARGE_ORDER = 100038;

	public static readonly int C2S_CITY_ENTER = 100039;

	public static readonly int C2S_CITY_HIDDEN = 100040;

	public static readonly int C2S_CONSTELLATION_GET = 100041;

	public static readonly int C2S_CONSTELLATION_OPEN_STAR = 100042;

	public static readonly int C2S_CONSTELLATION_STAR_LEVELUP = 100043;

	public static readonly int C2S_CREATE_DEVICE_PASSPORT = 100044;

	public static readonly int C2S_CREATE_ROLE = 100045;

	public static readonly int C2S_CREATE_USER = 100046;

	public static readonly int C2S_DAILY_AWARD_DRAW = 100047;

	public static readonly int C2S_DELETE_ITEM = 100048;

	public static readonly int C2S_DELETE_ROLE = 100049;

	public static readonly int C2S_ENTER = 100050;

	public static readonly int C2S_EQUIP_CRAFT_DIRECT = 100051;

	public static readonly int C2S_EQUIP_OFF_ITEM = 100052;

	public static readonly int C2S_ESERVICE_INSERT_QUESTION_FROM_CLIENT = 100053;

	public static readonly int C2S_ESERVICE_LIST_QUERY_GAME_QUESTIONS = 100054;

	public static readonly int C2S_FIND_PLAYER_BY_NAME = 100055;

	public static readonly int C2S_FRIEND_ADD = 100056;

	public static readonly int C2S_FRIEND_ADD_NAME = 100057;

	public static readonly int C2S_FRIEND_ATTR = 100058;

	public static readonly int C2S_FRIEND_LIST = 100059;

	public static readonly int C2S_FRIEND_REMOVE = 100060;

	public static readonly int C2S_GANG_APPLY = 100061;

	public static readonly int C2S_GANG_APPLY_LIST = 100062;

	public static readonly int C2S_GANG_APPOINT = 100063;

	public static readonly int C2S_GANG_APPROVE = 100064;

	public static readonly int C2S_GANG_BATTLE_BID = 100065;

	/// <summary>
	/// The values jump from 100065 to 100073 here, so 100066 through 100072 have no field, even
	/// though the names stay in alphabetical order across the jump.
	/// </summary>
	public static readonly int C2S_GANG_BATTLE_SUPPORT = 100073;

	public static readonly int C2S_GANG_BATTLE_SUPPORT_AWARD = 100074;

	public static readonly int C2S_GANG_BATTLE_SUPPORT_QUERY = 100075;

	public static readonly int C2S_GANG_BATTLE_TERRITORY_ENTER = 100076;

	public static readonly int C2S_GANG_BATTLE_TERRITORY_GET_AWARD = 100077;

	public static readonly int C2S_GANG_BATTLE_TERRITORY_QUIT = 100078;

	public static readonly int C2S_GANG_BUILD_GET_BASE_DATA = 100079;

	public static readonly int C2S_GANG_BUILD_UPGRADE_BUILDING = 100080;

	public static readonly int C2S_GANG_BUILD_UPGRADE_SKILL = 100081;

	public static readonly int C2S_GANG_CHANGE_LEADER = 100082;

	public static readonly int C2S_GANG_CHAT_MESSAGE = 100083;

	public static readonly int C2S_GANG_CREATE = 100084;

	public static readonly int C2S_GANG_DISBAND = 100085;

	public static readonly int C2S_GANG_DISMISS = 100086;

	public static readonly int C2S_GANG_DONATE = 100087;

	public static readonly int C2S_GANG_DONATE_LIST = 100088;

	public static readonly int C2S_GANG_ENTER = 100089;

	public static readonly int C2S_GANG_GET = 100090;

	public static readonly int C2S_GANG_GET_MEMBER_DATA = 100091;

	public static readonly int C2S_GANG_INTRO_MODIFY = 100092;

	public static readonly int C2S_GANG_LEVELUP = 100093;

	public static readonly int C2S_GANG_LIST = 100094;

	public static readonly int C2S_GANG_PRAY = 100095;

	public static readonly int C2S_GANG_PRAY_LIST = 100096;

	public static readonly int C2S_GANG_QUIT = 100097;

	public static readonly int C2S_GANG_REJECT = 100098;

	public static readonly int C2S_GANG_SHOP_CHARGE = 100099;

	public static readonly int C2S_GANG_SHOP_DATA_GET = 100100;

	public static readonly int C2S_GANG_SHOP_DIAMOND_FLUSH = 100101;

	public static readonly int C2S_GEM_EMBED = 100102;

	public static readonly int C2S_GEM_MAKE_SLOT = 100103;

	public static readonly int C2S_GEM_MERGE = 100104;

	public static readonly int C2S_GEM_UNLOAD = 100105;

	public static readonly int C2S_GET_PLAYER_ATTR = 100106;

	public static readonly int C2S_GET_RANDOM_ROLE = 100107;

	public static readonly int C2S_GET_SERVER_TIME = 100108;

	public static readonly int C2S_GET_SERVER_TIMESTAMP = 100109;

	public static readonly int C2S_GET_TREASURE_MARKET_LIST = 100110;

	public static readonly int C2S_HANG_ACCELERATE = 100111;

	public static readonly int C2S_HANG_ACTION = 100112;

	public static readonly int C2S_HANG_BEGIN = 100113;

	public static readonly int C2S_HANG_CANCEL = 100114;

	public static readonly int C2S_HANG_OFFLINE_ACTION = 100115;

	public static readonly int C2S_INCREASE_BAG = 100116;

	public static readonly int C2S_INCREASE_GEM_BAG = 100117;

	public static readonly int C2S_INCREASE_GODPOWER_BAG = 100118;

	public static readonly int C2S_INCREASE_RUNE_BAG = 100119;

	public static readonly int C2S_INVENTORY_REARRANGE = 100120;

	public static readonly int C2S_LOGIN = 100121;

	public static readonly int C2S_MONITOR_ALIVE = 100122;

	/// <summary>
	/// 100123 has no field between C2S_MONITOR_ALIVE and this one. The compiler does not check
	/// these numbers for uniqueness, so search the whole class before giving a free value to a new
	/// field. Two names sharing one number could not be told apart by any code that maps a number
	/// back to a name.
	/// </summary>
	public static readonly int C2S_OFFSHOP_BUY = 100124;

	public static readonly int C2S_OFFSHOP_SHOW = 100125;

	public static readonly int C2S_PING_TIME = 100126;

	public static readonly int C2S_PLAYER_BATTLE_ATTR = 100127;

	public static readonly int C2S_PLAYER_LOGOUT = 100128;

	public static readonly int C2S_PLAYER_PING_TIME = 100129;

	public static readonly int C2S_POWER_COLLECT = 100130;

	public static readonly int C2S_POWER_ENABLE_NPC = 100131;

	public static readonly int C2S_POWER_EQUIP = 100132;

	public static readonly int C2S_POWER_EXCHANGE = 100133;

	public static readonly int C2S_POWER_GENERATE = 100134;

	public static readonly int C2S_POWER_GENERATE_BATCH = 100135;

	public static readonly int C2S_POWER_LOCK = 100136;

	public static readonly int C2S_POWER_MERGE = 100137;

	public static readonly int C2S_POWER_MOVE = 100138;

	public static readonly int C2S_POWER_OFFLOAD = 100139;

	public static readonly int C2S_POWER_SELL = 100140;

	public static readonly int C2S_POWER_SELL_IN_BAG = 100141;

	public static readonly int C2S_POWER_UNLOCK = 100142;

	public static readonly int C2S_PRIVATE_CHAT_MESSAGE = 100143;

	/// <summary>
	/// After 100143 the sequence resumes at 100155, so 100144 through 100154 have no name in this
	/// class.
	/// </summary>
	public static readonly int C2S_PVP_ADD_DAYCOUNT = 100155;

	public static readonly int C2S_QUEST_ABANDON = 100156;

	public static readonly int C2S_QUEST_COMPLETE_QUEST = 100157;

	public static readonly int C2S_QUEST_DAILY_QUEST = 100158;

	public static readonly int C2S_QUEST_DAILY_QUEST_FULLSTAR = 100159;

	public static readonly int C2S_QUEST_DATA = 100160;

	public static readonly int C2S_QUEST_FINISH_DAILY_QUEST = 100161;

	public static readonly int C2S_QUEST_FINISH_DAILY_QUEST_DIRECT = 100162;

	public static readonly int C2S_QUEST_LIST = 100163;

	public static readonly int C2S_QUEST_NPC_DIALOG = 100164;

	public static readonly int C2S_QUEST_TAKE_DAILY_QUEST = 100165;

	public static readonly int C2S_QUEST_TAKE_QUEST = 100166;

	public static readonly int C2S_QUEST_UPDATE_LEVEL = 100167;

	public static readonly int C2S_RANK_LIST = 100168;

	public static readonly int C2S_RANK_SET_STATE = 100169;

	public static readonly int C2S_RECONNECT = 100170;

	public static readonly int C2S_REMOVE_BUFF = 100171;

	/// <summary>
	/// The widest gap inside the first block sits here: after 100171 the next value is 100204, so
	/// 100172 through 100203 have no field.
	/// </summary>
	public static readonly int C2S_RUNE_EMBED = 100204;

	public static readonly int C2S_RUNE_FRESH_ATTR = 100205;

	public static readonly int C2S_RUNE_INHERIT = 100206;

	public static readonly int C2S_RUNE_LOCK_ATTR = 100207;

	public static readonly int C2S_RUNE_OPEN_ATTR = 100208;

	public static readonly int C2S_RUNE_UNLOAD = 100209;

	public static readonly int C2S_SCENE_ADD_DAY_COUNT = 100210;

	public static readonly int C2S_SCENE_BATTLE_AWARD = 100211;

	/// <summary>
	/// 100212 and 100213 have no field; the value steps from 100211 straight to 100214.
	/// </summary>
	public static readonly int C2S_SCENE_PING_TIME = 100214;

	public static readonly int C2S_SCENE_PLAYER_DEAD = 100215;

	public static readonly int C2S_SCENE_RELIVE = 100216;

	public static readonly int C2S_SHOP_BUY_ITEM = 100217;

	public static readonly int C2S_SKILL_EQUIP = 100218;

	public static readonly int C2S_SKILL_GET = 100219;

	public static readonly int C2S_SKILL_UNLOAD = 100220;

	public static readonly int C2S_SKILL_UPDATE = 100221;

	public static readonly int C2S_SLOT_AWARD_LIST = 100222;

	public static readonly int C2S_SLOT_MACHINE_STATUS = 100223;

	public static readonly int C2S_SLOT_SINGLE_OPER = 100224;

	public static readonly int C2S_SLOTMACHINE_ADD_DAYCOUNT = 100225;

	public static readonly int C2S_SLOTMACHINE_NEW = 100226;

	public static readonly int C2S_SLOTMACHINE_START = 100227;

	public static readonly int C2S_SOLD_ITEM = 100228;

	/// <summary>
	/// 100229 and 100230 have no field; the value steps from 100228 to 100231.
	/// </summary>
	public static readonly int C2S_SOUL_DELETE = 100231;

	public static readonly int C2S_SOUL_DRAW = 100232;

	public static readonly int C2S_SOUL_EJECT = 100233;

	public static readonly int C2S_SOUL_EQUIP = 100234;

	public static readonly int C2S_SOUL_GET_CONTRACT = 100235;

	public static readonly int C2S_SOUL_MERGE = 100236;

	public static readonly int C2S_SOUL_POSSESS = 100237;

	public static readonly int C2S_SOUL_REFRESH = 100238;

	public static readonly int C2S_SOUL_TAME = 100239;

	public static readonly int C2S_SPRITE_ADVANCE = 100240;

	public static readonly int C2S_SPRITE_ADVANCE_PROBABILITY = 100241;

	public static readonly int C2S_SPRITE_FEED = 100242;

	public static readonly int C2S_SPRITE_GET = 100243;

	public static readonly int C2S_SPRITE_SAVE_TRAINING = 100244;

	public static readonly int C2S_SPRITE_SKILL_EQUIP = 100245;

	public static readonly int C2S_SPRITE_SKILL_GEN = 100246;

	public static readonly int C2S_SPRITE_STIRPS = 100247;

	public static readonly int C2S_SPRITE_TRAINING = 100248;

	public static readonly int C2S_STAMINA_BUY = 100249;

	public static readonly int C2S_STR_EQUIP = 100250;

	public static readonly int C2S_TEST_0 = 100251;

	/// <summary>
	/// The value jumps from 100251 to 100257, so 100252 through 100256 have no field.
	/// </summary>
	public static readonly int C2S_TOTEM_MAKEUP = 100257;

	public static readonly int C2S_UNFREEZE_SYSCD = 100258;

	public static readonly int C2S_USE_ITEM = 100259;

	public static readonly int C2S_VIP_GET_TREASURE_MARKET_LIST = 100260;

	public static readonly int C2S_WORLD_CHAT_MESSAGE = 100261;

	/// <summary>
	/// From here on the values keep rising, but the names no longer follow alphabetical order. In
	/// this later part a field's position tracks its number alone, so ascending value is the only
	/// order to keep when adding a field here.
	/// </summary>
	public static readonly int C2S_GEM_RESONANCE_COST = 100262;

	public static readonly int C2S_GEM_RESONANCE = 100263;

	public static readonly int C2S_GODWEAPON_EMBED = 100264;

	public static readonly int C2S_GODWEAPON_OFFLOAD = 100265;

	/// <summary>
	/// 100266 and 100267 have no field; the value steps from 100265 straight to 100268.
	/// </summary>
	public static readonly int C2S_GODWEAPON_HANG = 100268;

	public static readonly int C2S_GODWEAPON_ADD_SECNE_COUNT = 100269;

	public static readonly int C2S_SOUL_DISPLAY = 100270;

	public static readonly int C2S_CLIENT_TIME = 100271;

	public static readonly int C2S_SOUL_INHERIT = 100272;

	public static readonly int C2S_CONVOY_ENTER = 100273;

	public static readonly int C2S_CONVOY_REFRESH = 100274;

	public static readonly int C2S_CONVOY_BEGIN = 100275;

	public static readonly int C2S_CONVOY_DIRECT_COMPLETE = 100276;

	public static readonly int C2S_CONVOY_DRAW_AWARD = 100277;

	public static readonly int C2S_CONVOY_WREST = 100278;

	public static readonly int C2S_CONVOY_WREST_END = 100279;

	public static readonly int C2S_CONVOY_LOG = 100280;

	/// <summary>
	/// After 100280 the numbering picks up again at 100300, and from there to 100358 every value
	/// has a field, with no gaps.
	/// </summary>
	public static readonly int C2S_PVE_CREATE_ROOM = 100300;

	public static readonly int C2S_PVE_ENTER_ROOM = 100301;

	public static readonly int C2S_PVE_GAME_END = 100302;

	public static readonly int C2S_PVE_GAME_NEXT_ORDER = 100303;

	public static readonly int C2S_PVE_GAME_SCENE_LOADED = 100304;

	public static readonly int C2S_PVE_GET_ROOM_LIST = 100305;

	public static readonly int C2S_PVE_LEAVE_ROOM = 100306;

	public static readonly int C2S_PVE_OPERATE_ROOM_SEAT = 100307;

	public static readonly int C2S_PVE_PLAYER_DEAD = 100308;

	public static readonly int C2S_PVE_PLAYER_DEAD_RELIVE = 100309;

	public static readonly int C2S_PVE_ROOM_START = 100310;

	public static readonly int C2S_ROOM_BROADCAST = 100311;

	public static readonly int C2S_ROOM_ENTER_ROOM = 100312;

	public static readonly int C2S_ROOM_FAST_ENTER_ROOM = 100313;

	public static readonly int C2S_ROOM_GAME_LOAD = 100314;

	public static readonly int C2S_ROOM_KICK_ROLE = 100315;

	public static readonly int C2S_ROOM_LIST = 100316;

	public static readonly int C2S_ROOM_MOVE_SEAT = 100317;

	public static readonly int C2S_ROOM_OUT_ROOM = 100318;

	public static readonly int C2S_ROOM_PLAYER_DEAD = 100319;

	public static readonly int C2S_ROOM_PLAYER_READY = 100320;

	public static readonly int C2S_ROOM_PLAYER_UNREADY = 100321;

	public static readonly int C2S_ROOM_PVP_AWARD = 100322;

	public static readonly int C2S_ROOM_PVP_ENTER_MATCH = 100323;

	public static readonly int C2S_ROOM_PVP_OPEN_ROOM = 100324;

	public static readonly int C2S_ROOM_PVP_QUIT_MATCH = 100325;

	public static readonly int C2S_ROOM_PVP_TIMEUP_SUMMARY = 100326;

	public static readonly int C2S_ROOM_QUIT = 100327;

	public static readonly int C2S_ROOM_START_GAME = 100328;

	/// <summary>
	/// The ROOOM_ fields from 100329 to 100342 are separate members from the ROOM_ fields at 100311
	/// to 100328, and each has its own value. Code that matches a number from one group will not
	/// match the similarly named field in the other, so the exact spelling decides which number is
	/// used.
	/// </summary>
	public static readonly int C2S_ROOOM_CREATE = 100329;

	public static readonly int C2S_ROOOM_ENTER = 100330;

	public static readonly int C2S_ROOOM_FAST_ENTER = 100331;

	public static readonly int C2S_ROOOM_KICK_PLAYER = 100332;

	public static readonly int C2S_ROOOM_LIST = 100333;

	public static readonly int C2S_ROOOM_OPERATE_SEAT = 100334;

	public static readonly int C2S_ROOOM_PLAYER_DEAD = 100335;

	public static readonly int C2S_ROOOM_PLAYER_READY = 100336;

	public static readonly int C2S_ROOOM_PLAYER_UNREADY = 100337;

	public static readonly int C2S_ROOOM_QUIT = 100338;

	public static readonly int C2S_ROOOM_QUIT_GAME = 100339;

	public static readonly int C2S_ROOOM_SCENE_LOADED = 100340;

	public static readonly int C2S_ROOOM_SCENE_PASSED = 100341;

	public static readonly int C2S_ROOOM_START_GAME = 100342;

	/// <summary>
	/// A second group of C2S_GANG_BATTLE_ names starts here at 100343. It is numbered apart from
	/// the first group at 100065 and 100073 through 100078, so names sharing that prefix do not
	/// have contiguous values.
	/// </summary>
	public static readonly int C2S_GANG_BATTLE_ENTER = 100343;

	public static readonly int C2S_GANG_BATTLE_KICKOFF_PLAYER = 100344;

	public static readonly int C2S_GANG_BATTLE_PLAYER_LIFE = 100345;

	public static readonly int C2S_GANG_BATTLE_PLAYER_LIST = 100346;

	public static readonly int C2S_GANG_BATTLE_PLAYER_STATE = 100347;

	public static readonly int C2S_GANG_BATTLE_PVP_START = 100348;

	public static readonly int C2S_GANG_BATTLE_QUIT = 100349;

	public static readonly int C2S_SCENE_ENTER_SCENE = 100350;

	public static readonly int C2S_SCENE_OUT_SCENE = 100351;

	public static readonly int C2S_ARENA_START = 100352;

	public static readonly int C2S_GODWEAPON_ENTER_SCENE = 100353;

	public static readonly int C2S_GODWEAPON_OUT_SCENE = 100354;

	public static readonly int C2S_SOUL_CHALLENGE_BEGIN = 100355;

	public static readonly int C2S_SOUL_CHALLENGE_END = 100356;

	public static readonly int C2S_ACTIVITY_ENTER_SCENE = 100357;

	public static readonly int C2S_ACTIVITY_OUT_SCENE = 100358;

	/// <summary>
	/// The values leave the 1000xx range here and jump to 101000, leaving 100359 through 100999
	/// without a field. Each later group sits in its own thousand (101xxx, 102xxx, 103xxx, 104xxx,
	/// 105xxx and 107xxx), and no field uses any value from 106000 to 106999.
	/// </summary>
	public static readonly int C2S_SNS_SEND = 101000;

	public static readonly int C2S_SNS_INIT = 101001;

	public static readonly int C2S_CLEAR_ROLE = 101002;

	public static readonly int C2S_GIFTSHOP_BUY_ITEM = 101003;

	/// <summary>
	/// Within the 101000 group the values jump from 101003 to 101011, so 101004 through 101010 have
	/// no field. The rest of the group runs without gaps up to 101020.
	/// </summary>
	public static readonly int C2S_CHAT_MESSAGE_BY_GM = 101011;

	public static readonly int C2S_CHAT_MESSAGE_TO_GM = 101012;

	public static readonly int C2S_TL_OPEN = 101013;

	public static readonly int C2S_TLAWARD_SHOW = 101014;

	public static readonly int C2S_TLAWARD_GET = 101015;

	public static readonly int C2S_TL_REFRESH = 101016;

	public static readonly int C2S_TL_SELL = 101017;

	public static readonly int C2S_QUICK_LOGIN_IOS = 101018;

	public static readonly int C2S_TL_SHOW = 101019;

	public static readonly int C2S_MANAGER_AUTH = 101020;

	/// <summary>
	/// The 102000 group runs from 102001 to 102020 with every value taken, and no field uses 102000
	/// itself.
	/// </summary>
	public static readonly int C2S_PANDORABOX_SMELT = 102001;

	public static readonly int C2S_PANDORABOX_OPEN = 102002;

	public static readonly int C2S_PANDORABOX_CHANGE = 102003;

	public static readonly int C2S_PANDORABOX_ADD_DIAMOND = 102004;

	public static readonly int C2S_NEW_OCCUPATION_TASK_SUBMIT = 102005;

	public static readonly int C2S_EARLYACTIVITY_GET_INFO = 102006;

	public static readonly int C2S_EARLYACTIVITY_DRAW = 102007;

	public static readonly int C2S_EARLYACTIVITY_DISPLAY = 102008;

	public static readonly int C2S_EARLYACTIVITY_OPTION_DISPLAY = 102009;

	public static readonly int C2S_WORLDWAR_ENTER = 102010;

	public static readonly int C2S_WORLDWAR_QUIT = 102011;

	public static readonly int C2S_WORLDWAR_SCOREGAME_MATCH = 102012;

	public static readonly int C2S_WORLDWAR_RANKINGGAME_READY = 102013;

	public static readonly int C2S_WORLDWAR_SCOREGAME_MATCH_CANCEL = 102014;

	public static readonly int C2S_WORLDWAR_RANKINGGAME_READY_CANCEL = 102015;

	public static readonly int C2S_WORLDWAR_INCREASE_SCOREGAME_MAX = 102016;

	public static readonly int C2S_GANGTERRITORY_CHECK_SUPPORT_AWARD = 102017;

	public static readonly int C2S_WORLDWAR_SCORERANK_AWARD = 102018;

	public static readonly int C2S_WORLDWAR_RANKINGGAME_RANK_AWARD = 102019;

	public static readonly int C2S_MONTHCARD_DAILY_AWARD = 102020;

	/// <summary>
	/// Four consecutive values, 103001 through 103004, make up this group; 103000 has no field.
	/// </summary>
	public static readonly int C2S_WORLDCONSUME_RANKLIST = 103001;

	public static readonly int C2S_WORLDCONSUME_STEPAWARD = 103002;

	public static readonly int C2S_WORLDCONSUME_CONF = 103003;

	public static readonly int C2S_WORLDCONSUME_GETAWARD = 103004;

	/// <summary>
	/// Only one field lives in the 104000 range, and it takes 104002 rather than 104000 or 104001.
	/// </summary>
	public static readonly int C2S_WORLDWAR_PVI_END = 104002;

	/// <summary>
	/// The 105000 range holds just two fields, 105000 and 105001, which follow each other directly.
	/// </summary>
	public static readonly int C2S_GET_SERVER_LOCAL_TIME = 105000;

	public static readonly int C2S_APP_MSG_PUSH = 105001;

	/// <summary>
	/// This is the largest numbered code in the class, 107000, and the only one in its thousand.
	/// </summary>
	public static readonly int C2S_GANG_GET_TERRITORY_COUNTDOWN = 107000;

	/// <summary>
	/// MAX is 107001, exactly one above 107000, the largest value among the other fields, so every
	/// one of them satisfies value &lt; MAX. A field given 107001 or more would break that relation
	/// unless MAX is raised along with it. Because the values start at 100001 and have many gaps,
	/// MAX is not a count of fields. A table indexed directly by code would need MAX slots, and
	/// most of them would match no name.
	/// </summary>
	public static readonly int MAX = 107001;
}
