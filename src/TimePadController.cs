using UnityEngine;

[ExecuteInEditMode]
public class TimePadController : MonoBehaviour {
	public TimePadAsset TimePad;
	public bool AutoPlay = true;
	bool mPlaying = true;
	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
		if (TimePad != null)
		{
			// fixedDeltaTime is used here even though Update runs every frame, and with
			// ExecuteInEditMode this also runs in the editor.
			TimePad.UpdateTimeLine(Time.fixedDeltaTime);
		}
	}
	
	/// <summary>
	/// mPlaying is not read, so Play and Stop have no effect on updates.
	/// </summary>
	public void Play()
	{
		mPlaying = true;
	}
	
	public void Stop()
	{
		mPlaying = false;
	}
	
	public void Pause()
	{
	}
}
