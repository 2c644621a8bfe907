/*
 * Controls the shared network loading panel and a session echo check. OnShowNetworkLoading reuses
 * the existing pnl_Loading clone by restarting its timer, or else instantiates one under root_UI;
 * OnHideNetworkLoading destroys it. m_referCount goes up only when a panel is created and down
 * only when one is destroyed. OnServerCheck stores a callback object and method and sends an echo
 * packet to the lobby server, and OnServerCheckCallback marks the session alive and fires that
 * callback once.
 */
using UnityEngine;
using utilCommon;
using appMgr;
using appCommon;
using contentsBase;

// NetManager Caller

namespace appMgr
{
    public class appNetMgr : utilSingleTon<appNetMgr>
    {
        /// <summary>
        /// Panels created minus panels destroyed. Calling show twice without a hide leaves it at 1,
        /// because the second call reuses the existing panel.
        /// </summary>
        public int m_referCount = 0;

        private bool m_bSendPacket = false;
		private bool SENDPACKET
		{
			get { return m_bSendPacket; }
			set { m_bSendPacket = value; }
		}

        // 포토샵 - 로딩화면
        public void OnShowNetworkLoading(bool bUnloadUnused = true,
                                            bool bClientLoad = false,
                                            float fTime = 5,
                                            GameObject goTimeOut = null,
                                            string strTimeOut = "")
        {
            SENDPACKET = true;

            // The panel is found by its instantiated clone name, so only one loading panel is
            // expected at a time.
            GameObject goFind = GameObject.Find("pnl_Loading(Clone)");
            if (null != goFind)
            {
                LoadingControl control = goFind.GetComponent<LoadingControl>();
                control.StopAllCoroutines();
                control.OnStartTimer();
            }
            else
            {
                GameObject goNet = (GameObject)Resources.Load("prefabs/pnl_Loading");
                GameObject goParent = GameObject.Find("root_UI");
                GameObject goPush = NGUITools.AddChild(goParent, goNet);

                LoadingControl control = goPush.GetComponent<LoadingControl>();
                control.RecvTime = fTime;

                m_referCount++;

                //! 타임 아웃에 의한 로딩 종료;
                if (bClientLoad)
                {
                    // The timeout target is stored only when client load is requested and both a
                    // target object and a non-empty method name are given; otherwise the panel
                    // keeps its defaults.
                    control.IsClientLoad = true;
                    if (null != goTimeOut &&
                        strTimeOut.Length > 0)
                    {
                        control.goTimeOut = goTimeOut;
                        control.strTimeOut = strTimeOut;
                    }
                }                
            }
            if( bUnloadUnused ) utilSingleTon<appUIMgr>.Instance.RefreshUnloadUnused();
            // 로딩횟수 체크;
            appLog.LogWarning("m_referCount++ : " + m_referCount);
        }

        // 포토샵 - 로딩화면
        public void OnHideNetworkLoading()
        {
            SENDPACKET = false;

            GameObject goFind = GameObject.Find("pnl_Loading(Clone)");
            if (null != goFind)
            {
                // DestroyImmediate removes the panel at once, so a Find or show call later in the
                // same frame no longer sees it.
                Object.DestroyImmediate(goFind);
                m_referCount--;
            }
            // 로딩횟수 체크
            appLog.LogWarning("m_referCount-- : " + m_referCount);
        }

        public void OnServerCheck(GameObject goEventObject = null, string strEventMethod = "")
        {
            appLog.Log("OnServerCheck");

            // Cleared before sending, so m_bSessionCheck becomes true only when the echo reply
            // reaches OnServerCheckCallback.
            m_bSessionCheck = false;
            m_goCallbackObject = goEventObject;
            m_strCallbackMethod = strEventMethod;

            // 매칭의 취소시 서버의 응답이 없을시 코드를 재사용 하여 서버 연결을 검사한다. 04.04
            CPT_ROUTE_COMM_RQ_ECHO packet = new CPT_ROUTE_COMM_RQ_ECHO();

            // Without login data no echo is sent, but the callback stays stored until a later
            // reply arrives.
            if (appDataMgr.Instance.m_pLoginData != null)
            {
                appLog.Log("CPT_ROUTE_COMM_RQ_ECHO send");
                packet.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;

                theAppMain.Instance.m_client.Send2Server(packet, netCommon.SERVER_TYPE.SERVER_Lobby);
            }
        }

        public void OnServerCheckCallback()
        {
            appLog.Log("OnServerCheckCallback");
            m_bSessionCheck = true;

            if (null == m_goCallbackObject || m_strCallbackMethod.Equals(string.Empty))
            {
                appLog.Log("null == m_goCallbackObject || m_strCallbackMethod.Equals(\"\")");
                return;
            }

            // DontRequireReceiver keeps a missing method on the target from raising an error.
            m_goCallbackObject.SendMessage(m_strCallbackMethod, SendMessageOptions.DontRequireReceiver);
            
            // One-shot: the callback is cleared here, so a second reply only sets the flag.
            m_goCallbackObject = null;
            m_strCallbackMethod = string.Empty;
        }

        public bool m_bSessionCheck = false;

        private GameObject m_goCallbackObject;				// 콜백 함수를 호출할 Object
        private string m_strCallbackMethod;					// 콜백 함수 이름

        /// <summary>
        /// StartFranchise 화면의 분류에 따라 분류된 cash 를 사용한다.
        /// </summary>
        public eCashUseType m_eCashUseType;
    }
}
