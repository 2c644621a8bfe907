// The Unity player's part and no more, for running the game client (003_contentsBase/src) on this
// machine. It makes the objects of the first scene that the code finds: mgr_System with its
// SystemManager (the scene's value: a development build), the AndroidManagerTALDAVEX that reaches the
// device (the engine stand-in's, signed in to nothing) and the AudioSource the sound manager plays
// on, and under it the UI camera holding root_UI, the root of the screens. Then it runs frames at a
// steady rate and carries out typed commands that stand in for a person's touches. Everything else
// (configuration, patch check, data tables, the intro screen, the login) is the client's own code,
// which SystemManager starts as the first scene did.
//
//   click <object path>   a touch on the object: NGUI's OnPress, OnSelect and OnClick
//   type <path> <text>    the text typed into the UIInput at path
//   drag <from> <to>      a touch pressed on one object, held, moved onto the other and lifted
//                         there, as NGUI sends it: OnPress(true) and OnDrag to from, OnDrop(from)
//                         to to, then OnPress(false) to from
//   key <name>            a device key (a KeyCode name; Escape is the back key), down during the
//                         one frame the command runs
//   dump [path]           the active tree under path, or under every scene root: one line per
//                         object, with each UILabel's text as shown and each UISprite's sprite
//                         name
//   wait <seconds>        run frames for that long
//   agree                 on the Android player, the agree button of the device's terms page, which
//                         the device shows at the start until the terms are agreed
//   quit                  end
// A path starts at a scene root or at any object, e.g. root_UI/pfb_Intro(Clone)/pnl_Develop/btn_Login;
// a step after the first may name one of same-named siblings by its place among the active ones,
// counting from 0: .../grd_Skill/item_Skill(Clone)#9 is the tenth item_Skill(Clone).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

namespace player
{
	public class Player
	{
		public const int FramesPerSecond = 30;

		// A drag holds the press this long before it moves (a long press picks a list item up),
		// then moves over this many frames.
		public const double DragHoldSeconds = 0.5;
		public const int DragFrames = 10;

		readonly TextWriter m_output;
		readonly Stopwatch m_clock = Stopwatch.StartNew();
		double m_nextFrameTime;

		public Player(TextWriter output)
		{
			m_output = output;
		}

		public GameObject RootUI { get; private set; }

		public GameObject SystemObject { get; private set; }

		// The first scene, as its code finds it: mgr_System holds the UI camera, under which root_UI
		// (LoadingControl reads root_UI's parent) and, switched off, the label whose font the patcher
		// copies for its fonts (mgr_System's first child's first child). As when a scene loads, the
		// scene's values are set before its scripts wake.
		public void LoadFirstScene()
		{
			SystemObject = new GameObject(appConfig.GetSystemManagerName());
			SystemObject.SetActive(false);

			GameObject uiRoot = new GameObject("UI Root");
			uiRoot.transform.parent = SystemObject.transform;
			GameObject camera = new GameObject("Camera");
			camera.transform.parent = uiRoot.transform;
			camera.AddComponent<Camera>().orthographicSize = 1f;
			camera.AddComponent<UICamera>();

			RootUI = new GameObject("root_UI");
			RootUI.transform.parent = camera.transform;

			GameObject fontLabel = new GameObject("lbl_Font");
			fontLabel.transform.parent = camera.transform;
			fontLabel.AddComponent<UILabel>();
			fontLabel.SetActive(false);

			SystemObject.AddComponent<AudioSource>();
			SystemManager systemManager = SystemObject.AddComponent<SystemManager>();
			systemManager.m_bDevelopVersion = true;
			SystemObject.AddComponent<AndroidManagerTALDAVEX>();
			// The game's part of the Android player answers the game on this object.
			AndroidJavaObject.messageReceiver = SystemObject.name;

			SystemObject.SetActive(true);
		}

		public bool QuitRequested
		{
			get { return PlayerLoop.QuitRequested; }
		}

		// One frame, at the steady rate: waits until the frame is due.
		public void RunFrame()
		{
			double now = m_clock.Elapsed.TotalSeconds;
			if (m_nextFrameTime > now)
				Thread.Sleep(TimeSpan.FromSeconds(m_nextFrameTime - now));
			m_nextFrameTime = Math.Max(m_nextFrameTime, now) + 1.0 / FramesPerSecond;
			PlayerLoop.RunFrame(1f / FramesPerSecond);
		}

		// Runs frames for that many seconds, or until the program asks to quit.
		public void Wait(double seconds)
		{
			double end = m_clock.Elapsed.TotalSeconds + seconds;
			while (m_clock.Elapsed.TotalSeconds < end && !QuitRequested)
				RunFrame();
		}

		// Runs frames until the condition holds (true) or the seconds are over (false).
		public bool WaitUntil(Func<bool> condition, double seconds)
		{
			double end = m_clock.Elapsed.TotalSeconds + seconds;
			while (!condition())
			{
				if (m_clock.Elapsed.TotalSeconds >= end || QuitRequested)
					return false;
				RunFrame();
			}
			return true;
		}

		// Carries out one command line; false after quit.
		public bool Execute(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
				return true;
			string command = FirstWord(line, out string rest);
			switch (command)
			{
				case "click":
					{
						GameObject go = Find(rest);
						if (go == null)
							m_output.WriteLine("click: no active object " + rest);
						else if (!UICamera.Click(go))
							m_output.WriteLine("click: " + rest + " can't be touched");
						break;
					}
				case "type":
					{
						// The path ends at the first space after which an input is found (an object's
						// name may hold a space too).
						UIInput input = null;
						string text = "";
						for (int space = rest.IndexOf(' '); space >= 0 && input == null; space = rest.IndexOf(' ', space + 1))
						{
							GameObject go = Find(rest.Substring(0, space));
							input = go == null ? null : go.GetComponent<UIInput>();
							text = rest.Substring(space + 1);
						}
						if (input == null)
							m_output.WriteLine("type: no active input in " + rest);
						else
							input.text = text;
						break;
					}
				case "drag":
					{
						// The two paths part at the first space after which both are found.
						GameObject from = null, to = null;
						for (int space = rest.IndexOf(' '); space >= 0 && to == null; space = rest.IndexOf(' ', space + 1))
						{
							from = Find(rest.Substring(0, space));
							to = from == null ? null : Find(rest.Substring(space + 1));
						}
						if (to == null)
							m_output.WriteLine("drag: no two active objects in " + rest);
						else if (!UICamera.CanTouch(to) || !Drag(from, to))
							m_output.WriteLine("drag: " + rest + " can't be touched");
						break;
					}
				case "key":
					{
						KeyCode key;
						if (!Enum.TryParse(rest, out key) || !Enum.IsDefined(typeof(KeyCode), key))
							m_output.WriteLine("key: no key " + rest);
						else
						{
							Input.PressKey(key);
							RunFrame();
						}
						break;
					}
				case "dump":
					m_output.Write(Dump(rest));
					break;
				case "wait":
					{
						double seconds;
						if (!double.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds) || seconds < 0)
							m_output.WriteLine("wait: seconds expected");
						else
							Wait(seconds);
						break;
					}
				case "agree":
					// The page shows once the start has loaded the data tables, until the terms are agreed.
					if (Application.platform != RuntimePlatform.Android || !utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_bHMDLoaded
						|| appConfig.GetConfigBoolean(appConfig.E_ConfigType.ContractAgree))
						m_output.WriteLine("agree: no terms page shown");
					else
						AndroidManagerTALDAVEX.OnAgreeWebPage();
					break;
				case "quit":
					return false;
				default:
					m_output.WriteLine("commands: click <path> | type <path> <text> | drag <from> <to> | key <name> | dump [path] | wait <seconds> | agree | quit");
					break;
			}
			m_output.Flush();
			return true;
		}

		// A finger pressed on from, held still, moved onto to (the way between the two on the UI
		// camera's screen) and lifted there; false when from can't be touched.
		public bool Drag(GameObject from, GameObject to)
		{
			if (!UICamera.Press(from))
				return false;
			Wait(DragHoldSeconds);
			Camera camera = UICamera.currentCamera;
			float pixelsPerUnit = Screen.height / (2f * (camera != null ? camera.orthographicSize : 1f));
			Vector3 step = (to.transform.position - from.transform.position) * (pixelsPerUnit / DragFrames);
			for (int i = 0; i < DragFrames; i++)
			{
				UICamera.Drag(new Vector2(step.x, step.y));
				RunFrame();
			}
			UICamera.Release(to);
			return true;
		}

		static string FirstWord(string line, out string rest)
		{
			line = line.TrimStart();
			int space = line.IndexOf(' ');
			if (space < 0)
			{
				rest = "";
				return line;
			}
			rest = line.Substring(space + 1).Trim();
			return line.Substring(0, space);
		}

		// The active object at the path, which starts at a scene root or at any object of the scene
		// (root_UI/... is the screens' root, wherever it stands). A step name#n after the first is
		// the n-th (counting from 0) of the active children of that name, in the dump's order.
		public static GameObject Find(string path)
		{
			path = path.Trim().Trim('/');
			if (path.Length == 0)
				return null;
			int mark = path.IndexOf('#');
			int step = mark < 0 ? -1 : path.LastIndexOf('/', mark);
			if (step < 0)
				return GameObject.Find("/" + path) ?? GameObject.Find(path);
			GameObject go = Find(path.Substring(0, step));
			foreach (string part in path.Substring(step + 1).Split('/'))
			{
				int hash = part.IndexOf('#');
				string name = hash < 0 ? part : part.Substring(0, hash);
				int n = 0;
				if (go == null || hash >= 0 && !int.TryParse(part.Substring(hash + 1), out n))
					return null;
				GameObject next = null;
				foreach (Transform child in go.transform)
				{
					if (child.gameObject.activeSelf && child.gameObject.name == name && n-- == 0)
					{
						next = child.gameObject;
						break;
					}
				}
				go = next;
			}
			return go != null && go.activeInHierarchy ? go : null;
		}

		// The active roots of the scene (loaded prefabs, which are outside the scene, are not found
		// by GameObject.Find).
		static List<GameObject> SceneRoots()
		{
			List<GameObject> roots = new List<GameObject>();
			foreach (UnityEngine.Object obj in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
			{
				GameObject go = (GameObject)obj;
				if (go.transform.parent != null || roots.Contains(go))
					continue;
				if (GameObject.Find("/" + go.name) == go)
					roots.Add(go);
			}
			return roots;
		}

		// The active tree under the path (or under every scene root), one line per object.
		public static string Dump(string path)
		{
			StringBuilder text = new StringBuilder();
			if (string.IsNullOrEmpty(path))
			{
				foreach (GameObject root in SceneRoots())
					DumpTree(root, 0, text);
			}
			else
			{
				GameObject go = Find(path);
				if (go == null)
					text.AppendLine("dump: no active object " + path);
				else
					DumpTree(go, 0, text);
			}
			return text.ToString();
		}

		static void DumpTree(GameObject go, int depth, StringBuilder text)
		{
			text.Append(' ', depth * 2).Append(go.name);
			foreach (UILabel label in go.GetComponents<UILabel>())
				text.Append("  label \"").Append(label.processedText.Replace("\n", "\\n")).Append('"');
			foreach (UISprite sprite in go.GetComponents<UISprite>())
				text.Append("  sprite \"").Append(sprite.spriteName).Append('"');
			text.AppendLine();
			foreach (Transform child in go.transform)
			{
				if (child.gameObject.activeSelf)
					DumpTree(child.gameObject, depth + 1, text);
			}
		}
	}
}
