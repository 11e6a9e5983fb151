/*
 * Holds the attributes of the scene the player is entering. Its Enter methods set the scene type,
 * subtype, scene id and room, then ask Client to load the shared "PVPScene" level asynchronously.
 * The methods differ in which fields they overwrite and which client state they pass, so any field
 * a method skips keeps its value from earlier use.
 */
using System.Collections.Generic;
/// <summary>
/// 场景属性
/// </summary>
public class SceneAttibute
{
    private int m_SceneId;//场景Id
    public int ID
    { 
        get
        {
            return m_SceneId;
        }
        set
        {
            m_SceneId = value;
        }
    }

    private int m_iRoomId;//房间Id
    public int RoomId
    { 
        get
        {
            return m_iRoomId;
        }
        set
        {
            m_iRoomId = value;
        }
    }
    private bool m_bIsPveMoreServer;               /*是(true)否(false)属于多人服务端*/
    public bool IsPveMoreServer
    { 
        get
        {
            return m_bIsPveMoreServer;
        }
        set
        {
            m_bIsPveMoreServer = value;
        }
    }
    private float m_SpriteExpMultiple;//仙宠经验倍数，默认为1.0f
    public float SpriteExp
    {
        get
        {
            return m_SpriteExpMultiple;
        }
        set
        {
            m_SpriteExpMultiple = value;
        }
    }
    /// <summary>
    /// No Enter method here sets this flag, including EnterPveTower.
    /// </summary>
    public bool IsTower = false;
    private int m_eSceneType;  //关卡类型,0:PVE, 1:PVPVE, 2:PVP
    public int Type
    {
        get
        {
            return m_eSceneType;
        }
        set
        {
            m_eSceneType = value;
        }
    }
    private int m_iPVeOneType; //关卡子类型 0:主线或精英 1:神器之力副本 2:公会之战  的公共场景
     public int PveOne_Type
    {
        get
        {
            return m_iPVeOneType;
        }
        set
        {
            m_iPVeOneType = value;
        }
    }

    private int m_eSceneLevel;  //难度,0:普通,1:精英,2:BOSS

     public int Level
    {
        get
        {
            return m_eSceneLevel;
        }
        set
        {
            m_eSceneLevel = value;
        }
    }

    /// <summary>
    /// 通关奖励
    /// </summary>
    private List<net_protocol.PBAward> m_Awards;
    public List<net_protocol.PBAward> Award
    {
        get
        {
            return m_Awards;
        }
        set
        {
            m_Awards = value;
        }
    }

    /// <summary>
    /// 扫荡次数
    /// </summary>
    private float m_Extra;
    public float Extra
    {
        get
        {
            return m_Extra;
        }
        set
        {
            m_Extra = value;
        }
    }

    /// <summary>
    /// 是否已领取
    /// </summary>
    private int m_IsAwarded;
    public int IsAwarded
    {
        get
        {
            return m_IsAwarded;
        }
        set
        {
            m_IsAwarded = value;
        }
    }


    /// <summary>
    /// Resets type and subtype for a single-player entry but keeps the current ID and RoomId, so ID
    /// must be set before calling.
    /// </summary>
    public void Enter()
    {
        m_eSceneType = 0;
        m_iPVeOneType = 0;
        Singleton<Client>.Instance.AsyncLoadLevel("PVPScene", EClientState.E_CS_PVEOne);
    }

    /// <summary>
    /// 进入PVM。
    /// </summary>
    /// <param name="roomId">室ID</param>
    /// <param name="sceneId">场景ID</param>
    public void EnterPveMoreGame(int roomId, int sceneId)
    {
        // Type 1 marks this as a multiplayer entry; PveOne_Type is left unchanged.
        m_eSceneType = 1;
        m_SceneId = sceneId;
        m_iRoomId = roomId;
        Singleton<Client>.Instance.AsyncLoadLevel("PVPScene", EClientState.E_CS_PVEMulity);
    }

    public void EnterPveTower( int sceneId)
    {
        // Room 0 means no room is used for the tower; PveOne_Type keeps its previous value.
        m_eSceneType = 1;
        m_SceneId = sceneId;
        m_iRoomId = 0;
        Singleton<Client>.Instance.AsyncLoadLevel("PVPScene", EClientState.E_CS_Tower);
    }
    /// <summary>
    /// 进入到怪物攻城的场景
    /// </summary>
    /// <param name="sceneId">场景id</param>
    public void EnterMonsterAttack( int sceneId)
    {
        // Resets subtype and room, so no value from a previous multiplayer or god-power entry
        // carries into the activity state.
        m_eSceneType = 0;
        m_iPVeOneType = 0;
        m_SceneId = sceneId;
        m_iRoomId = 0;
        Singleton<Client>.Instance.AsyncLoadLevel("PVPScene", EClientState.E_CS_Activity);
    }

    /// <summary>
    /// 进入神器副本场景 1专属神权副本
    /// </summary>
    /// <param name="sceneID"></param>
    public void EnterGodPowerScene(int sceneID)
    {
        m_eSceneType = 0;
        // Subtype 1 marks the god-weapon power dungeon; RoomId keeps its previous value.
        m_iPVeOneType = 1;
        m_SceneId = sceneID;
        Singleton<Client>.Instance.AsyncLoadLevel("PVPScene", EClientState.E_CS_PVEOne);
    }
}
