/*
 * Both button handlers close the popup by destroying its own GameObject.
 */
using UnityEngine;

public class UISocailPopup : MonoBehaviour
{

    void BtnOK()
    {
        if( gameObject != null )
        Destroy(gameObject);
    }
    void BtnX()
    {
        if (gameObject != null)
            Destroy(gameObject);
    }
}
