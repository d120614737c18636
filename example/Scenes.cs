using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds each scene from the real scripts and wires their fields as the scene files would.
/// Prefabs sit under an inactive holder, so they stay out of the frame loop.
/// </summary>
public static class Scenes
{
	public static readonly string[] item_names = { "Stone", "Wood", "Iron", "Copper", "Silver", "Gold", "Ruby", "Sapphire", "Emerald", "Diamond", "Mithril", "Star" };

	/// <summary>A new object under parent, then its components, so that none wakes too early.</summary>
	public static GameObject Make(string name, Transform parent, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		foreach (Type type in components)
			go.AddComponent(type);
		return go;
	}

	public static T Make<T>(string name, Transform parent = null) where T : Component
	{
		return Make(name, parent, typeof(T)).GetComponent<T>();
	}

	/// <summary>Frames of a tenth of a second for that long.</summary>
	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / 0.1f); i++)
			Engine.Step(0.1f);
	}

	public static Transform PrefabHolder()
	{
		GameObject holder = new GameObject("prefabs");
		holder.SetActive(false);
		return holder.transform;
	}

	/// <summary>
	/// A GameManager and the bag: menus, panels with the hand, equipment, shop and craft zones,
	/// a card template and the item prefabs. The bag's panels start hidden, as a closed bag.
	/// </summary>
	public static invo Inventory()
	{
		Make<GameManager>("GameManager");
		Transform prefabs = PrefabHolder();
		invo bag = new GameObject("Bag", typeof(RectTransform), typeof(invo)).GetComponent<invo>();
		Transform t = bag.transform;
		bag.carte = Make("card", prefabs, typeof(Item));
		foreach (string item_name in item_names)
			bag.all.Add(Make(item_name, prefabs, typeof(Loot)));
		bag.txt_money = Make<Text>("money", t);
		bag.minfo = Make("info", t);
		bag.txt_info = Make<Text>("text", bag.minfo.transform);
		bag.son_drop = Make<AudioSource>("drop", t);
		bag.son_craft = Make<AudioSource>("craft", t);
		bag.son_change_menu = Make<AudioSource>("change_menu", t);
		bag.Panel_loot = Make("Panel_loot", t);
		bag.mstuff = Make("mstuff", t);
		bag.mcraft = Make("mcraft", t);
		bag.mshop = Make("mshop", t);
		bag.mloot = Make("mloot", t);
		bag.menu = new List<GameObject> { bag.mstuff, bag.mcraft, bag.mshop, bag.mloot };
		bag.pstuff = Make("pstuff", t);
		bag.pcraft = Make("pcraft", t);
		bag.pshop = Make("pshop", t, typeof(DropZone));
		bag.zone_hand = Make<DropZone>("zone_hand", bag.pstuff.transform);
		bag.zone_stuff = Make<DropZone>("zone_stuff", bag.pstuff.transform);
		bag.craft2 = Make<DropZone>("craft2", bag.pcraft.transform);
		bag.craft3 = Make<DropZone>("craft3", bag.pcraft.transform);
		bag.result = Make<DropZone>("result", bag.pcraft.transform);
		bag.result.result_craft = true;
		bag.zone_all = new[] { bag.zone_hand, bag.zone_stuff, bag.pshop.GetComponent<DropZone>(), bag.craft2, bag.craft3, bag.result };
		bag.Panel_base_menu = new[] { bag.pstuff, bag.pcraft, bag.pshop };
		bag.Panel_all_menu = new[] { bag.mstuff, bag.mcraft, bag.mshop, bag.mloot, bag.minfo, bag.Panel_loot };
		foreach (GameObject panel in bag.Panel_all_menu)
			panel.SetActive(false);
		foreach (GameObject panel in bag.Panel_base_menu)
			panel.SetActive(false);
		return bag;
	}

	/// <summary>What the event system does for one drag: OnDrag on the card, then OnDrop on the zone under the pointer.</summary>
	public static void Drag(Item card, DropZone zone)
	{
		Vector3 at = zone.transform.position;
		var pointer = new PointerEventData { position = new Vector2(at.x, at.y), pointerDrag = card.gameObject };
		card.OnDrag(pointer);
		zone.OnDrop(pointer);
	}

	/// <summary>An evo at level 3 with its label prefab, label canvas and chest prefab (with a collider to open it by), and a boss.</summary>
	public static Boss BossLevel()
	{
		Transform prefabs = PrefabHolder();
		evo level = Make<evo>("evo");
		level.Global_lvl = 3;
		level.Canvas_info = Make("Canvas_info", null, typeof(Canvas));
		level.coffre = Make("coffre", prefabs, typeof(Collider));
		WorldPositionUI label = Make<WorldPositionUI>("Canvas_unit", prefabs);
		label.txt_star = Make<Text>("star", label.transform);
		label.txt_life = Make<Text>("life", label.transform);
		label.txt_def = Make<Text>("def", label.transform);
		Make<Slider>("slider", label.transform);
		Make<GroupUi>("group_life", label.transform);
		level.Canvas_unit = label.gameObject;
		Boss boss = Make<Boss>("Boss");
		boss.fix_scale = new Vector3(1, 1, 1);
		boss.offset_gui = new Vector3(0, 3, 0);
		boss.transform.position = new Vector3(10, 0, 5);
		return boss;
	}

	/// <summary>An easy with an explosion prefab and two bonus prefabs (tagged "bonus", with a trigger).</summary>
	public static easy VehicleLevel()
	{
		Transform prefabs = PrefabHolder();
		easy level = Make<easy>("easy");
		level.explosion = Make("explosion", prefabs);
		level.obj_bonus = new[] { Bonus("bonus_speed", prefabs), Bonus("bonus_shield", prefabs) };
		return level;
	}

	public static GameObject Bonus(string name, Transform parent)
	{
		GameObject bonus = Make(name, parent, typeof(Collider));
		bonus.tag = "bonus";
		bonus.GetComponent<Collider>().isTrigger = true;
		return bonus;
	}

	/// <summary>A grenade in the thrower's hand: a trigger collider, a rigidbody and the grenade script.</summary>
	public static GameObject Grenade(Basic_anim thrower)
	{
		GameObject bomb = Make("grenade", thrower.transform, typeof(Collider), typeof(Rigidbody));
		bomb.GetComponent<Collider>().isTrigger = true;
		bomb.AddComponent<grenade>();
		return bomb;
	}

	/// <summary>A character (Basic_anim, Animator, body collider) holding a sword child.</summary>
	public static Basic_anim Character(string name, Vector3 position)
	{
		Basic_anim character = Make(name, null, typeof(Basic_anim), typeof(Animator), typeof(Collider)).GetComponent<Basic_anim>();
		character.transform.position = position;
		Make("sword", character.transform, typeof(sword), typeof(Collider));
		return character;
	}
}
