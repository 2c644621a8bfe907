/*
 * Holds two rest-or-training toggles, one for starters and one for substitutes. Each toggle keeps
 * its choice in a BUTTONTYPE field. Clicks and outside callers go through SetStarting or
 * SetSubsutute, which store the choice and show the matching Select sprite. UITrainingOptionPopup
 * reads the two fields to build the saved option.
 */
using UnityEngine;

public class UITrainingOption : MonoBehaviour {

	/// <summary>
	/// Four rows follow, each with a background, Select, Light sprite and value label. Only the
	/// Select sprites are switched in this class.
	/// </summary>
	public UISprite m_sprStartingRestBG;
   	public UISprite m_sprStartingRestSelect;
   	public UISprite m_sprStartingRestLight;
   	public UILabel m_lblStartingRestValue;

	public UISprite m_sprStartingTrainingBG;
   	public UISprite m_sprStartingTrainingSelect;
   	public UISprite m_sprStartingTrainingLight;
   	public UILabel m_lblStartingTrainingValue;

	public UISprite m_sprSubsututeRestBG;
   	public UISprite m_sprSubsututeRestSelect;
   	public UISprite m_sprSubsututeRestLight;
   	public UILabel m_lblSubsututeRestValue;

	public UISprite m_sprSubsututeTrainingBG;
   	public UISprite m_sprSubsututeTrainingSelect;
   	public UISprite m_sprSubsututeTrainingLight;
   	public UILabel m_lblSubsututeTrainingValue;

	public UILabel m_lblStarting;
	public UILabel m_lblSubsutute;



	/// <summary>
	/// RESTON is 0 and TRAINGON is implicitly 1. The popup stores them as 0 and 1 in that order.
	/// </summary>
	public enum BUTTONTYPE
	{
		RESTON = 0,
		TRAINGON		

    }
    /// <summary>
    /// Both choices start as rest until the popup loads the saved values.
    /// </summary>
    public BUTTONTYPE m_eStartingType = BUTTONTYPE.RESTON;
    public BUTTONTYPE m_eSubsututeType = BUTTONTYPE.RESTON;

   

  /// <summary>
  /// Shows the Select sprite of the chosen button and hides the other, so exactly one of the pair
  /// is visible for either enum value.
  /// </summary>
  public	void SetStarting( BUTTONTYPE eType )
		{
	
       m_eStartingType = eType;
	
       switch ( m_eStartingType )
       {
            case BUTTONTYPE.RESTON:
                m_sprStartingRestSelect.gameObject.SetActive(true);
		        m_sprStartingTrainingSelect.gameObject.SetActive(false);
               
                break;

            case BUTTONTYPE.TRAINGON:
                m_sprStartingRestSelect.gameObject.SetActive(false);
                m_sprStartingTrainingSelect.gameObject.SetActive(true);
                break;
      
        }
    }

   
  /// <summary>
  /// Same pairing as SetStarting, applied to the substitute row.
  /// </summary>
  public  void SetSubsutute( BUTTONTYPE eType )
    {
        m_eSubsututeType = eType;

        switch (m_eSubsututeType)
        {
            case BUTTONTYPE.RESTON:
                m_sprSubsututeRestSelect.gameObject.SetActive(true);
                m_sprSubsututeTrainingSelect.gameObject.SetActive(false);

                break;

            case BUTTONTYPE.TRAINGON:
                m_sprSubsututeRestSelect.gameObject.SetActive(false);
                m_sprSubsututeTrainingSelect.gameObject.SetActive(true);
                break;

        }
    
	}





    /// <summary>
    /// Click handlers route through the setters, so stored state and visuals cannot drift apart.
    /// </summary>
    void StartRestClick()
    {
        appLog.Log("StartRestClick()");

		SetStarting( BUTTONTYPE.RESTON);


    }
    void StartTrainingClick()
    {
        appLog.Log("StartTrainingClick()");

		SetStarting( BUTTONTYPE.TRAINGON);

    }


    void SubsututeRestClick()
    {
        appLog.Log("SubsututeRestClick()");

		SetSubsutute( BUTTONTYPE.RESTON);

    }
    void SubsututetrainingClick()
    {
        appLog.Log("StartRestClick()");

		SetSubsutute( BUTTONTYPE.TRAINGON);
    }
}
