/*
 * Runs the grenade's whole life in its Start coroutine: it stays parented for 0.3 seconds, then
 * detaches, turns its collider solid and launches. After three more seconds it spawns
 * easy.me.explosion, sends takedmgB with 50 to every collider found by a 20-radius sphere cast and
 * destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class grenade : MonoBehaviour {
    public Vector3 velo;
    Vector3 last_pos;

    public bool start=false;

	IEnumerator Start ()
    {
        
        // Facing (0,0,1), velo becomes (0,5,15): forward at 15 plus 5 upward.
        velo = transform.forward * 15;
        velo.y += 5;
        yield return new WaitForSeconds(0.3f);
        GetComponent<Collider>().isTrigger = false;
        transform.parent = null;
        GetComponent<Rigidbody>().velocity = velo;
        start = true;

        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);
        
        Instantiate(easy.me.explosion, transform.position, Quaternion.identity);
        // The sphere is swept 20 units along the grenade's up axis.
        RaycastHit[] hitall = Physics.SphereCastAll(transform.position, 20f, transform.up, 20f);
        Debug.Log("hitgrenade" + hitall.Length);
        for (int i = 0; i < hitall.Length; i++)
        {
            hitall[i].collider.gameObject.SendMessage("takedmgB", 50, SendMessageOptions.DontRequireReceiver);
        }
        Destroy(gameObject);
    }

	// Update is called once per frame
	void Update () {
	}
}
