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
	/// This does nothing yet, so the timelines it holds are never evaluated.
	/// </summary>
	public void Update(float t)
	{
	}
}
