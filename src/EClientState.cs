/// <summary>
/// 客户端状态
/// </summary>
public enum EClientState
{
    /// <summary>
    /// Being the first value, this is also the default for a new field of this type.
    /// </summary>
    E_CS_GameHall,
    E_CS_PVEOne,
    E_CS_PVEMulity,
    E_CS_Tower,
    E_CS_Activity,
    E_CS_PVPUI,
    E_CS_StoreHouse,
    E_CS_GuardianShip,
}
