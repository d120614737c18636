using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A card in the inventory: iam is the index of its item in invo.all, and result_craft marks a
/// card standing in the craft result zone. A loot popup card (only_img) is only an image and
/// does not move.
/// </summary>
public class Item : MonoBehaviour, IDragHandler
{
	public Loot loot;
	public bool only_img;
	public int iam;
	public bool result_craft;
	public void OnDrag(PointerEventData eventData)
	{
		if (only_img)
			return;
		transform.position = eventData.position;
	}
}
