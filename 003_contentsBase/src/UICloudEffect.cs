/*
 * Makes a random number of active clouds from one hidden template object when the component
 * starts. Each clone is added as a child of this object and named by its index.
 */
using UnityEngine;

public class UICloudEffect : MonoBehaviour {
    //----------------------------------------------------
    //-- Control Info
    //----------------------------------------------------
    public const int con_m_iMinCloudCount = 5;
    public const int con_m_iMaxCloudCount = 10;
    //----------------------------------------------------
    //-- Object
    //----------------------------------------------------
    public GameObject BasicCloudObject;
    
    private void Start()
    {
        BasicCloudObject.SetActive(false);
        // Random.Range with int arguments leaves out the upper bound, so between 5 and 9 clouds
        // are made.
        MakeCloudItem(Random.Range(con_m_iMinCloudCount, con_m_iMaxCloudCount));
    }
    public void MakeCloudItem(int iCount)
    {
        for (int i = 0; i < iCount; ++i)
        {
            GameObject gobInstance = NGUITools.AddChild(gameObject, BasicCloudObject);
            gobInstance.layer = BasicCloudObject.layer;
            gobInstance.name = string.Format("Cloud_{0:D2}", i);
            gobInstance.SetActive(true);
        }
    }
}
