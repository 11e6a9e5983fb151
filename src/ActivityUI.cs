/*
 * Shows details for the activity picked in a list of cells: its time, description and award go to
 * three labels. The enter button opens that activity's scene or UI node, or sends its network
 * request. Left and right arrows page the list through a page controller, and the arrows are
 * recomputed every frame from the controller's last page. The selected cell is stored in
 * SelecItemCell, which is set from outside through SetSelectItemCell.
 */
using UnityEngine;

public class ActivityUI : MonoBehaviour
{
	private ActivityItemCell SelecItemCell = null;
	
	public  UIPageController 	pageContoler;
	public  ActivityItemCell[]   itemCells;
	
	public  UILabel 		lbl_time;
	public  UILabel 		lbl_desc;
	public  UILabel 		lbl_award;
		
	public  	GameObject 	EnterBtn;
	public 		GameObject	LeftBtn;
	public 		GameObject 	RightBtn;
	
	private		int			m_iPage = 0;
	
	public ActivityItemCell GetSelectItemCell()
	{
		return SelecItemCell;
	}
	
	public void SetSelectItemCell(ActivityItemCell cell)
	{
		SelecItemCell = cell;
	}
	
	void RefreshSelect()
	{
		// The labels keep their old text when no cell is selected, or when the selected cell has
		// no activity.
		if ( SelecItemCell != null && SelecItemCell.AC != null )
		{
			lbl_time.text  = SelecItemCell.AC.time;
			lbl_desc.text = SelecItemCell.AC.Desc;
			lbl_award.text = SelecItemCell.AC.award;
		}
	}
	
	void Awake()
	{
		// This matches m_iPage starting at 0: on the first page only the right arrow shows, so
		// RefreshArrow has nothing to change until the page moves.
		LeftBtn.SetActiveRecursively( false );
		RightBtn.SetActiveRecursively( true );
	}
	
	void OnDestroy()
	{
		SelecItemCell = null;
	}
	
	void OnSelectItemCell( ActivityItemCell itemcell )
	{
		// Every cell is deselected and the enter button shown first; then only the given cell is
		// marked, and for activity ID 6 the button is hidden again.
		for (int i = 0;i < itemCells.Length; i++)
		{
			itemCells[i].Select( false );
		}
		
		EnterBtn.SetActiveRecursively( true );
		
		itemcell.Select( true );
		
		// This check and RefreshSelect read SelecItemCell, not the itemcell argument, so the
		// selection must already be stored through SetSelectItemCell for them to describe the new
		// cell.
		if (SelecItemCell.AC.ID == 6)
		{
			EnterBtn.SetActiveRecursively( false );
		}
		
		RefreshSelect();
		
	}
	
	void RefreshArrow()
	{	
		// The arrows are rebuilt only when the page changes.
		if( m_iPage != pageContoler.GetLastPage() )
		{
			if( pageContoler.GetLastPage() == 0 )
			{
				LeftBtn.SetActiveRecursively( false );
				RightBtn.SetActiveRecursively( true );
			}
			else if( pageContoler.GetLastPage() == pageContoler.pages.Length -1 )
			{
				LeftBtn.SetActiveRecursively( true );
				RightBtn.SetActiveRecursively( false );
			}
			else
			{
				LeftBtn.SetActiveRecursively( true );
				RightBtn.SetActiveRecursively( true );
			}
			
			m_iPage = pageContoler.GetLastPage();
		}
	}
	
	void OnArrowLeft()
	{
		// The target page is the controller's last page minus one; the controller does the turn,
		// and the arrows update here or on the next Update.
		pageContoler.SendMessage( "OnTurnToPage", pageContoler.GetLastPage() - 1, SendMessageOptions.DontRequireReceiver );
		RefreshArrow();		
	}
	
	// Update is called once per frame
	void Update ()
	{
			RefreshArrow();
	}
	
	void OnArrowRight()
	{
		pageContoler.SendMessage( "OnTurnToPage", pageContoler.GetLastPage() + 1, SendMessageOptions.DontRequireReceiver );
		RefreshArrow();
	}
	
	void OnEnter()
	{
		if ( SelecItemCell != null )
		{
			// A role below the activity's level gets a system text, and nothing is entered.
			if( Client.ClientRole.level < SelecItemCell.AC.Lv )
			{
				Client.ShowSystemText( EClientText.E_CT_1100 );
				return;
			}
			// The ID is cast to ENUM_ACTIVITY. Each known value loads its own scene with a
			// matching client state, shows a UI node or sends a network message, and any other ID
			// does nothing.
			switch ( (ENUM_ACTIVITY)SelecItemCell.AC.ID)
			{
				case ENUM_ACTIVITY.ENUM_ACTIVITY_PVP:
					{
						Singleton<Client>.Instance.AsyncLoadLevel( "PVPUI", EClientState.E_CS_PVPUI );
					}
					break;
				case ENUM_ACTIVITY.ENUM_ACTIVITY_HAPPYTRIGER:
					{				
						Client.DoUINodeShow("HappyTigerUI", true);
					}
					break;
				case ENUM_ACTIVITY.ENUM_ACTIVITY_PVE:
					{
						Singleton<Client>.Instance.AsyncLoadLevel("PVEMore", EClientState.E_CS_PVEMulity);
					}
					break;
				case ENUM_ACTIVITY.ENUM_ACTIVITY_SLZT:
					{
						Singleton<Client>.Instance.AsyncLoadLevel("TowerScene", EClientState.E_CS_Tower);
					}
					break;
				case ENUM_ACTIVITY.ENUM_ACTIVITY_JTZ:
					{										
						Client.NetWork.SendNetEmptyMessage(NetOpcodes_C2SEnum.C2S_GANG_BATTLE_TERRITORY_ENTER);
					}
					break;
				case ENUM_ACTIVITY.ENUM_ACTIVITY_YSWBZ:
					{
						//进入		
						Singleton<Client>.Instance.AsyncLoadLevel("StoreHouse", EClientState.E_CS_StoreHouse);							
					}
					break;
				case ENUM_ACTIVITY.ENUM_ACTIVITY_BJSH:					
					{
						//进入					
						Singleton<Client>.Instance.AsyncLoadLevel("GuardianShip", EClientState.E_CS_GuardianShip);				
					}
					break;
				default:
					break;
			}
			
		}
	}
	
}
