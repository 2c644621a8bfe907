/*
 * Handles clicks on the training settings page; each instance acts according to its
 * m_eControlType. Show opens the page and lights the rest or training buttons from the committed
 * option in TrainingMgr. The four switch types write 0 for rest or 1 for training into the
 * temporary option m_stTrainingOptionTemp and recolour the matching pair of buttons. Close passes
 * the committed option to SetTrainingOption and hides the page. The enum values are also used as
 * indexes into TrainingUI.SettingButton, so that array must be ordered to match them.
 */
namespace appTraining
{
    using UnityEngine;
    using utilCommon;

    /// <summary>
    /// The training setting control.
    /// </summary>
    public class TrainingSettingControl : MonoBehaviour
    {
        /// <summary>
        /// The training user interface.
        /// </summary>
        public TrainingListUI TrainingUI;

        /// <summary>
        /// The m e control type.
        /// </summary>
        public E_SettingControlType m_eControlType;

        /// <summary>
        /// Raises the click event.
        /// </summary>
        private void OnClick()
        {
            switch (this.m_eControlType)
            {
                case E_SettingControlType.Close:
                    // Close passes m_stTrainingOption, not the temporary values the switches
                    // changed, before hiding the page.
                    utilSingleTon<TrainingMgr>.Instance.SetTrainingOption(utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption);
                    this.TrainingUI.TrainingSettingPage(false);
                    break;

                case E_SettingControlType.Show:
                    this.LoadSetting();
                    break;

                case E_SettingControlType.Save:
                    this.SaveSetting();
                    break;

                // All four switch types share one handler, which tells the starting pair from the
                // sub pair by the value itself.
                case E_SettingControlType.StartingRest:
                case E_SettingControlType.StartingTraining:
                case E_SettingControlType.SubRest:
                case E_SettingControlType.SubTraining:
                    this.SetSwitchButton(this.m_eControlType);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the setting.
        /// </summary>
        private void LoadSetting()
        {
            this.TrainingUI.TrainingSettingPage(true);
            utilSingleTon<TrainingMgr>.Instance.SetTrainingOption(utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption);

            // An option value of 1 means training and any other value means rest. Example:
            // m_optionStarting 0 lights the starting rest button.
            E_SettingControlType eControlType = (utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption.m_optionStarting == 1) ? E_SettingControlType.StartingTraining : E_SettingControlType.StartingRest;
            this.SetSwitchButton(eControlType);
            eControlType = (utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption.m_optionSub == 1) ? E_SettingControlType.SubTraining : E_SettingControlType.SubRest;
            this.SetSwitchButton(eControlType);
        }

        /// <summary>
        /// Saves the setting.
        /// </summary>
        private void SaveSetting()
        {
        }

        /// <summary>
        /// Sets the switch button.
        /// </summary>
        /// <param name="eControlType">E control type.</param>
        private void SetSwitchButton(E_SettingControlType eControlType)
        {
            switch (eControlType)
            { 
                case E_SettingControlType.StartingRest:
                case E_SettingControlType.StartingTraining:
                {
                   
                    // The two button objects are found by casting the enum values to int, so
                    // SettingButton must hold them at those indexes.
                    GameObject goRestButton = this.TrainingUI.SettingButton[(int)E_SettingControlType.StartingRest];
                    GameObject goTrainingButton = this.TrainingUI.SettingButton[(int)E_SettingControlType.StartingTraining];
                    // Rest writes 0 and training writes 1 to the temporary option; both buttons
                    // are then set from that stored value, so exactly one button of the pair is
                    // shown as active.
                    utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionStarting = (eControlType == E_SettingControlType.StartingRest) ? 0 : 1;
                    bool bSetting = (utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionStarting == 1) ? true : false;
                    goRestButton.GetComponent<TrainingSettingButton>().SetButton(!bSetting);
                    goTrainingButton.GetComponent<TrainingSettingButton>().SetButton(bSetting);
                }
                    break;
                // The sub pair works the same way, using m_optionSub.
                case E_SettingControlType.SubRest:
                case E_SettingControlType.SubTraining:
                {
                    GameObject goRestButton = this.TrainingUI.SettingButton[(int)E_SettingControlType.SubRest];
                    GameObject goTrainingButton = this.TrainingUI.SettingButton[(int)E_SettingControlType.SubTraining];
                    utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionSub = (eControlType == E_SettingControlType.SubRest) ? 0 : 1;
                    bool bSetting = (utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionSub == 1) ? true : false;
                    goRestButton.GetComponent<TrainingSettingButton>().SetButton(!bSetting);
                    goTrainingButton.GetComponent<TrainingSettingButton>().SetButton(bSetting);
                }
                    break;
            }
        }
    }
}
