/// <summary>
/// 引导触发器事件(如：打开面板、获得经验、战斗开始等)的静态数据库
/// </summary>
public class GuideTriggerEvent : System.IComparable
{
	public GuideTrigger type;
	public int priority;
	public int guidehintid;
	public string param1;
    public string param2;

    /// <summary>
    /// 比较两个GuideTriggerEvent的优先级
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    int System.IComparable.CompareTo(object obj)
    {
        GuideTriggerEvent otherEvent = obj as GuideTriggerEvent;
        // Sorting puts higher priority first: priorities 5 and 2 order as 5, 2. An argument that
        // is null or not a GuideTriggerEvent makes the priority read throw.
        if (this.priority > otherEvent.priority)
        {
            return -1;
        }
        else if (this.priority < otherEvent.priority)
        {
            return 1;
        }
        return 0;
    }
}
