/// <summary>
/// Table of server-to-client message codes that the client handles. Each value goes on the wire as
/// a numeric message type, so the client and server must agree on every number.
/// </summary>
public class NetOpcodes_S2CEnum
{
	public static readonly int S2C_BIND_DEVICE_PASSPORT = 200033;

	public static readonly int S2C_CHANGE_PWD = 200036;

	public static readonly int S2C_GM_POP = 200090;

	public static readonly int S2C_HANG_OFFLINE_ACTION = 200095;

	public static readonly int S2C_LOGIN = 200121;

	public static readonly int S2C_ROLE_LEVEL = 200490;

	public static readonly int S2C_GODWEAPON_LIST = 200500;

	public static readonly int S2C_GODWEAPON_UPDATE = 200501;

	public static readonly int S2C_GODWEAPON_DELETE = 200502;

	public static readonly int S2C_ITEM_CREATED = 200540;

	public static readonly int S2C_ITEM_SET = 200541;

	public static readonly int S2C_ITEM_DELETED = 200542;

	public static readonly int S2C_SCENE_BATTLE_AWARD = 200211;

	public static readonly int S2C_SNS_AWARD = 200530;

	public static readonly int S2C_SNS_INIT = 201001;
}
