/*
 * Lays out the chosen material items in one row. SetPosition walks gob and gives each non-null
 * entry the next of five fixed slots, stepping about 93 units right and 20 back in z. It stores
 * that position as the item's vecOriPosition and renames entries by list index, such as Item_03.
 * Nothing is moved when the tutoring UI isn't open.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;

public class TutoringMaterialList : MonoBehaviour {
    
    public  List<GameObject> gob;
    
    public void SetPosition()
    {
        // x counts only non-null entries, so gaps leave no empty slot. For gob = {A, null, B}, A
        // goes to slot 0 and B to slot 1.
        int x = 0;
        GameObject gobTutoring = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.Tutoring );
        List<GameObject> gobSwap = new List<GameObject>( gob );
        if ( null != gobTutoring )
        {
            for ( int i = 0; i < gob.Count; ++i )
            {
                if ( null != gob[i] )
                {
                    TutoringSelectItem setItem = gob[i].GetComponent<TutoringSelectItem>();
                    switch ( x )
                    {
                        case 0: gobSwap[i].transform.localPosition	= new Vector3( 23, -16, 0 );
                                setItem.vecOriPosition				= gobSwap[i].transform.localPosition;
                            break;
                        case 1: gobSwap[i].transform.localPosition	= new Vector3( 116, -16, -20 );
                                setItem.vecOriPosition				= gobSwap[i].transform.localPosition;
                            break;
                        case 2: gobSwap[i].transform.localPosition	= new Vector3( 210, -16, -40 );
                                setItem.vecOriPosition				= gobSwap[i].transform.localPosition;
                            break;
                        case 3: gobSwap[i].transform.localPosition	= new Vector3( 302, -16, -60 );
                                setItem.vecOriPosition				= gobSwap[i].transform.localPosition;
                            break;
                        case 4: gobSwap[i].transform.localPosition	= new Vector3( 396, -16, -80 );
                                setItem.vecOriPosition				= gobSwap[i].transform.localPosition;
                            break;
                        // Entries past the fifth keep their current position and vecOriPosition.
                        default:
                            break;
                    }
                    ++x;
                }
                gob[i] = gobSwap[i];
                gob[i].name = string.Format( "Item_{0:00}", i );
            }
        }
    }

}
