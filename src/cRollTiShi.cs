/*
 * Holds one scrolling notice line: its label, its tween, a free flag and a link to the companion
 * line. The constructor disables the tween and places the label at startpos. reset clears the text
 * and channel flag and frees the line for reuse.
 */
using UnityEngine;

public class cRollTiShi
{	
	//构造函数
	public cRollTiShi(UILabel label,Vector3 startpos) {
		mLabel = label;
		if(mLabel != null)//初始化
		{
			mLabelTransCom = mLabel.GetComponent<TweenTransform>();
			mLabelTransCom.enabled = false;
			mLabel.transform.localPosition = startpos;
			mLabelTransCom.from.transform.localPosition = new Vector3(startpos.x,0,-1);
		}
		mFree = true;
	}

	//成员变量
	//Label容器
	public UILabel mLabel;
	//用于在滚动显示中控制每一个滚动文本是否比其他可用
	public bool mFree;
	//区分两个频道
	public bool mSysMsg;
    //动画
    public TweenTransform mLabelTransCom;
	//另外一行滚动文本
	public cRollTiShi mAnother;
	//属性
	//获取漂浮字体所在Label的总长度
	public int mLabelWidth { get {return (int)(mLabel.relativeSize.x * mLabel.font.size);}}

	//方法:重置位置
	public void reset(Vector3 pos)
	{
		mLabel.text = string.Empty;
		mSysMsg     = false;
        mFree       = true;
        mLabelTransCom.Reset();
        mLabel.transform.localPosition = pos;
    }
}
