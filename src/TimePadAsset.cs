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
	
	public void UpdateTimeLine(float deltatime)
	{
		foreach(TimeObject to in mObjects)
		{
			to.Update(mCurrentTime);
			// Time moves forward once per object, so with several objects one call adds deltatime
			// several times.
			mCurrentTime += deltatime;
			if (mCurrentTime > mLength)
			{
				// mLength is never set and stays 0, so any positive time wraps down to the amount
				// just added.
				mCurrentTime = mCurrentTime - mLength;
			}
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
