/// <summary>
/// 场景里一个战斗对象：属性和它的各控制
/// </summary>
public class ModelGameObject
{
    /// <summary>
    /// SceneControl.AddMPlayer sets these to components on one new GameObject and gives every
    /// control on it this object as its Data.
    /// </summary>
    public ActionControl CAction;
    public MoveControl CMove;
    public UnderAttackControl CUnderAttack;

    /// <summary>
    /// 消失中（看不到、选不中）
    /// </summary>
    public bool Disappear;
    /// <summary>
    /// Starts true for a new object.
    /// </summary>
    public bool CanAttack = true;

    public int Level;

    /// <summary>
    /// 生命上限
    /// </summary>
    public int Life;

    //buff 加上的属性
    public int AddedPhysics_Attack;
    public int AddedMagic_Attack;
    public int AddedStunt_Attack;
    public int AddedPhysics_Defence;
    public int AddedMagic_Defence;
    public int AddedStunt_Defence;
    public int AddedHit;
    public int AddedDuck;
    public int AddedCrt;
    public int AddedDamage;
}
