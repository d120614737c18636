/*
 * Picks this renderer's material once at Start. The distance from the origin adds one to plus per
 * 100 units. With bylvl, GameManager.me.inlevel + plus wraps over mat; otherwise the choice is
 * random.
 */
using UnityEngine;

public class matbylvl : MonoBehaviour {
    public Material[] mat;

    public bool bylvl = false;

    public int plus;

    public int onmat;

	// Use this for initialization
	void Start () {

        // The distance is cast to int before dividing, so 250 units adds 2; with inlevel 3 and
        // four materials the index is (3 + 2) % 4 = 1.
        plus += (int)Vector3.Distance(Vector3.zero, transform.position) / 100;

        if (bylvl)
        {

            gameObject.GetComponent<Renderer>().material = mat[(GameManager.me.inlevel + plus) % mat.Length];
        }
        else
        {
            gameObject.GetComponent<Renderer>().material = mat[Random.Range(0,mat.Length)];
        }

        Debug.Log("reayd");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
