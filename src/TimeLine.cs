/*
 * Animates one Vector3 property of a GameObject's Transform along keyframes, setting it by
 * reflection on each Update. A new TimeLine finds the property by name on the Transform's runtime
 * type. It starts with two frames: (0,0,0) at time 0 and (100,0,0) at time 1000.
 */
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
	
	public TimeLine(GameObject obj, string property)
	{
		mGObj = obj;
		mProperty = property;
		// A name with no public property leaves mPropertyInfo null, and Update then does nothing;
		// the property must take a Vector3, or SetValue throws.
		mPropertyInfo = mGObj.transform.GetType().GetProperty(property);
		AddTimeFrame(new TimeFrame(0, new Vector3(0,0,0)));
		AddTimeFrame(new TimeFrame(1000,new Vector3(100,0,0)));
	}
	
	/// <summary>
	/// Sets the property to the value at time: linear between the frames around it, held past
	/// the first and the last.
	/// </summary>
	public void Update(float time)
	{
		if (mPropertyInfo != null)
		{
			TimeFrame before = null;
			TimeFrame after = null;
			foreach(TimeFrame tf in mTimeFrames)
			{
				if (tf.mTime <= time && (before == null || tf.mTime > before.mTime))
					before = tf;
				if (tf.mTime > time && (after == null || tf.mTime < after.mTime))
					after = tf;
			}
			// With the default frames, time 250 gives (25,0,0), and any time from 1000 on holds
			// (100,0,0).
			Vector3 v = before == null ? after.mValue : after == null ? before.mValue
				: Vector3.Lerp(before.mValue, after.mValue, (time - before.mTime) / (after.mTime - before.mTime));
			mPropertyInfo.SetValue(mGObj.transform, v, null);
		}
	}
	
	public float length
	{
		get
		{
			// Frames need not be in order, so the length is found by scanning them; it is 0 when
			// there are no frames.
			float l = 0;
			foreach(TimeFrame tf in mTimeFrames)
				l = System.Math.Max(l, tf.mTime);
			return l;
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
