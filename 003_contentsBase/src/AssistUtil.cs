/*
 * Static helpers shared by the UI code: enums for match state and for lineup, ranking and
 * player-info menu tabs, a timed SetActive coroutine, searches through a GameObject's children by
 * name, a component lookup that logs when nothing is found, an in-place int array shuffle, a
 * blocking HTTP send, and a ceiling to a chosen decimal place. FindAllHierarchy is built on
 * FindHierarchy, and Shuffle is built on Swap.
 */
using System;
using System.IO;
using System.Net;

using UnityEngine;
using System.Collections;

public static class AssistUtil
{
    public enum eNextMatchStateType
    {
        None = 0,
        Waiting,
        LIVE,
    };

    public enum eTeamLineupCheckMenuType
    {
        None = 0,
        TopTeamMembers,
        TopTeamFormation,
        End
    };

    public enum eLeagueRankingCheckMenuType
    {
        None = 0,

        Regular,
        Champions,
        FA,
        Friend,

        End
    }

    public enum ePlayerInfoCheckMenuType
    {
        None = 0,
        MidBase,
        MidAbillty,
        End
    };

    #region functions


    /// <summary>
    /// SetActive false것도 갱신을 해주는 함수
    /// </summary>
    /// <param name="gob">돌릴 오브젝트</param>
    /// <param name="time">돌릴 간격</param>
    /// <param name="value">설정할 값</param>
    public static IEnumerator SetActiveTimer( GameObject gob, float time, bool value )
    {
        // Must be started with StartCoroutine; the wait uses scaled time, so it stretches or
        // stalls when Time.timeScale changes.
        yield return new WaitForSeconds( time );
        gob.SetActive( value );
    }

    //일단 자식 기준으로 자신의 스트링이 있나를 찾는다. 자식에 없으면 재귀적 호출 (이름이 같은 타입이 제일 첫번째것을 찾는다. )
    public static GameObject FindAllHierarchy(GameObject pGO, string strName)    //지역 함수-하이라키 함수 중 한개의 게임 오브젝트를 검색
    {
        // Each level's direct children are checked before descending, so a matching child beats a
        // deeper match under an earlier sibling. The descent then follows child order, and null is
        // returned when nothing matches.
        if ( null != FindHierarchy( pGO, strName ) )
        {
            return FindHierarchy( pGO, strName );
        }

        for ( int i = 0; i < pGO.transform.childCount; i++ )
        {
            GameObject goFound = FindAllHierarchy( pGO.transform.GetChild( i ).gameObject, strName );
            if ( null != goFound )
            {
                return goFound;
            }
        }

        return null;
    }

    public static GameObject FindHierarchy(GameObject pGO, string strName)    //지역 함수-하이라키 함수 중 한개의 게임 오브젝트를 검색
    {
        GameObject pNewGameObject = null;

        // Only direct children are compared, by exact name, and the first in child order is
        // returned.
        for ( int i = 0; i < pGO.transform.childCount; i++ )
        {
            if ( strName == pGO.transform.GetChild( i ).gameObject.name )
            {
                pNewGameObject = pGO.transform.GetChild( i ).gameObject;
                return pNewGameObject;
            }
        }
        
        return null;
    }

    public static T GetSafeComponent<T>( this GameObject obj ) where T : Component
    {
        T component = obj.GetComponent<T>();
        // The null is still returned after logging, so callers must check it.
        if ( component == null )
        {
            appLog.LogError( "Cannot find component of type " + typeof( T ) + " but found none", obj );
        }
        return component;
    }


    //n개의 인덱스 셔플
    public static void Shuffle( ref int[] arrNums )
    {
        for ( int i = 0; i < arrNums.Length; i++ )
        {
            //swap 대상 횟수
            int iSwapCount = UnityEngine.Random.Range( 0, 3 );

            int iRand = UnityEngine.Random.Range( 0, arrNums.Length );
            
            //n회 스왑
            for ( int j = 0; j < iSwapCount; j++ )
            {
                iRand = UnityEngine.Random.Range( 0, arrNums.Length );
            }

            Swap( ref arrNums, i, iRand );
        }
    }

    public static void Swap( ref int[] arrNums, int i, int r )
    {
        int iTemp = arrNums[i];
        arrNums[i] = arrNums[r];
        arrNums[r] = iTemp;
    }

    public static bool SendHttpWebRequest( string strURl, string strData, string strMethod = "POST", string strContentType = "text/json" )
    {
        // GetRequestStream and GetResponse block the calling thread and throw on network or HTTP
        // errors, so the method returns true or throws.
        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create( strURl );

        request.ContentType = strContentType;  // application/json
        request.Method = strMethod; //POST

        using ( StreamWriter writer = new StreamWriter( request.GetRequestStream() ) )
        {
            writer.Write( strData );
        }

        HttpWebResponse response = (HttpWebResponse)request.GetResponse();

        using ( StreamReader reader = new StreamReader( response.GetResponseStream() ) )
        {
            string strResponse = reader.ReadToEnd();

            appLog.Log( "SendHttpWebReponse : " + strResponse );

            return true;
        }
    }

    /// <summary>
    /// 올림 - Math.Ceiling 에서 몇번째자리까지 올릴 것인가가 추가된 버전
    /// </summary>
    /// <param name="nPow"></param>
    /// <param name="dVal"></param>
    /// <returns></returns>
    public static double Math_Ceiling(int nPow, double dVal)
    {
        // For example, nPow 2 and dVal 1.231 give 123.1, ceiling 124, result 1.24; nPow -1 and 123
        // give 12.3, ceiling 13, result 130.
        double dScale = Math.Pow(10, nPow);

        return Math.Ceiling(dVal * dScale)/dScale;
    }

    #endregion //* methods
}
