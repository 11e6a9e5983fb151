/*
 * Replaces the animation with a copy of the clip picked by level and plays it under the name
 * "stand"; level must be a valid index into Level_clip.
 */
using UnityEngine;

using EasyMotion2D;

public class AngelAvatar : MonoBehaviour
{
	public SpriteAnimationClip[]  Level_clip;
	
	public SpriteAnimation target_animation;
	
	private SpriteAnimationClip m_RenderClip;
	public void	SetLevel( int level )
	{	
		target_animation.Clear();		
		
		m_RenderClip = SpriteAnimationClip.Duplicate( Level_clip[ level ], true );
		
		target_animation.AddClip(m_RenderClip, "stand");
		
		target_animation.Play("stand");
	}	
}
