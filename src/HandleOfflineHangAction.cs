/*
 * Routes two client events into the UI. Offline hang results activate the auto-fight panel and
 * hand it all the data. A GM-popup event sets the client's bShowPopGmBtn flag, and the button
 * mirrors that flag, which is reapplied in OnEnable. Subscriptions live from Awake to OnDestroy,
 * so events still arrive while the object is disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using net_protocol;

public class HandleOfflineHangAction : MonoBehaviour
{
    public GameObject	m_AutoFight;
    
    public GameObject PopGmBtn;
    void OnEnable()
    {
        ShowPopGm();
    }
	// Use this for initialization
	void Awake ()
    {
        Singleton<Client>.Instance.PopGmBtn += PopUpGmBtn;

		Singleton<Client>.Instance.HangOfflineAction += OnOfflineAction;
    }
    void OnDestroy()
    {
        Singleton<Client>.Instance.PopGmBtn -= PopUpGmBtn;

		Singleton<Client>.Instance.HangOfflineAction -= OnOfflineAction;
    }

	#region OnHangOfflineAction
    void OnOfflineAction(int sceneid, int totalcount, int actioncount, int interval, int lefttime, List<PBHangAward> awards, List<PBMonsterCount> monsters)
	{
		// The panel is activated before the lookup because GetComponentInChildren skips inactive
		// objects by default.
		m_AutoFight.SetActiveRecursively(true);
		AutoFightControl cf = m_AutoFight.GetComponentInChildren<AutoFightControl>();
		cf.HandleOfflineAction(sceneid, totalcount, actioncount, interval, lefttime, awards, monsters);
	}
	#endregion
	void PopUpGmBtn()
	{
		Singleton<Client>.Instance.bShowPopGmBtn = true;
		ShowPopGm();
	}
	void ShowPopGm()
	{
		PopGmBtn.SetActiveRecursively( Singleton<Client>.Instance.bShowPopGmBtn);
	}
	void OnPopGmBtn()
	{
		Client.DoUINodeShow("GMrelationUI",true);
		// Clearing the shared flag hides the button until the next GM-popup event.
		Singleton<Client>.Instance.bShowPopGmBtn = false;
		ShowPopGm();
	}
}
