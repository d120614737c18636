using UnityEngine;

public class vehicule : MonoBehaviour {

    public bool player;

	// Use this for initialization
	void Start () {
		
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        // Only the player's vehicle collects bonuses. The bonus is destroyed after take_bonus
        // runs.
        if (player && other.tag == "bonus")
        {
            easy.me.take_bonus();
            Destroy(other.gameObject);
        }
    }


}
