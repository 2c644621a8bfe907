using UnityEngine;
using contentsManager;
using common;
using contentsMessage;
using netLib;
using protocolGame;
using protocol;
using netGameService.pb;
using protocolGame.pb;
using contentsBase;
using appData;
using appCommon;
using netCommon;
using gamemessage.pb;
using ArabicSupport;
using ChatRecordTaskSvc;
using XMLResTable;
using netLogin.talk;

/// <summary>
/// Has no members, so attaching it adds no behaviour.
/// </summary>
public class RankFameScroll : MonoBehaviour {

}
