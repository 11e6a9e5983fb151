using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

///时间线组合
class ComplexData
{
	public virtual float Evaluate(float time)
	{
		return 0;
	}
}

class FixData : ComplexData
{
	public float data;

	public override float Evaluate(float time)
	{
		return data;
	}
}

class NearlyData : ComplexData
{
}

class OneTimePoint
{
}

[System.Serializable]
public class TimeFrame
{
	public float mTime;
	public Vector3 mValue;
	public TimeFrame(float time, Vector3 v)
	{
		mTime = time;
		mValue = v;
	}
}

[System.Serializable]
public class TimeLine
{	
	[SerializeField]
	List<TimeFrame> mTimeFrames = new List<TimeFrame>();
	GameObject mGObj;
	public string mProperty;//属性名称
	
	public PropertyInfo mPropertyInfo;
	
	/// <summary>
	/// A transform property that does not exist leaves mPropertyInfo null, and Update then does
	/// nothing.
	/// </summary>
	public TimeLine(GameObject obj, string property)
	{
		mGObj = obj;
		// Only public properties on the Transform type are found, for example "localPosition".
		mPropertyInfo = mGObj.transform.GetType().GetProperty(property);
		AddTimeFrame(new TimeFrame(0, new Vector3(0,0,0)));
		AddTimeFrame(new TimeFrame(1000,new Vector3(100,0,0)));
	}
	
	public void Update(float time)
	{
		if (mPropertyInfo != null)
		{
			// The time argument is ignored, and the property is always set to (100,0,0).
			mPropertyInfo.SetValue(mGObj.transform, new Vector3(100,0,0), null);
		}
	}

	public void AddTimeFrame(TimeFrame tf)
	{
		mTimeFrames.Add(tf);
	}
	
	public override string ToString()
	{
		return mProperty;
	}
}
