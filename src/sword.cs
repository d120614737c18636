/*
 * Hits once per arming: while ready, contact with another object whose root has a Basic_anim sends
 * it takedmg with the owner's Basic_anim. ready_to_fight(false) is then broadcast through the
 * owner's hierarchy, so the sword stays off until ready_to_fight(true) arrives.
 */
using UnityEngine;

public class sword : MonoBehaviour {

    public bool ready;

    public Basic_anim action;

	// Use this for initialization
	void Start () {

        action = gameObject.transform.root.GetComponent<Basic_anim>();

        gameObject.layer = 4;
           
        
	}

    void ready_to_fight(bool armed)
    {
        ready = armed;
    }

	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerStay(Collider other)
    {

        // Comparing against action skips the owner's own colliders.
        if (ready && other.transform.root.GetComponent<Basic_anim>() != null && other.transform.root.GetComponent<Basic_anim>() != action)
        {
            other.gameObject.SendMessage("takedmg",action,SendMessageOptions.DontRequireReceiver);
            gameObject.transform.root.BroadcastMessage("ready_to_fight", false);
        }
    }
}
