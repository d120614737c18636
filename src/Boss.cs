/*
 * Boss scales its stats from the shared evo.me.Global_lvl when it starts, spawns its own UI panel
 * under evo.me.Canvas_info and copies atk, vie and def into that panel's texts every frame. Start
 * calls create_gui before setting stats, and Update does nothing until create_gui has filled
 * txt_star. dead raises the global level, starts evo.me's create_coffre coroutine and destroys
 * both the panel and the boss.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss : MonoBehaviour {

    public Animation anime;

    public string anime_idle;
    public string anime_hit;
    public string anime_atk;

    public Vector3 fix_rot;
    public Vector3 fix_scale;

    public int iam;

    public int lvl;

    public int vie;

    public int def;

    public int atk;

    public int spd;

    public int cost ;
    public Text txt_star;

    public Text txt_life;
    public Text txt_def;
    public GameObject myui;

    public Slider slide;
    public GroupUi grouplife;

    public Vector3 offset_gui;

	void Start () {

        anime = gameObject.GetComponentInChildren<Animation>();
        transform.eulerAngles = fix_rot;
        transform.localScale = fix_scale;

        create_gui();

        // Stats follow the level: at Global_lvl 3 the boss gets vie 30, atk 3 and def 9.
        vie = evo.me.Global_lvl * 10;
        atk = evo.me.Global_lvl;
        def = evo.me.Global_lvl*3;
    }

    public void create_gui()
    {
        myui = Instantiate(
             evo.me.Canvas_unit,
              transform.position,
              Quaternion.identity);

        myui.transform.SetParent(evo.me.Canvas_info.transform);
        // The negative x scale mirrors the panel horizontally.
        myui.transform.localScale = new Vector3(-1,1,1);

        // WorldPositionUI gets this boss as its target and offset_gui as its offset.
        myui.GetComponent<WorldPositionUI>().worldObject = gameObject;

        myui.GetComponent<WorldPositionUI>().offset = offset_gui;

        slide = myui.GetComponentInChildren<Slider>();
        grouplife = myui.GetComponentInChildren<GroupUi>();

        myui.SetActive(true);

        txt_star = myui.GetComponent<WorldPositionUI>().txt_star;

        txt_life = myui.GetComponent<WorldPositionUI>().txt_life;
        txt_def = myui.GetComponent<WorldPositionUI>().txt_def;
    }

    public void dead()
    {
        // Raised before destruction, so any Boss whose Start runs afterwards gets stronger stats.
        evo.me.Global_lvl++;
        Debug.Log("boss dead");
        evo.me.StartCoroutine("create_coffre");
        Destroy(myui);
        Destroy(gameObject);
    }


	// Update is called once per frame
	void Update () {

        if (txt_star == null) { return; }
        txt_star.text = atk.ToString();
        
        txt_life.text = vie.ToString();
        txt_def.text = def.ToString();
	}

   

}
