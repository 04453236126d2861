/*
 * Buy and select buttons act on the static Ship_selected, which must be set before either is
 * pressed, and delegate the work to its BikeDetailContainer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy_Handler : MonoBehaviour
{

    public static GameObject Ship_selected;
    public static GameObject PlaneSelected;
    public GameObject tutorial;
    public Text Te;
    public void Buy_This_Ship()
    {
        Debug.Log(PlayerPrefs.GetString(Ship_selected.name));
        bool boughtthisship = Ship_selected.GetComponent<BikeDetailContainer>().BuyThisShip();

        if (!boughtthisship)
        {
            Te.gameObject.SetActive(true);
        }
        else
        {
            Ship_selected.GetComponent<BikeDetailContainer>().SelectThisPlane();
        }
        // Set whether or not the purchase succeeded.
        PlaneSelected = Ship_selected;

        if (PlayerPrefs.GetString("BuyTutorial") == "BuyBike" && (!PlayerPrefs.HasKey("Tutorial")))
        {
            Debug.Log("working");
            tutorial.SetActive(true);
            // Writing the "Tutorial" key closes this step and the earlier one in BikerChange,
            // since both require the key to be absent.
            PlayerPrefs.SetString("Tutorial", "TutorialEnds");
        }
    }

    public void Select_This_Plane()
    {
        PlaneSelected = Ship_selected;
        Ship_selected.GetComponent<BikeDetailContainer>().SelectThisPlane();
    }

}
