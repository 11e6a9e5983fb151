using UnityEngine;
using System.Collections.Generic;

public class TimePadAsset : ScriptableObject
{
	float mLength;
	float mCurrentTime;
	
	[SerializeField]
	List<TimeObject> mObjects = new List<TimeObject>();
	
	/// <summary>
	/// The same GameObject is never added twice.
	/// </summary>
	public void AddGameObject(GameObject go)
	{
		foreach(TimeObject to in mObjects)
			if (to.gameobject == go) {
				return;
			}
		
		mObjects.Add(new TimeObject(go));				
	}
	
	/// <summary>
	/// The pad's length is the last frame time of its timelines; time wraps at the end.
	/// </summary>
	public void UpdateTimeLine(float deltatime)
	{
		mLength = 0;
		foreach(TimeObject to in mObjects)
		{
			to.Update(mCurrentTime);
			mLength = System.Math.Max(mLength, to.length);
		}
		mCurrentTime += deltatime;
		if (mCurrentTime > mLength)
		{
			mCurrentTime = mCurrentTime - mLength;
		}
	}
	
	public List<TimeObject> objects
	{
		get
		{
			return mObjects;
		}
	}
	
	void OnEnable() {
		if (mObjects.Count > 0)
			Debug.Log(mObjects[0].gameobject);
	}
}
