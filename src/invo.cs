/*
 * Runs a card inventory screen reached through the static me. Start stores three random item
 * indices in GameManager's bag, each shown briefly as a loot card. TryOpen turns the stored index
 * lists into card objects in the hand, equipment and shop zones, and tryquit reads the cards back
 * into index lists, saves through GameManager and loads the Menu scene. While make is craft, each
 * drop combines the first cards of the two craft slots into one result card.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class invo : MonoBehaviour
{
	[SerializeField]
	public enum imake
	{
		sacs,
		shop,
		craft,
		stuff,
	}
	[SerializeField]
	public enum rare
	{
		Noobs,
		Commun,
		Rare,
		Epic,
		Legendary,
		Star,
	}
	/// <summary>
	/// Current panel mode, set by TryOpen and the Open_ methods; global_change checks for a craft
	/// only in craft mode.
	/// </summary>
	public imake make =imake.sacs;
	[Header("Base")]
	public int money;
	public int gem;
	public Text txt_money;
	[Header("Item")]
	public GameObject carte;
	public Color[] color;
	/// <summary>
	/// Item prefabs; each int in the bag, equipment and shop lists is an index into this list.
	/// </summary>
	public List<GameObject> all = new List<GameObject>();
	/// <summary>
	/// After TryOpen this is the same list object as GameManager.me.item_bag, so clearing it in
	/// tryquit clears that list too; OnApplicationQuit tests this by reference.
	/// </summary>
	public List<int> igot = new List<int>();
	public List<int> igot_stuff = new List<int>();
	public List<DropZone> forcraft = new List<DropZone>();
	public List<Sprite> type = new List<Sprite>();

	[Header("----Craft-----")]
	public DropZone craft3;
	public DropZone craft2;
	public DropZone result;
	public GameObject Lastcraft;
	/// <summary>
	/// Result card on show, or null; check_for_craft destroys it before each recheck unless
	/// craft_finish has cleared it.
	/// </summary>
	public GameObject crafted;
	public DropZone zone_hand;
	public DropZone zone_stuff;
	public DropZone[] zone_all;
	[Header("-----Menu-----")]
	public GameObject pstuff;
	public GameObject pcraft;
	public GameObject pshop;
	public GameObject ploot;
	public GameObject mstuff;
	public GameObject mcraft;
	public GameObject mshop;
	public GameObject mloot;
	[Header("-----Other-----")]
	public List<GameObject> menu;
	public List<Item> all_item;
	public Canvas cc;
	public GameObject minfo;
	public Text txt_info;
	[Header("-----Stuff-----")]
	public int atk;
	public int def;
	public int mtk;
	public int ilvl;
	public Vector2 fake_occlusion = new Vector2(3, 3);
	[Header("-----Audio-----")]
	public AudioSource son_drop;
	public AudioSource son_craft;
	public AudioSource son_change_menu;
	public AudioSource son_buy;
	public AudioSource son_sell;
	public GameObject Panel_loot;
	public GameObject[] Panel_base_menu;
	public GameObject[] Panel_all_menu;
	public static invo me { get; private set; }
	void Awake()
	{
		me = this;
	}
	void Start()
	{
		SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
		drop_loot();
		drop_loot();
		drop_loot();
	}

	public void drop_loot()
	{
		// At 100 or more indices nothing is added or shown, and ilvl keeps its previous value.
		if (GameManager.me.item_bag.Count >= 100)
		{
			print("invotory is full");
			return;
		}
		ilvl = GameManager.me.ilvl;
		// Integer Random.Range excludes the upper bound, giving ilvl to ilvl + 9; with ilvl 5 and
		// 12 prefabs, draws 11 to 14 all clamp to index 11.
		int index = Random.Range(ilvl, ilvl + 10);
		index = Mathf.Clamp(index, 0, all.Count - 1);
		GameManager.me.item_bag.Add(index);
		StartCoroutine("Create_Loot", index);

	}

	/// <summary>
	/// Wraps the prefab at index in a carte card under Panel_loot, shows only its image for 1.5
	/// seconds, then destroys the card and hides the panel; the card is for display only.
	/// </summary>
	public IEnumerator Create_Loot(int index)
	{
		print("Create Loot " + index);
		Panel_loot.SetActive(true);
		GameObject item = Instantiate(carte, transform.position, Quaternion.identity);
		item.transform.SetParent(Panel_loot.transform);
		GameObject item_i = Instantiate(all[index], transform.position, Quaternion.identity);
		item_i.transform.SetParent(item.transform);
		item.GetComponent<Item>().loot = item_i.GetComponent<Loot>();
		item.GetComponent<Item>().only_img = true;
		item.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		Destroy(item);
		Panel_loot.SetActive(false);
	}

	public void TryOpen()
	{
		make = imake.stuff;
		mstuff.SetActive(true);
		foreach (GameObject panel in Panel_base_menu)
			panel.SetActive(true);
		igot = GameManager.me.item_bag;
		igot_stuff = GameManager.me.item_stuff;
		print(" " + gameObject.GetComponent<RectTransform>().anchoredPosition3D);
		Create_card(igot, zone_hand.transform);
		Create_card(igot_stuff, zone_stuff.transform);
		List<int> liste = new List<int>();
		// ilvl is the value drop_loot last copied. With ilvl 3 and 20 prefabs, shop_end is 13 and
		// the four draws fall in 3 to 12; once ilvl + 10 reaches all.Count, shop_end becomes 0 and
		// the draws use bounds ilvl and 0.
		int shop_end = Mathf.Clamp(ilvl + 10, ilvl, all.Count);
		if (shop_end == all.Count)
			shop_end = 0;
		liste.Add(Random.Range(ilvl, shop_end));
		liste.Add(Random.Range(ilvl, shop_end));
		liste.Add(Random.Range(ilvl, shop_end));
		liste.Add(Random.Range(ilvl, shop_end));
		Create_card(liste, pshop.transform);
		Canvas.ForceUpdateCanvases();
	}
	public void tryquit()
	{
		SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
		// Cards are read into lists first because the zone_all loop below destroys them.
		zone_hand.igot= zone_hand.GetComponentsInChildren<Item>().ToList();
		zone_stuff.igot = zone_stuff.GetComponentsInChildren<Item>().ToList();
		craft2.igot = craft2.GetComponentsInChildren<Item>().ToList();
		craft3.igot = craft3.GetComponentsInChildren<Item>().ToList();
		igot.Clear();
		igot_stuff.Clear();
		// The hand and both craft slots all return to the bag and only the equipment zone feeds
		// item_stuff; cards left in the shop or result zone are not saved.
		foreach (Item i in zone_hand.igot)
			igot.Add(i.iam);
		foreach (Item i in zone_stuff.igot)
			igot_stuff.Add(i.iam);
		foreach (Item i in craft2.igot)
			igot.Add(i.iam);
		foreach (Item i in craft3.igot)
			igot.Add(i.iam);
		foreach (DropZone zone in zone_all)
		{
			zone.igot = zone.GetComponentsInChildren<Item>().ToList();
			foreach (Item m in zone.igot)
				Destroy(m.gameObject);
		}
		foreach (GameObject panel in Panel_base_menu)
			panel.SetActive(false);
		foreach (GameObject panel in Panel_all_menu)
			panel.SetActive(false);
		GameManager.me.item_bag = igot;
		GameManager.me.item_stuff = igot_stuff;
		GameManager.me.money = money;
		GameManager.me.atk = atk;
		GameManager.me.def = def;
		GameManager.me.mtk = mtk;
		GameManager.me.saveProgress();
		Application.LoadLevel("Menu");
	}
	public void mask_all()
	{
		foreach (GameObject panel in menu)
			panel.SetActive(false);
	}
	
	/// <summary>
	/// Builds a carte card per index with the prefab as child and stores the index in Item.iam,
	/// which tryquit reads back; where must carry a DropZone, whose result_craft each card copies.
	/// An empty list builds nothing and leaves Lastcraft unchanged.
	/// </summary>
	public void Create_card(List<int> go, Transform where)
	{
		for (int i = 0; i < go.Count; i++)
		{
			GameObject item = Instantiate(carte, transform.position, Quaternion.identity);
			item.transform.SetParent(where);
			GameObject item_i = Instantiate(all[go[i]], transform.position, Quaternion.identity);
			item_i.transform.SetParent(item.transform);
			item.GetComponent<Item>().loot = item_i.GetComponent<Loot>();
			item.GetComponent<Item>().iam = go[i];
			Lastcraft = item;
			item.name = (go[i].ToString() + all[go[i]].name);
			item.SetActive(true);
			item.GetComponent<Item>().result_craft = where.GetComponent<DropZone>().result_craft;
		}
	}
	public void Craft()
	{
	}
	public void Info(string str)
	{
		minfo.SetActive(true);
		txt_info.text = string.Empty + str;
	}
	public void Open_craft()
	{
		son_change_menu.Play();
		print("Open_craft");
		mask_all();
		mcraft.SetActive(!mcraft.activeInHierarchy);
		make = imake.craft;
	}
	public void Open_stuff()
	{
		son_change_menu.Play();
		print("Open_stuff");
		mask_all();
		mstuff.SetActive(!mstuff.activeInHierarchy);
		make = imake.stuff;
	}
	public void Open_shop()
	{
		son_change_menu.Play();
		print("Open_shop");
		mask_all();
		mshop.SetActive(!mshop.activeInHierarchy);
		make = imake.shop;
	}
	public void Close_Bag()
	{
		print("Close_Bag");
		gameObject.SetActive(false);
	}
	void OnApplicationQuit()
	{
		// The zones hold cards only once the bag was opened; before that the bag, with this
		// scene's loot, is saved as it stands.
		if (igot == GameManager.me.item_bag)
			tryquit();
		else
			GameManager.me.saveProgress();
	}
	void Save()
	{

	}
	void Load()
	{

	}
	public void global_change()
	{
		print("global_change");
		son_drop.Play();
		if (make == imake.craft)
		{
			check_for_craft();
		}
	}
	public void check_for_craft()
	{
		print("check_for_craft");
		if (crafted != null)
		{
			Destroy(crafted);
			crafted = null;
		}
		craft2.igot = craft2.GetComponentsInChildren<Item>().ToList();
		craft3.igot = craft3.GetComponentsInChildren<Item>().ToList();
		// Both slots need a card; only the first card in each is used.
		if (craft2.igot.Count == 0)
			return;
		if (craft3.igot.Count == 0)
			return;
		int item2 = craft2.igot[0].iam;
		int item3 = craft3.igot[0].iam;
		if (crafted == null)
		{
			son_craft.Play();
			List<int> liste = new List<int>();
			int xmin = Mathf.Min(item2, item3);
			int xmax = Mathf.Max(item2, item3);
			// Truncated midpoint plus 2: items 4 and 9 give 6.5, then 6, then 8. A result equal to
			// an input moves up one, so 6 and 10 give 10, then 11, unless the clamp at the last
			// index keeps it equal.
			int mid = Mathf.Clamp((int)Mathf.Lerp(xmin, xmax, 0.5f) + 2, 0, all.Count - 1);
			if (mid == item2 || mid == item3)
				mid = Mathf.Clamp(mid + 1, 0, all.Count - 1);
			liste.Add(mid);
			Info("Craft " + all[mid].GetComponent<Loot>().name);
			Create_card(liste, result.transform);
			crafted = Lastcraft;
		}
	}
	/// <summary>
	/// Clearing crafted lets the next check_for_craft keep the result card; the first card listed
	/// in each craft slot is destroyed as a used ingredient.
	/// </summary>
	public void craft_finish()
	{
		print("craft_finish");
		craft2.refresh();
		craft3.refresh();
		crafted = null;
		if (craft2.igot.Count != 0)
			Destroy(craft2.igot[0].gameObject);
		if (craft3.igot.Count != 0)
			Destroy(craft3.igot[0].gameObject);
		craft2.refresh();
		craft3.refresh();
		result.refresh();
	}
	void Update()
	{
		txt_money.text = money.ToString();
	}
}
