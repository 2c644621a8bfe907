/*
 * When the tooltip starts, fills three child labels with localized text. Each child is found by
 * name under this object and is skipped silently if it or its UILabel is missing. The second label
 * also moves an arrow sprite to sit just past the label's right edge.
 */
using UnityEngine;
using appMgr;
using utilCommon;

public class MatchLiveBuffTooltip : MonoBehaviour
{
    void Start()
    {
		// description1
		{
			var objDesc1 = appUIMgr.Instance.FindChildInParent(gameObject, "lbl_Description1");
			if (objDesc1 != null)
			{
				var labelDesc1 = objDesc1.GetComponent<UILabel>();
				if (labelDesc1 != null)
				{
					labelDesc1.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_LiveBuff_menu_1");
				}
			}
		}

		// description2
		{
			var objDesc2 = appUIMgr.Instance.FindChildInParent(gameObject, "lbl_Description2");
			if (objDesc2 != null)
			{
				var labelDesc2 = objDesc2.GetComponent<UILabel>();
				if (labelDesc2 != null)
				{
					labelDesc2.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_LiveBuff_menu_2");

					// 화살표 위치 조절
					{
						var objArrow2 = appUIMgr.Instance.FindChildInParent(gameObject, "spr_Arrow2");
						if (objArrow2 != null)
						{
							var posArrow2 = objArrow2.transform.localPosition;
							// Arrow x is the label's local x, plus its drawn width (relativeSize.x
							// times the x scale), plus a 5-unit gap. For example, x 10,
							// relativeSize 4 and scale 20 give 95. This runs after the text is
							// set, because the width follows the new text.
							posArrow2.x = labelDesc2.transform.localPosition.x +
										  labelDesc2.relativeSize.x *
										  labelDesc2.transform.localScale.x +
										  5f;
							objArrow2.transform.localPosition = posArrow2;
							appLog.LogWarning(labelDesc2.text);
							appLog.LogWarning(labelDesc2.relativeSize.x);
						}
					}
				}
			}
		}

		// description3
		{
			var objDesc3 = appUIMgr.Instance.FindChildInParent(gameObject, "lbl_Description3");
			if (objDesc3 != null)
			{
				var labelDesc3 = objDesc3.GetComponent<UILabel>();
				if (labelDesc3 != null)
				{
					// Four localized stat names, each with its bonus on its own line; the last
					// gets +2 and no trailing newline.
					labelDesc3.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_PlayerInformation_ab_18") + " +1\n" +
									  UIDefineInfo.GetStringLocalizing("$KeyString:UI_PlayerInformation_ab_27") + " +1\n" +
									  UIDefineInfo.GetStringLocalizing("$KeyString:UI_PlayerInformation_ab_28") + " +1\n" +
									  UIDefineInfo.GetStringLocalizing("$KeyString:UI_PlayerInformation_ab_29") + " +2";
				}
			}
		}
    }
}
