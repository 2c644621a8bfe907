/*
 * Holds an inspector-filled GameObject array and gives indexed get and set access. An index at or
 * above the length makes GetObject return null and makes SetObjectData log and return.
 */
using UnityEngine;


public class ObjectData : MonoBehaviour 
{
    public GameObject[] objPool;

	public ObjectData()
	{
	}

	public void SetObjectData(int nidx, GameObject gob) 
    {
        if (objPool.Length <= nidx)
        {
            appLog.LogError("objPool.Length <= nidx");
            return;
        }

        objPool[nidx] = gob;
	}

    public GameObject GetObject(int nidx)
    {
        if (objPool.Length <= nidx)
        {
            return null;
        }

        return objPool[nidx];
    }

    public int ObjectCount()
    {
        return objPool.Length;
    }
}
