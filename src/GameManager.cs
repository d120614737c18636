using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps the player's bag, equipment, money and stats between scenes: Awake reads back what
/// saveProgress last stored in PlayerPrefs (nothing stored: empty lists and zeros).
/// </summary>
public class GameManager : MonoBehaviour
{
	public List<int> item_bag = new List<int>();
	public List<int> item_stuff = new List<int>();
	public int money;
	public int atk;
	public int def;
	public int mtk;
	public int ilvl;
	public int inlevel;
	public static GameManager me { get; private set; }
	void Awake()
	{
		me = this;
		item_bag = load_list("item_bag");
		item_stuff = load_list("item_stuff");
		money = PlayerPrefs.GetInt("money");
		atk = PlayerPrefs.GetInt("atk");
		def = PlayerPrefs.GetInt("def");
		mtk = PlayerPrefs.GetInt("mtk");
		ilvl = PlayerPrefs.GetInt("ilvl");
		inlevel = PlayerPrefs.GetInt("inlevel");
	}
	public void saveProgress()
	{
		PlayerPrefs.SetString("item_bag", string.Join(",", item_bag));
		PlayerPrefs.SetString("item_stuff", string.Join(",", item_stuff));
		PlayerPrefs.SetInt("money", money);
		PlayerPrefs.SetInt("atk", atk);
		PlayerPrefs.SetInt("def", def);
		PlayerPrefs.SetInt("mtk", mtk);
		PlayerPrefs.SetInt("ilvl", ilvl);
		PlayerPrefs.SetInt("inlevel", inlevel);
	}
	List<int> load_list(string key)
	{
		string saved = PlayerPrefs.GetString(key);
		return saved == string.Empty ? new List<int>() : saved.Split(',').Select(int.Parse).ToList();
	}
}
