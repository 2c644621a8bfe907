/*
 * Plays the result page of a training run. Initialize builds each per-type animation at speed 1.
 * ResetPage hides those animations and restarts the panel tweens, and Update calls Opening every
 * frame. While bAniStart is set, Opening fades the result panel and the player card in step with
 * the slide-in tween; once the panel reaches the origin and resultList has a target item, it
 * clears the flag and plays that item's result. OnResultAnimation sets the emotion, and
 * SetResultAnimation then shows the animation, label and icon for the player's training type.
 * OnAnimation refreshes the player detail, then either restarts the page or plays the result
 * directly.
 */
namespace appTraining
{
    using appCommon;
    using contentsBase;
    using System.Text;
    using UnityEngine;
    using utilCommon;

    /// <summary>
    /// The training result UI.
    /// </summary>
    public class TrainingResultUI : MonoBehaviour
    {
        /// <summary>
        /// The current result.
        /// </summary>
        public GameObject CurrentResult;

        /// <summary>
        /// The current playler result.
        /// </summary>
        public GameObject CurrentPlaylerResult;

        /// <summary>
        /// The ability animation.
        /// </summary>
        public GameObject AbilityAnimation;
        
        /// <summary>
        /// The result list.
        /// </summary>
        public TrainingResultList resultList;

        /// <summary>
        /// The m f total time.
        /// </summary>
        public float m_fTotalTime;

        /// <summary>
        /// The m f cur time.
        /// </summary>
        public float m_fCurTime;

        /// <summary>
        /// The m f speed.
        /// </summary>
        public float m_fSpeed;

        /// <summary>
        /// The ani training type label.
        /// </summary>
        public UILabel AniTrainingTypeLabel;

        /// <summary>
        /// The ani training type sprite.
        /// </summary>
        public UISprite AniTrainingTypeSprite;

        /// <summary>
        /// The ani attack.
        /// </summary>
        public TrainingResultAttackAnimation AniAttack;

        /// <summary>
        /// The ani defence.
        /// </summary>
        public TrainingResultDefenceAnimation AniDefence;

        /// <summary>
        /// The ani physical.
        /// </summary>
        public TrainingResultPhysicalAnimation AniPhysical;

        /// <summary>
        /// The ani mental.
        /// </summary>
        public TrainingResultMentalAnimation AniMental;

        /// <summary>
        /// The ani GK.
        /// </summary>
        public TrainingResultGoalKeeperAnimation AniGK;

        /// <summary>
        /// The ani emotion.
        /// </summary>
        public TrainingEmotionAnimation AniEmotion;

        /// <summary>
        /// The b ani start.
        /// </summary>
        private bool bAniStart = true;

        private void Start()
        {
        }

        /// <summary>
        /// Opening runs every frame but does work only while bAniStart is true, so ResetPage is
        /// what re-arms the opening sequence.
        /// </summary>
        private void Update()
        {
            this.Opening();
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public void Initialize()
        {
            // The speed is reset to 1 before each animation is built.
            this.m_fSpeed = 1.0f;
            this.AniAttack.MakeAnimation();
            this.AniDefence.MakeAnimation();
            this.AniPhysical.MakeAnimation();
            this.AniMental.MakeAnimation();
            this.AniGK.MakeAnimation();
            this.AniEmotion.MakeAnimation();
        }

        /// <summary>
        /// Resets the page.
        /// </summary>
        public void ResetPage()
        {
            // Setting bAniStart hands control back to Opening, which waits for CurrentResult to
            // tween to the origin before playing the result.
            this.bAniStart = true;

            // All type animations, the type label and icon, and the player result group are
            // hidden, so only the opening tweens show.
            this.AniAttack.gameObject.SetActive(false);
            this.AniDefence.gameObject.SetActive(false);
            this.AniPhysical.gameObject.SetActive(false);
            this.AniMental.gameObject.SetActive(false);
            this.AniGK.gameObject.SetActive(false);
            this.AniEmotion.gameObject.SetActive(false);
            this.AniTrainingTypeLabel.gameObject.SetActive(false);
            this.AniTrainingTypeSprite.gameObject.SetActive(false);
            // Reset followed by re-enabling restarts each tween from its start, both for the
            // ability animation and for the result panel.
            this.AbilityAnimation.GetComponent<TweenPosition>().Reset();
            this.AbilityAnimation.GetComponent<TweenPosition>().enabled = true;
            this.AbilityAnimation.GetComponent<TweenAlpha>().Reset();
            this.AbilityAnimation.GetComponent<TweenAlpha>().enabled = true;
            this.CurrentPlaylerResult.GetComponent<TrainingCurrentPlayerAnimation>().ResultGroup.gameObject.SetActive(false);

            this.CurrentResult.GetComponent<TweenPosition>().Reset();
            this.CurrentResult.GetComponent<TweenPosition>().enabled = true;
        }

        /// <summary>
        /// Opening this instance.
        /// </summary>
        public void Opening()
        {
            if (this.bAniStart == true)
            {
                // While the panel is away from the zero position, its alpha and the card group's
                // alpha follow the position tween's factor, so both fade in as the panel slides.
                // Example: a factor of 0.5 gives an alpha of 0.5.
                if (this.CurrentResult.transform.localPosition != Vector3.zero)
                {
                    this.CurrentResult.GetComponent<UIPanel>().alpha = this.CurrentResult.GetComponent<TweenPosition>().tweenFactor;
                    this.CurrentPlaylerResult.GetComponent<TrainingCurrentPlayerAnimation>().CardGroup.GetComponent<UIPanel>().alpha = this.CurrentResult.GetComponent<TweenPosition>().tweenFactor;
                }
                else
                {
                    // With no target item the flag stays set, so Opening checks again on later
                    // frames until the list provides one.
                    if (null == this.resultList.targetItem)
                    {
                        return;
                    }

                    this.CurrentResult.GetComponent<UIPanel>().alpha = 1.0f;
                    // Clearing the flag before playing means the result is animated only once per
                    // opening.
                    this.bAniStart = false;
                    this.OnResultAnimation(this.resultList.targetItem.GetResultData());
                }
            }
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        public void SetData()
        {
            // Delegates to the result list, which supplies the target item that Opening and
            // OnAnimation read.
            this.resultList.SetData();
        }

        /// <summary>
        /// Sets the speed.
        /// </summary>
        /// <param name="fSpeed">F speed.</param>
        public void SetSpeed(float fSpeed)
        {
            // The speed is stored and passed on to every type animation, including the emotion
            // animation.
            this.m_fSpeed = fSpeed;
            this.AniAttack.SetSpeed(fSpeed);
            this.AniDefence.SetSpeed(fSpeed);
            this.AniPhysical.SetSpeed(fSpeed);
            this.AniMental.SetSpeed(fSpeed);
            this.AniGK.SetSpeed(fSpeed);
            this.AniEmotion.SetSpeed(fSpeed);
        }

        /// <summary>
        /// Raises the skip event.
        /// </summary>
        public void OnSkip()
        {
            this.resultList.OnSkip();
        }

        /// <summary>
        /// Raises the animation event.
        /// </summary>
        public void OnAnimation()
        {
            appLog.LogError("TrainingResultUI - OnAnimation()");

            // Nothing is refreshed when the list has no target item.
            if (null == this.resultList.targetItem)
            {
                return;
            }

            // The detail panel is updated with the target's result before either branch runs.
            this.CurrentPlaylerResult.GetComponent<TrainingResultListDetail>().SetData(this.resultList.targetItem.GetResultData());

            // A count of zero restarts the opening through ResetPage, after which Opening plays
            // the result once the slide-in ends. Any other count plays the result at once, without
            // the slide-in.
            if (this.resultList.m_iAniCount == 0)
            {
                appLog.LogError("0 == resultList.m_iAniCount");
                this.ResetPage();
            }
            else
            {
                this.OnResultAnimation(this.resultList.targetItem.GetResultData());
            }
        }

        /// <summary>
        /// Raises the result animation event.
        /// </summary>
        /// <param name="pResult">P result.</param>
        public void OnResultAnimation(T_stPlayerTrainingResult pResult)
        {
            StringBuilder strMsg = new StringBuilder();
            strMsg.Append("OnResultAnimation(T_stPlayerTrainingResult pResult)\n");
            strMsg.AppendFormat("{0} {1}\n{2} {3}\n{4} {5}\n", pResult.m_eTrainingResultType , UIDefineInfo.GetStringLocalizing(utilSingleTon<TrainingMgr>.Instance.GetPlayerData(pResult.m_serialPlayer).m_stPlayerInfoBasic.m_strPlayerName), pResult.m_useStamina, pResult.m_vecTrainingResult.Length(), pResult.m_indexInjury, pResult.m_byInjuryDay);

            this.AniEmotion.SetEmotion(pResult);

            // The animation is chosen from the player's training type as currently held by
            // TrainingMgr, looked up by serial, and not from a field of the result.
            ePlayerTrainigType trainingType = utilSingleTon<TrainingMgr>.Instance.GetPlayerTrainingType(pResult.m_serialPlayer);
            this.SetResultAnimation(trainingType);
        }

        /// <summary>
        /// Sets the result animation.
        /// </summary>
        /// <param name="trainingType">Training type.</param>
        private void SetResultAnimation(ePlayerTrainigType trainingType)
        {
            string strTrainingResultName = string.Empty;
            string strSpriteName = string.Empty;
            
            // Every type animation is hidden first, so only the one chosen below ends up active.
            this.AniAttack.gameObject.SetActive(false);
            this.AniDefence.gameObject.SetActive(false);
            this.AniPhysical.gameObject.SetActive(false);
            this.AniMental.gameObject.SetActive(false);
            this.AniGK.gameObject.SetActive(false);
            this.AniEmotion.gameObject.SetActive(false);

            this.AniTrainingTypeSprite.gameObject.SetActive(true);

            // Each known type selects a localization key, an icon sprite and an animation.
            // Example: ePlayerTraining_Def selects UI_PlayerInformation_ab_3, icon_02 and
            // AniDefence.
            switch (trainingType)
            {
                case ePlayerTrainigType.ePlayerTraining_Att:
                    strTrainingResultName = "$KeyString:UI_PlayerInformation_ab_2";
                    strSpriteName = "icon_01";
                    this.AniAttack.OnAnimation();
                    break;

                case ePlayerTrainigType.ePlayerTraining_Def:
                    strTrainingResultName = "$KeyString:UI_PlayerInformation_ab_3";
                    strSpriteName = "icon_02";
                    this.AniDefence.OnAnimation();
                    break;

                case ePlayerTrainigType.ePlayerTraining_Phy:
                    strTrainingResultName = "$KeyString:UI_PlayerInformation_ab_4";
                    strSpriteName = "icon_03";
                    this.AniPhysical.OnAnimation();
                    break;

                case ePlayerTrainigType.ePlayerTraining_Men:
                    strTrainingResultName = "$KeyString:UI_PlayerInformation_ab_5";
                    strSpriteName = "icon_04";
                    this.AniMental.OnAnimation();
                    break;

                case ePlayerTrainigType.ePlayerTraining_GK:
                    strTrainingResultName = "$KeyString:UI_PlayerInformation_ab_6";
                    strSpriteName = "icon_05";
                    this.AniGK.OnAnimation();
                    break;

                // Any other type starts no animation and leaves both the label text and the sprite
                // name empty.
                default:
                    this.AniTrainingTypeSprite.gameObject.SetActive(false);
                    break;
            }

            // The label and icon are applied after the switch; MakePixelPerfect resizes the icon
            // to the native size of its new sprite.
            this.AniTrainingTypeLabel.text = strTrainingResultName;
            this.AniTrainingTypeLabel.gameObject.SetActive(true);
            
            this.AniTrainingTypeSprite.spriteName = strSpriteName;
            this.AniTrainingTypeSprite.MakePixelPerfect();
            this.AniTrainingTypeSprite.gameObject.SetActive(true);
        }
    }
}
