/*
 * A component whose Start and Update bodies are both empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SoundCont : MonoBehaviour
{
    public virtual void Start(){
    }
    
    public virtual void Update(){
    }
}
