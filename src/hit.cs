using UnityEngine;

public class hit : MonoBehaviour {
    public float Life=5f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// No tag or owner filter: anything entering this trigger is sent 50000 through
    /// takedmg_direct2.
    /// </summary>
    void OnTriggerEnter(Collider Other)
    {
        Other.gameObject.SendMessage("takedmg_direct2", 50000,SendMessageOptions.DontRequireReceiver);
    }
}
