/*
 * Places this object once at start, at a screen position LayoutTool computes from the layout type,
 * the offsets and a size; when a GUITexture is present, its texture size replaces the custom size.
 */
using UnityEngine;

public class AlignMode : MonoBehaviour {

	public LayoutType m_Type;
	public int LayoutOffsetX = 0;
	public int LayoutOffsetY = 0;
		
	public int CustomWidth = 0;
	public int CustomHeight = 0;
	// Use this for initialization
	void Start () {
		GUITexture tex = GetComponent<GUITexture>();
		if( tex != null )
		{
			CustomWidth = tex.texture.width;
			CustomHeight = tex.texture.height;
		}
		
		Vector2 v = LayoutTool.GetPositionf( m_Type,LayoutOffsetX,LayoutOffsetY,CustomWidth,CustomHeight );
		
		// Only x and y are replaced, so the depth z stays as it was.
		Vector3 pos = transform.position;
		pos.x = v.x;
		pos.y = v.y;
		transform.position = pos;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
