/*
 * Builds a vertical list of player rows and reports row selection to a target object. The first
 * AddItem locates the list root, a hidden row prefab and the header labels. Each AddItem then
 * clones the prefab, fills its labels and stacks it 60 units below the previous row. The row's
 * enabled flag and original player index are recorded at the same position in parallel lists.
 * Clicks toggle a highlight sprite and notify m_gobTarget through SendMessage.
 * GetSelectedPlayerOriginalIndex maps the selected row back to a player index, and Clear destroys
 * every row and resets the selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime;

public class MatchUIReplayAnalysisPlayer_SideList : MonoBehaviour
{
    /// <summary>
    /// Row objects are renamed to this prefix plus their row index.
    /// </summary>
    const   string                  const_strListItemPrefix = "ListItem:";
    const   string const_lblField1      = "lbl_Field1";
    const   string const_lblField2      = "lbl_Field2";
    const   string const_lblName        = "lbl_Name";
    const   string const_lblPosition    = "lbl_Position";
    const   string const_sprListBG      = "spr_ListBG";
    const   string const_sprListBGUP    = "spr_ListBGUp";

    /// <summary>
    /// Receives m_strMethodName through SendMessage whenever a click changes the selection.
    /// </summary>
    public  GameObject              m_gobTarget             = null;

    bool                            m_bInitialized          = false;
    
    public  GameObject              m_objListRoot           = null;
    GameObject                      m_objPrefab             = null;
    UILabel                         m_lblHomeAway           = null;
    UILabel                         m_lblField1Name         = null;
    UILabel                         m_lblField2Name         = null;
    public  string                  m_strMethodName         = "OnItemSelected";
    /// <summary>
    /// Row index into m_listObject, or -1 when nothing is selected.
    /// </summary>
    public  int                     m_iSelected             = -1;

    /// <summary>
    /// These three lists share one index per row and are always appended and cleared together.
    /// </summary>
    List<GameObject>                m_listObject            = new List<GameObject>();
    List<bool>                      m_listEnable            = new List<bool>();
    List<int>                       m_listPlayerOriginalIndex
                                                            = new List<int>();

    /// <summary>
    /// Returns -1 when no row is selected or the index lies past the recorded rows.
    /// </summary>
    public int GetSelectedPlayerOriginalIndex()
    {
        if ( m_iSelected < 0 ) return -1;
        if ( m_iSelected >= m_listPlayerOriginalIndex.Count ) return -1;
        return m_listPlayerOriginalIndex[m_iSelected];
    }

    /// <summary>
    /// Marks itself initialized only once the list root and prefab are found. Missing header labels
    /// are only logged. The prefab is hidden so that the template never shows as a row; each clone
    /// is activated on its own.
    /// </summary>
    void InitializeUI()
    {
        m_objListRoot   = transform.FindChild( "obj_ListRoot" ).gameObject;
        if ( null == m_objListRoot )
        {
            appLog.LogError( "MatchUIReplayAnalysisPlayer_SideList: ����Ʈ ��Ʈ ������Ʈ(obj_ListRoot) ��������" );
            return;
        }

        m_objPrefab     = m_objListRoot.transform.FindChild( "obj_ListItemPrefab" ).gameObject;
        if ( null == m_objPrefab )
        {
            appLog.LogError( "MatchUIReplayAnalysisPlayer_SideList: ����Ʈ ������ ������ ������Ʈ(obj_ListItemPrefab) ��������" );
            return;
        }

        m_lblHomeAway   = transform.FindChild("lbl_HoemAway").gameObject.GetComponent<UILabel>();
        m_lblField1Name = transform.FindChild("lbl_Field1Name").gameObject.GetComponent<UILabel>();
        m_lblField2Name = transform.FindChild("lbl_Field2Name").gameObject.GetComponent<UILabel>();

        if (null == m_lblHomeAway || null == m_lblField1Name || null == m_lblField2Name)
        {
            appLog.LogError("MatchUIReplayAnalysisPlayer_SideList: ���̺� �߿� �ϳ��� ����.");
        }

        m_objPrefab.SetActive(false);

        m_bInitialized  = true;
    }

    /// <summary>
    /// Removes the highlight without notifying the target. If the row object is gone, the selection
    /// is kept and an error is logged.
    /// </summary>
    public void DeselectAll()
    {
        if (m_iSelected >=0 )
        {
            GameObject gobSelectedRow = m_listObject[m_iSelected];
            if (gobSelectedRow)
            {
                gobSelectedRow.transform.FindChild(const_sprListBGUP).gameObject.SetActive(false);
                m_iSelected = -1;
            }
            else
            {
                appLog.LogError("selected item " + m_iSelected + " not exists");
            }
        }
    }
    /// <summary>
    /// Ignored until initialized, which happens on the first AddItem.
    /// </summary>
    public void ChangeHomeAway(bool isAway)
    {
        if ( m_bInitialized == false ) return;

        m_lblHomeAway.text = isAway ? "AWAY" : "HOME";
    }

    public void ChangeFieldNames(string field1Name, string field2Name)
    {
        if (m_bInitialized == false) return;

        m_lblField1Name.text   = field1Name;
        m_lblField2Name.text   = field2Name;
    }

    /// <summary>
    /// A negative value shows "-" on a disabled row and an empty cell on an enabled one.
    /// Non-negative values get the trailer, so 45 with "%" shows "45%". Disabled rows are drawn at
    /// 35% opacity, and OnItemClick never selects them.
    /// </summary>
    public void AddItem(int iPlayerOrgIndex, string positionName, string playerName, int iValue1, int iValue2, bool bEnable, string strTrailer = "")
    {
        if ( m_bInitialized == false )
        {
            InitializeUI();
            if ( m_bInitialized == false )
            {
                appLog.LogError( "MatchUIReplayAnalysisPlayer_SideList::AddItem() ==> �ʱ�ȭ ����" );
                return;
            }
        }

    	// The new row's index equals the current count, so row 2 is offset by -120 from the
    	// prefab's position.
    	int         iIndex      = m_listObject.Count;
    	GameObject  gob         = NGUITools.AddChild( m_objListRoot, m_objPrefab );
        UILabel     lblName     = gob.transform.FindChild( const_lblName ).gameObject.GetComponent<UILabel>();
        
        UILabel     lblPos      = gob.transform.FindChild( const_lblPosition ).gameObject.GetComponent<UILabel>();
        UILabel     lbl1Percent = gob.transform.FindChild( const_lblField1 ).gameObject.GetComponent<UILabel>();
        UILabel     lbl2Percent = gob.transform.FindChild( const_lblField2 ).gameObject.GetComponent<UILabel>();
    	
        lblName.text        = playerName;
    	lblPos.text         = positionName;
    	lbl1Percent.text    = (iValue1>=0)? iValue1.ToString() + strTrailer: bEnable ? string.Empty : "-";
    	lbl2Percent.text    = (iValue2>=0)? iValue2.ToString() + strTrailer: bEnable ? string.Empty : "-";

    	if ( bEnable == false )
    	{
    		float	fOpacity = 0.35f;
    		lblName.alpha       = fOpacity;
    		lblPos.alpha        = fOpacity;
    		lbl1Percent.alpha   = fOpacity;
    		lbl2Percent.alpha   = fOpacity;
    	}
    	gob.transform.FindChild( const_sprListBGUP ).gameObject.SetActive( false );
    	gob.name            = const_strListItemPrefix + iIndex.ToString();
    	gob.transform.localPosition += new Vector3( 0, -60*iIndex, 0 );
    	gob.SetActive ( true );
    	m_listObject.Add( gob );
    	m_listEnable.Add( bEnable );
        m_listPlayerOriginalIndex.Add( iPlayerOrgIndex );
    }

    /// <summary>
    /// Clicking the selected row deselects it. Clicking another enabled row moves the highlight
    /// there. Both notify the target, while a click on a disabled row changes nothing. SendMessage
    /// passes no argument, so the new state is read through m_iSelected or
    /// GetSelectedPlayerOriginalIndex; RequireReceiver makes Unity log an error if the target lacks
    /// the method.
    /// </summary>
    public void OnItemClick( GameObject objClicked )
    {
        int             iIndex  = m_listObject.IndexOf( objClicked );
    
        if ( iIndex == m_iSelected )
        {
            objClicked.transform.FindChild( const_sprListBGUP ).gameObject.SetActive ( false );
            m_iSelected = -1;
            m_gobTarget.SendMessage ( m_strMethodName, SendMessageOptions.RequireReceiver );
        }
        else if ( iIndex != m_iSelected && m_listEnable[iIndex] == true )
        {
            objClicked.transform.FindChild( const_sprListBGUP ).gameObject.SetActive ( true );
    
            if ( m_iSelected >= 0 )
            {
                m_listObject[m_iSelected].transform.FindChild( const_sprListBGUP ).gameObject.SetActive ( false );
            }
    
            m_iSelected = iIndex;
            m_gobTarget.SendMessage ( m_strMethodName, SendMessageOptions.RequireReceiver );
        }
    
        appLog.Log("clicked: " + objClicked.transform.FindChild(const_lblName).GetComponent<UILabel>().text);
    }

    /// <summary>
    /// Does nothing before initialization. Selection is reset without notifying the target, and the
    /// next AddItem starts numbering rows from 0 again.
    /// </summary>
    public void Clear()
    {
        if ( m_bInitialized == false ) return;
    
        m_iSelected = -1;
    
        foreach( GameObject k in m_listObject )
            DestroyObject( k );
    
        m_listObject.Clear();
        m_listEnable.Clear();
        m_listPlayerOriginalIndex.Clear();
    }
}
