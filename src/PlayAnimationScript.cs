/*
 * Each time the object is enabled, plays stateName on its Animator, or on its legacy Animation
 * component when no Animator is found.
 */
using UnityEngine;

public class PlayAnimationScript : MonoBehaviour {

	public Animator animator;
	public Animation animation;
	public string stateName;

	void OnEnable ()
	{
		if( GetComponent<Animator>())
		{
			animator = GetComponent<Animator>();
		}
		else if( GetComponent<Animation>())
		{
			animation = GetComponent<Animation>();
		}

		if( animator != null )
		{
			animator.Play(stateName);
		}
		else if( animation != null )
		{
			animation.Play (stateName);
		}
	}
}
