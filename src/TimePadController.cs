using UnityEngine;

[ExecuteInEditMode]
public class TimePadController : MonoBehaviour {
	public TimePadAsset TimePad;
	public bool AutoPlay = true;
	bool mPlaying = true;
	// Use this for initialization
	void Start () {		
		mPlaying = AutoPlay;
	}
	
	// Update is called once per frame
	void Update () {
		if (TimePad != null && mPlaying)
		{
			TimePad.UpdateTimeLine(Time.deltaTime);
		}
	}
	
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
		mPlaying = false;
	}
}
