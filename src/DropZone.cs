using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A zone of the inventory that holds cards: the hand, the equipment, the shop, the two craft
/// slots and the craft result zone (result_craft).
/// </summary>
public class DropZone : MonoBehaviour, IDropHandler
{
	public List<Item> igot = new List<Item>();
	public bool result_craft;
	public void refresh()
	{
		igot = GetComponentsInChildren<Item>().ToList();
	}
	/// <summary>
	/// The dropped card moves under this zone. A craft result taken out of the result zone
	/// consumes the ingredients; any other drop plays the drop sound and checks the craft. Not
	/// both: Destroy waits for the frame's end, so a craft check right after craft_finish would
	/// still see the spent ingredients.
	/// </summary>
	public void OnDrop(PointerEventData eventData)
	{
		Item item = eventData.pointerDrag.GetComponent<Item>();
		if (item == null || item.only_img)
			return;
		item.transform.SetParent(transform);
		refresh();
		if (item.result_craft && !result_craft)
		{
			item.result_craft = false;
			invo.me.craft_finish();
		}
		else
			invo.me.global_change();
	}
}
