/*
 * Builds one row of the season-goal screen: a trophy and league name plus up to four mission
 * buttons cloned from a hidden template. SetData reads the current sponsor from SponsorSelect,
 * loads the season-goal row, and loads each of its four goal missions. The first mission's game
 * type picks the trophy and decides whether the row is blocked. OnClickMission moves the highlight
 * between buttons by their position in MissionList, and GetSelectMissionIndex turns that position
 * back into a mission table index. ObjectSet must run before SetData, because SetData writes to
 * the label, sprite and block object it finds.
 */
using System.Collections.Generic;
using System;
using contentsBase;
using System.Linq;
using appMgr;

using UnityEngine;
using System.Xml.Serialization;
using utilCommon;


public class SponsorMissionSelectItem : MonoBehaviour {

	public ObjectData objdMissionBasic;	// 스폰서 미션 기본적으로 복사할 붙여넣기용
	public GameObject gobMissionList;
	public UISprite sprTrophy; 
	public UILabel lblLeagueName;
	public GameObject gobBlock;

	public int nLeagueIndex = 0;
	/// <summary>
	/// A value of -1 marks a blocked row where no button starts lit; GetSelectMissionIndex then
	/// returns 0.
	/// </summary>
	public int nSelectMissionIndex = 0;			// 선택된 미션 인덱스 0 ~ 3;
	/// <summary>
	/// MissionList and MissionIndexList are appended in step, so the same position gives a button
	/// and its mission index.
	/// </summary>
	public List<ObjectData> MissionList = new List<ObjectData>();
	public List<ushort> MissionIndexList = new List<ushort>();

	/// <summary>
	/// Finds the widgets by child path; the list screen calls this on the template so that clones
	/// made from it carry the same references.
	/// </summary>
	public void ObjectSet()
	{
		lblLeagueName = transform.FindChild("obj_Trophy").FindChild("lbl_LeagueName").GetComponent<UILabel>();
		sprTrophy = transform.FindChild("obj_Trophy").FindChild("spr_Trophy").GetComponent<UISprite>();
		gobBlock = transform.FindChild("spr_Block").gameObject;

	}

	public void SetData(int SeasonGoalIdx)
	{
		GameObject goUI = appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
		if (null == goUI) {
			appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
			return;
		}

		// The sponsor comes from SponsorSelect.m_CurrentSelectSponsor, which must be set before
		// this runs.
		ushort sponsorIndex = goUI.GetComponent<SponsorSelect>().m_CurrentSelectSponsor;
		hdSponsorSponsor hdSponsor = (hdSponsorSponsor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, sponsorIndex);
		if (hdSponsor == null) {
			appLog.LogError("hdSponsorSponsor("+sponsorIndex+")가 없습니다.");
			return;
		}

		hdSponsorSeasongoal hdSponsor_Seasongoal = (hdSponsorSeasongoal)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Seasongoal, (ushort)SeasonGoalIdx);
		if (hdSponsor_Seasongoal == null) {
			appLog.LogError("hdSponsorSeasongoal("+SeasonGoalIdx+")가 없습니다.");
			return;
		}

		MissionList.Clear();

		// The template is switched on while it is cloned so every copy starts active, and is
		// switched off again at the end.
		objdMissionBasic.gameObject.SetActive(true);
		nSelectMissionIndex = 0;

		int startX =0;
		ushort[] indexGoal = new ushort[4]{ hdSponsor_Seasongoal.m_indexGoal1, hdSponsor_Seasongoal.m_indexGoal2, hdSponsor_Seasongoal.m_indexGoal3, hdSponsor_Seasongoal.m_indexGoal4};
		for( int i = 0; i < indexGoal.Length; i++)
		{
			// A zero goal index is logged and skipped; later buttons then move left, because
			// startX only advances for buttons actually added.
			if( indexGoal[i] == 0 )
			{
				appLog.LogError("indexGoal["+i+"] == 0");
				continue;
			}
			hdSponsorMission hdMission = (hdSponsorMission)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, indexGoal[i]);
			if (hdMission != null)
			{
				// Only the first goal's mission type decides the trophy, league name and block
				// state for the whole row.
				if( i == 0)
				{
					switch ((eGameType)hdMission.m_nMissionType )
					{
					case eGameType.eGameType_RegularLeague:
						lblLeagueName.text = "$KeyString:Competition_1";
						sprTrophy.spriteName = "Trophy_Final_01_Regular";
						gobBlock.SetActive(false);
						break;
					case eGameType.eGameType_Champs:
						lblLeagueName.text = "$KeyString:Competition_5";
						sprTrophy.spriteName = "Trophy_Final_02_Champions";
						// Champions and FA Cup rows are blocked when the matching SponsorMgr flag
						// is 0 or the sponsor is a tutorial one; blocking sets the selection to -1
						// so no button is lit.
						if( SponsorMgr.Instance.m_nIsCL == 0)
						{
							nSelectMissionIndex = -1;
							gobBlock.SetActive(true);
						}
						else if( hdSponsor.m_byTutorial != 0 )
						{
							nSelectMissionIndex = -1;
							gobBlock.SetActive(true);

						}
						else
						{
							gobBlock.SetActive(false);
						}
						break;
					case eGameType.eGameType_FACup:
						lblLeagueName.text = "$KeyString:Competition_3";
						sprTrophy.spriteName = "Trophy_Final_03_FAcup";
						if( SponsorMgr.Instance.m_nIsFA == 0 )
						{
							nSelectMissionIndex = -1;
							gobBlock.SetActive(true);
						}
						else if( hdSponsor.m_byTutorial != 0 )
						{
							nSelectMissionIndex = -1;
							gobBlock.SetActive(true);
						}
						else
						{
							gobBlock.SetActive(false);
						}
						break;
					default:
						appLog.LogError("이상하다");
						break;
					}
				}
				
				GameObject goSponsorMissionBasic = NGUITools.AddChild(gobMissionList , objdMissionBasic.gameObject);
				goSponsorMissionBasic.name = string.Format("obj_SponsorMissionItemBasic_"+i.ToString());
				
				// The button whose loop position equals the selection is drawn lit (sub02, white
				// text); the rest are dimmed (sub01, grey).
				if( nSelectMissionIndex == i )
				{
					goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(0).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "sm_btn_sub02";
					goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().color = new Color(1f,1f,1f);
				}
				else
				{
					goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(0).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "sm_btn_sub01";
					goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().color = new Color(0.5f,0.5f,0.5f);
				}
				
				// The button's SendMessage number is its position among the added buttons,
				// matching its index in MissionList.
				goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(0).GetComponent<SendMessage>().number = startX;
				
				goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().text = UIDefineInfo.GetMissionTitle( hdMission.m_nMissionNum , hdMission.m_szTitle);
				goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(2).GetComponent<UILabel>().text = UIDefineInfo.GetMissionDescription(hdMission.m_nMissionNum, hdMission.GetIndex(), hdMission.m_szDesc, hdMission.m_nClearParam1.ToString(),hdMission.m_nClearParam2.ToString());
				goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(3).GetComponent<UILabel>().text =hdMission.m_nRewardCost.ToString("##,###");
				goSponsorMissionBasic.GetComponent<ObjectData>().GetObject(4).SetActive(false);
				// Buttons are placed 140 apart starting at x 100: 100, 240, 380 and 520.
				goSponsorMissionBasic.transform.localPosition = new Vector3(100+140*startX++, 0, 0);
				
				MissionList.Add(goSponsorMissionBasic.GetComponent<ObjectData>());
				MissionIndexList.Add(hdMission.GetIndex());
			}
		}
		objdMissionBasic.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Clicking the lit button does nothing. Otherwise the new button is lit and its highlight
	/// sweep starts, the old button is dimmed and its sweep hidden, and the selection moves to Val.
	/// </summary>
	public void OnClickMission(int Val)
	{
		if(nSelectMissionIndex == Val)
			return;
		appLog.Log("OnClickMission("+Val+")");
		
		MissionList[Val].GetObject(0).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "sm_btn_sub02";
		MissionList[Val].GetObject(1).GetComponent<UILabel>().color = new Color(1f,1f,1f);
		MissionList[Val].GetObject(4).SetActive(true);
		MissionList[Val].GetObject(4).GetComponent<UIDirection>().Clear();
		MissionList[Val].GetObject(4).GetComponent<UIDirection>().GetComponent<UIPanel>().clipRange = new Vector4(0, 0, 50 , 200);
		MissionList[Val].GetObject(4).GetComponent<UIDirection>().Speed = 1.5f;
		MissionList[Val].GetObject(4).GetComponent<UIDirection>().Reset();
		
		MissionList[Val].GetObject(4).GetComponent<UIDirection>().DirectionUpdate = HilightMove;
		
		
		MissionList[nSelectMissionIndex].GetObject(0).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "sm_btn_sub01";
		MissionList[nSelectMissionIndex].GetObject(1).GetComponent<UILabel>().color = new Color(0.5f,0.5f,0.5f);
		MissionList[nSelectMissionIndex].GetObject(4).SetActive(false);
		
		nSelectMissionIndex = Val;
	}
	
	/// <summary>
	/// Out-of-range or negative selections, including the blocked -1, return 0 instead of a mission
	/// index.
	/// </summary>
	public ushort GetSelectMissionIndex()
	{
		if( MissionIndexList.Count <= nSelectMissionIndex || nSelectMissionIndex < 0 )
			return 0;
		return MissionIndexList[nSelectMissionIndex];
	}
	
	/// <summary>
	/// Caps fTime at 1 and slides the clip x from 0 to 170, e.g. 0.5 gives 85; at 1 it resets the
	/// clip and hides the sweep. It works on nSelectMissionIndex, which OnClickMission has already
	/// set to the new button.
	/// </summary>
	void HilightMove(float fTime)
	{
		if( fTime >= 1.0f )
			fTime = 1.0f;
		
		MissionList[nSelectMissionIndex].GetObject(4).GetComponent<UIPanel>().clipRange = new Vector4(Mathf.Lerp(0, 170,fTime), 0, 50 , 200);
		if( fTime == 1.0f )
		{
			MissionList[nSelectMissionIndex].GetObject(4).GetComponent<UIPanel>().clipRange = new Vector4(0, 0, 50 , 200);
			MissionList[nSelectMissionIndex].GetObject(4).GetComponent<UIDirection>().Clear();
			MissionList[nSelectMissionIndex].GetObject(4).SetActive(false);
			
		}

	}
}
