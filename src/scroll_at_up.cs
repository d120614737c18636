/*
 * Sets a scrollbar to value 1 on enable and again at Start, using this object's Scrollbar if none
 * is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class scroll_at_up : MonoBehaviour {
	public Scrollbar scroll;
	public void OnEnable()
	{
		if (scroll == null)
			scroll = gameObject.GetComponent<Scrollbar>();
		scroll.value = 1;
	}
	void Start () {
	scroll.value = 1;
	
	}
	
	void Update () {
	
	}
}
