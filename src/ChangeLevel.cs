/*
 * Scene-switch buttons, each of which shows the Loading overlay and then loads its scene by name
 * through Application.LoadLevel, so each scene must be in the build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ChangeLevel : MonoBehaviour {
    public GameObject Loading;
	void Start ()
    {
    }
	void Update () {
	}

    public void Dessert()
    {
        Loading.SetActive(true);
        Application.LoadLevel("Desert");
    }
    public void Bridge()
    {
        Loading.SetActive(true);
        Application.LoadLevel("Bridge");
    }
    public void City()
    {
        Loading.SetActive(true);
        Application.LoadLevel("City");
    }

    public void Forest()
    {
        Loading.SetActive(true);
        Application.LoadLevel("Forest");
    }
    public void Autumn()
    {
        Loading.SetActive(true);
        Application.LoadLevel("AutumnCity");
    }
}
