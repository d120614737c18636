/*
 * Animator state behaviour that counts entries into its state and destroys the animator's whole
 * root object on the second entry.
 */
using UnityEngine;
using DG.Tweening;

public class mecadestroy : StateMachineBehaviour
{
	public int count;
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		count++;
		if (count == 2)
			DestroyObject(animator.transform.root.gameObject);
	}
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
