/*
 * Groups the timelines that drive one GameObject and advances them together, setting each to the
 * same time on Update.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TimeObject
{
	[SerializeField]
	GameObject mGObj;
	
	[SerializeField]
	List<TimeLine> mTimeLines = new List<TimeLine>();
	
	public TimeObject(GameObject go)
	{
		mGObj = go;
	}
	
	public GameObject gameobject
	{
		get
		{
			return mGObj;
		}
	}
	
	public void AddTimeLine(TimeLine tl)
	{
		mTimeLines.Add(tl);
	}
	
	/// <summary>
	/// The last frame time of its timelines.
	/// </summary>
	public float length
	{
		get
		{
			float l = 0;
			foreach(TimeLine tl in mTimeLines)
				l = System.Math.Max(l, tl.length);
			return l;
		}
	}
	
	public void Update(float t)
	{
		// Timelines run in the order they were added, so when two drive the same property, the
		// later one wins.
		foreach(TimeLine tl in mTimeLines)
			tl.Update(t);
	}
}
