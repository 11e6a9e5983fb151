/*
 * Fills one page of activity cells, found under this object, from the client's activity list in
 * pages of perPageSize entries. On the first page it also clicks the first cell once at start. The
 * cell array is looked up once and then cached.
 */
using UnityEngine;

public class ActivityPageControl : MonoBehaviour
{
	public int perPageSize = 4;
	
	ActivityItemCell[] 		m_Items = null;
	
	public int 				page = 0;
	
	ActivityItemCell[] GetItemIconSells()
	{
		if ( m_Items == null )
		{
			m_Items = gameObject.transform.GetComponentsInChildren< ActivityItemCell >();
		}
		
		return m_Items;
	}
	
	public int 	GetStartID()
	{
		return page * perPageSize;
	}
	
	public int 	GetEndID()
	{
		return ( page + 1 ) * perPageSize - 1;
	}
	
	// Use this for initialization
	void Start ()
	{
		RefreshItem();
		
		ActivityItemCell[] iss = GetItemIconSells();
		if (page == 0)
			iss[0].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	void RefreshItem ()
	{
		ActivityItemCell[] iss = GetItemIconSells();
		iss[0].Clear();
		foreach ( ActivityItemCell i in iss )
			i.Clear();
		
		int si = GetStartID();
		
		int ed = GetEndID();
		
	    // With perPageSize 4 and page 1 the range is 4..7; with 6 activities the loop stops at 5,
	    // filling cells 0 and 1 and leaving the other cells cleared.
	    for ( int i = si; i <= Mathf.Min ( ed, ( Client.ActivityMgr.ActivityList.Count - 1 ) ); ++i )
		{
			Activity ac = Client.ActivityMgr.ActivityList[ i ] as Activity;
						
		    iss[ i % perPageSize ].Init( ac );
		}
	}
}
