/*
 * Each frame turns PPlane one degree about its local Y axis: negative when its distance to Cube
 * grew since the last frame, positive when it shrank, and not at all when it is unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Direction : MonoBehaviour
{
    public bool idle = true;
    public GameObject PPlane;
    public GameObject Cube;
    public float lastdist;
    public AnimationClip left;
    public AnimationClip right;
    public bool leftnow = true;
    public bool Rightnoww = true;
    public float zero;
    public object angle;
    public float wait = 0.5f;
    
    public virtual void Start(){
    }
    
    public virtual void Update(){
        float dist = Vector3.Distance(PPlane.transform.position, Cube.transform.position);
        if (dist > lastdist){
            PPlane.transform.Rotate(new Vector3(0, -1, 0));
        }
        if (dist < lastdist){
            PPlane.transform.Rotate(new Vector3(0, 1, 0));
        }
        // Kept for the next frame's comparison; with the default of 0, any gap on the first frame
        // turns it by -1.
        lastdist = dist;
    }
}
