using UnityEngine;

/// <summary>
/// 선수 디테일 화면 가운데에 있는 중간 메뉴.
/// </summary>
public class DetailInfoMidMenu : MonoBehaviour 
{
    // 중간 메뉴의 오브젝트들의 인덱스.
    public enum DetailInfoMidMenuObjectIndex
    {        
        Base,
        Abillity,
        Training,
        Record,
        Talk,
    }

    /*****************************************************************
	 * public variables
	*****************************************************************/
    // 선수 디테일 중간 메뉴 버튼을 가지고 있는 배열.
    public GameObject[] DetailInfoMidMenuObject;

    /// <summary>
    /// Checks only the element at the enum's position and unchecks all others.
    /// </summary>
    public void ResetMidmenu(DetailInfoMidMenuObjectIndex eIndex)
    {
        int nCount = 0;

        // Array order must match the enum order, because positions are matched to enum values.
        // Every element needs a UICheckboxEx component. If the array is shorter than the index,
        // nothing ends up checked.
        foreach (var iter in DetailInfoMidMenuObject)
        {
            if (nCount == (int)eIndex)
            {
                iter.GetComponent<UICheckboxEx>().Set(true);
            }
            else
            {
                iter.GetComponent<UICheckboxEx>().Set(false);
            }

            nCount++;
        }
    }
}
