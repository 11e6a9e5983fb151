/*
 * Converts pixel positions anchored to screen edges into normalized 0..1 screen coordinates, and
 * draws textures through IMGUI or GL. Sizes are scaled by CameraSetting.m_UIScale. LayoutType is
 * tested as bit flags, so one type can combine a vertical and a horizontal edge.
 */
using UnityEngine;


public class LayoutTool
{

	/// <summary>
	/// Unscaled variant. Top and left divide by the screen size, while right and bottom measure
	/// from the far edge: on an 800-wide screen, right with x = 100 gives 0.875.
	/// </summary>
	static Vector2 GetPosition(LayoutType type,int x,int y)
	{
		Vector2 result = new Vector2(x,y);
		if((type & LayoutType.Layout_top) != 0)
		{
			result.y /= Screen.height;
		}
		if((type & LayoutType.Layout_left) != 0)
		{
			result.x /= Screen.width;
		}
		if((type & LayoutType.Layout_right) != 0)
		{
			result.x = (Screen.width-result.x)/Screen.width;
		}
		if((type & LayoutType.Layout_bottom) != 0)
		{
			result.y = (Screen.height-result.y)/Screen.height;
		}
		return result;
	}
	
	/// <summary>
	/// Returns the normalized centre of a w by h box offset from the anchored edges, with type 0
	/// meaning 0.5, 0.5. At scale 1 on a 1000 by 500 screen, top-left with x=100, y=50, w=200,
	/// h=100 gives x = (100+100)/1000 = 0.2 and y = (500-50-50)/500 = 0.8, so y grows upward.
	/// </summary>
	public static Vector2 GetPositionf(LayoutType type, int x, int y, int w, int h)
	{
		Vector2 result = Vector2.zero;
		float fx = x * CameraSetting.m_UIScale;
		float fy = y * CameraSetting.m_UIScale;
		float fw = w * CameraSetting.m_UIScale;
		float fh = h * CameraSetting.m_UIScale;
		if(type == 0)
		{
			result.x = 0.5f;
			result.y = 0.5f;
			return result;
		}
		if ((type & LayoutType.Layout_top) != 0)
		{
			result.y = Screen.height - fy - (fh/2);
			result.y /= Screen.height;
		}
		if ((type & LayoutType.Layout_left) != 0)
		{
			result.x = fx + (fw/2);
			result.x /= Screen.width;
		}
		
		// Right is tested after left, so it wins when both flags are set; bottom likewise
		// overrides top.
		if ((type & LayoutType.Layout_right) != 0)
		{
			result.x = Screen.width - fx - (fw/2);
			result.x /= Screen.width;
		}
		if ((type & LayoutType.Layout_bottom) != 0)
		{
			result.y = fy + (fh/2);
			result.y /= Screen.height;
		}
		return result;
	}
	
	public static void DrawTexture(float x,float y,Texture texture)
	{
		float w = texture.width * CameraSetting.m_UIScale;
		float h = texture.height * CameraSetting.m_UIScale;
		// Centres the scaled texture on x, y in GUI pixels.
		GUI.DrawTexture(new Rect(x-(w/2),y-(h/2),w,h),texture);
	}
	public static void DrawMaterialTexture(Material m,float x,float y,float w,float h,float a)
	{
		// Half-size in normalized units, so x and y here are normalized centres like those
		// GetPositionf returns.
		float f1 = (w*CameraSetting.m_UIScale)/Screen.width/2;
		float f2 = (h*CameraSetting.m_UIScale)/Screen.height/2;
		float left = x-f1;
		float up = y-f2;
		float right = x+f1;
		float down = y+f2;			
		// Set before SetPass so the pass uses the value.
		m.SetFloat("_CullOff",a);
		m.SetPass(0);
		GL.Begin(GL.QUADS);
		GL.TexCoord2(0,0);GL.Vertex3(left,up,0);
		GL.TexCoord2(1,0);GL.Vertex3(left,down,0);
		GL.TexCoord2(1,1);GL.Vertex3(right,down,0);
		GL.TexCoord2(0,1);GL.Vertex3(right,up,0);
		GL.End();

	}	
	public static void DrawScaleTexture(Texture t,float x,float y,float offx,float offy,float r)
	{
		Matrix4x4 scaleMatrix = GUI.matrix;
		// Scales the GUI matrix by r around x, y; the saved matrix is restored afterwards so later
		// GUI calls are unaffected.
		GUIUtility.ScaleAroundPivot(new Vector2(r,r),new Vector2(x,y));
		GUI.DrawTexture(new Rect(x - (offx * CameraSetting.m_UIScale),y - (offy * CameraSetting.m_UIScale),t.width * CameraSetting.m_UIScale ,t.height * CameraSetting.m_UIScale),t);
		GUI.matrix = scaleMatrix;
	}
	
	public static void DrawRotateTexture(Texture t,int x,int y,int offx,int offy,float angle)
	{
		Matrix4x4 rotateMatrix = GUI.matrix;
		// Rotates by angle degrees around x, y; restored afterwards the same way.
		GUIUtility.RotateAroundPivot(angle, new Vector2(x,y));
		GUI.DrawTexture(new Rect(x - (offx * CameraSetting.m_UIScale),y - (offy * CameraSetting.m_UIScale),t.width * CameraSetting.m_UIScale ,t.height * CameraSetting.m_UIScale),t);
		GUI.matrix = rotateMatrix;
	}

}
