/*
 * Root controller of the training screen, switching between the list, result and coach skill
 * pages. Awake registers the screen with appUIMgr. Start initializes the result page, publishes
 * this controller on the coach data and on TrainingMgr, records each page's parent object and
 * opens the list page. OnDestroy removes the registration and clears the TrainingMgr reference.
 * GoPage sets the back and next buttons, refreshes the team name and emblem, then activates only
 * the chosen page root and loads its data.
 */
using System.Collections.Generic;
using UnityEngine;
using appMgr;
using utilCommon;
using appCommon;

namespace appTraining
{
    /// <summary>
    /// The training UI.
    /// </summary>
    public class TrainingUI : MonoBehaviour
    {
        /// <summary>
        /// The m p list U.
        /// </summary>
        public TrainingListUI m_pListUI;
        
        /// <summary>
        /// The m p result U.
        /// </summary>
        public TrainingResultUI m_pResultUI;
        
        /// <summary>
        /// The m p coach skill U.
        /// </summary>
        public UITrainingCoachSkill m_pCoachSkillUI;

        /// <summary>
        /// The back button.
        /// </summary>
        public TrainingButtonControl BackButton;
        
        /// <summary>
        /// The next button.
        /// </summary>
        public TrainingButtonControl NextButton;
        
        /// <summary>
        /// The top sub object.
        /// </summary>
        public GameObject TopSubObject;

        /// <summary>
        /// The teamname label.
        /// </summary>
        public UILabel TeamnameLabel;
        
        /// <summary>
        /// The emeblem sprite.
        /// </summary>
        public UISprite EmeblemSprite;
        
        /// <summary>
        /// Holds the parent objects of the three page UIs, indexed by E_TrainingPage. It is filled
        /// in Start, so SetPage cannot run before Start.
        /// </summary>
        private GameObject[] m_arrPageRoot;

        private E_TrainingPage m_ePage;
    
        private void Awake()
        {
            // Registered in Awake, ahead of this object's Start; the root object is found by the
            // name root_UI.
            utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Training, GameObject.Find("root_UI"), true, true);
        }

        private void Start()
        {
            // The result animations are built once, before the first GoPage.
            this.m_pResultUI.Initialize();
            // Both the coach data and TrainingMgr keep a reference to this controller, but
            // OnDestroy clears only the TrainingMgr one.
            utilSingleTon<appDataMgr>.Instance.m_pCoachData.m_pTrainingUI = this;
            utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI = this;
            this.m_arrPageRoot = new GameObject[3];
            // Each page root is the parent of its UI component, so a page is hidden by
            // deactivating that parent.
            this.m_arrPageRoot[(int)E_TrainingPage.List] = this.m_pListUI.transform.parent.gameObject;
            this.m_arrPageRoot[(int)E_TrainingPage.Result] = this.m_pResultUI.transform.parent.gameObject;
            this.m_arrPageRoot[(int)E_TrainingPage.CoachSkill] = this.m_pCoachSkillUI.transform.parent.gameObject;
            this.GoPage(E_TrainingPage.List);
        }

        void Update()
        {

        }

        /// <summary>
        /// Sets the page.
        /// </summary>
        /// <param name="ePage">E page.</param>
        private void SetPage(E_TrainingPage ePage)
        {
            this.m_ePage = ePage;
            // The page count of 3 must match both m_arrPageRoot and E_TrainingPage.
            for (int i = 0; i < 3; i++)
            {
                // Only the chosen root stays active. Example: going to Result hides the list and
                // coach skill roots.
                this.m_arrPageRoot[i].SetActive(i == (int)ePage);
            }

            // The top bar is hidden only on the coach skill page.
            this.TopSubObject.SetActive(E_TrainingPage.CoachSkill != ePage);

            // Data is loaded after activation, so each page is filled while it is visible.
            switch (ePage)
            {
                case E_TrainingPage.List:
                    m_pListUI.SetData();
                    break;
                case E_TrainingPage.Result:
                    m_pResultUI.SetData();
                    break;
                case E_TrainingPage.CoachSkill:
                    m_pCoachSkillUI.SetData();
                    break;
            }
        }

        void OnDestroy()
        {
            utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.Training);
            utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI = null;
        }

        #region UI
        /// <summary>
        /// Goes the page.
        /// </summary>
        /// <param name="ePage">E page.</param>
        public void GoPage(E_TrainingPage ePage)
        {
            appLog.LogError(ePage);
            // The buttons and team info are set before the page is activated and loaded.
            this.SetButton(ePage);
            this.SetInfo();
            this.SetPage(ePage);
        }

        /// <summary>
        /// Sets the button.
        /// </summary>
        /// <param name="ePage">E page.</param>
        public void SetButton(E_TrainingPage ePage)
        {
            switch (ePage)
            {
                case E_TrainingPage.List:
                    this.BackButton.SetButtonType(E_ButtonControlType.MainRobby);
                    this.NextButton.SetButtonType(E_ButtonControlType.CoachSkill);
                    break;
                case E_TrainingPage.Result:
                    this.BackButton.SetButtonType(E_ButtonControlType.TrainingList);
                    this.NextButton.SetButtonType(E_ButtonControlType.CoachSkill);
                    break;
                // On the coach skill page only the back button changes; the next button keeps
                // whatever type the previous page gave it.
                case E_TrainingPage.CoachSkill:
                    this.BackButton.SetButtonType(E_ButtonControlType.TrainingList);
                    break;
            }
        }

        /// <summary>
        /// Sets the info.
        /// </summary>
        private void SetInfo()
        {
            appDataTeamBasic data = utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData;
            // Without team basic data, the label and the emblem keep their current values.
            if (null == data || null == data.m_stTeamBasic)
            {
                return;
            }

            // Example: team level 5 and team name Lions give "Lv.5 Lions".
            this.TeamnameLabel.text = string.Format("Lv.{0} {1}", data.m_stTeamBasic.m_byTeamLevel, data.m_stTeamBasic.m_strTeamName);
            this.EmeblemSprite.spriteName = UIDefineInfo.GetEmblemImage(data.m_stTeamBasic.m_indexEmblem);
        }
        #endregion
    }
}
