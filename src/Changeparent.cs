/*
 * Enables EnemyCarSpeed one second after start, schedules a parent assignment at ten seconds, and
 * gives the body a one-off push along world forward when touched by a "Bot" object.
 */
using UnityEngine;

public class Changeparent : MonoBehaviour {
    void Start () {
        Invoke("ChangeParent", 10F);
        Invoke("EnableRun", 1F);
    }
    void ChangeParent()
    {
        
        transform.parent = transform.parent;
    }
    void EnableRun()
    {
        GetComponent<EnemyCarSpeed>().enabled = true;
        
    }
    private void OnCollisionEnter(Collision col)
    {
        if(col.transform.tag == "Bot")
        {
            Debug.Log("Bot Touched");
            GetComponent<Rigidbody>().AddForce(Vector3.forward * 1000, ForceMode.Force);
        }
    }
}
