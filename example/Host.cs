// The host's part of the engine: lays out scenes Intro, Stage_N and Boss as their scenes would hold them,
// starts Intro, runs frames of 0.1 s, and reads commands from standard input, one a line.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	static Dictionary<string, GameObject> ms_scene = new Dictionary<string, GameObject>();

	public static void Main()
	{
		Start();
		Console.WriteLine(Run(""));
		for(string line; null != (line = Console.ReadLine());)
			Console.WriteLine(Run(line));
	}

	public static void Start()
	{
		Application.onLoadLevel = Layout;
		Application.LoadLevel("Intro");
	}

	public static GameObject Get(string _name) => ms_scene[_name];

	static GameObject Obj(string _name, string _parent = null)
	{
		if(false == ms_scene.ContainsKey(_name)){
			GameObject obj = ms_scene[_name] = new GameObject(_name);
			obj.SetActive(false);
			obj.transform.parent = null == _parent ? null : Get(_parent).transform;
		}
		return Get(_name);
	}

	static T Add<T>(string _name, string _parent = null) where T : Component, new() => Obj(_name, _parent).AddComponent<T>();

	// Objects are set up inactive, then activated in order, so that each Awake finds its fields set.
	static void Layout(string _scene)
	{
		foreach(GameObject obj in ms_scene.Values)
			UnityEngine.Object.Destroy(obj);
		ms_scene.Clear();

		if("Intro" == _scene){
			Add<UIIntroDlg>("intro").imagelist = new GameObject[] { Obj("intro_image0", "intro"), Obj("intro_image1", "intro") };
		}
		else if("Boss" == _scene){
			Add<Camera>("camera").transform.position = new Vector3(0, 0, -10);
			Obj("spawn_0").transform.position = new Vector3(2, 0, 0);
			Obj("spawn_1").transform.position = new Vector3(6, 0, 0);
			UIBossDlg boss = Add<UIBossDlg>("boss");
			boss.spawn_pos = new GameObject[] { Get("spawn_0"), Get("spawn_1") };
			boss.screenShotDlg = Add<UIScreenShotDlg>("screenshot");
			boss.btnBack = Add<Button>("boss_back", "boss");
			boss.btnPicture = Add<Button>("boss_picture", "boss");
		}
		else if(_scene.StartsWith("Stage_")){
			Add<PlayerEntity>("Player");
			UIBuffShow buff = Add<UIBuffShow>("buff");
			buff.time_cool = Add<Image>("buff_time", "buff");
			buff.time_count = Add<Text>("buff_time");
			buff.image_time = Get("buff_time");
			buff.image_size = (buff.imgSize = Add<Image>("buff_size", "buff")).gameObject;
			buff.image_stop = (buff.imgStop = Add<Image>("buff_stop", "buff")).gameObject;
			buff.image_speed = (buff.imgSpeed = Add<Image>("buff_speed", "buff")).gameObject;

			UICouponDlg coupon = Add<UICouponDlg>("coupon");
			coupon.alphaTween = Add<uTools.uTweenAlpha>("coupon");
			coupon.input = Add<InputField>("coupon");
			coupon.wrong = Add<Animation>("coupon");
			coupon.btnOk = Add<Button>("coupon_ok", "coupon");
			coupon.btnClose = Add<Button>("coupon_close", "coupon");

			UILiberVemberDlg review = Add<UILiberVemberDlg>("review");
			review.alphaTween = Add<uTools.uTweenAlpha>("review");
			review.btnOk = Add<Button>("review_ok", "review");
			review.btnClose = Add<Button>("review_close", "review");

			UICatShowMoney money = Add<UICatShowMoney>("money");
			money.imgPeach = Obj("money_peach", "money");
			money.imgGold = Obj("money_gold", "money");

			Add<UIInfoDlg>("info").btnMenu = Add<Button>("info_menu", "info");

			UIBossTutorialDlg tutorial = Add<UIBossTutorialDlg>("boss_tutorial");
			tutorial.tween = Add<uTools.uTweenScale>("boss_tutorial");
			tutorial.btnClose = Add<Button>("boss_tutorial_close", "boss_tutorial");

			UITutorialSlot slot = Add<UITutorialSlot>("slot");
			slot.btnLeft = Add<Button>("slot_left", "slot");
			slot.btnRight = Add<Button>("slot_right", "slot");
		}

		string hidden = " screenshot coupon review money info boss_tutorial ";
		foreach(GameObject obj in new List<GameObject>(ms_scene.Values))
			if(false == hidden.Contains(" " + obj.name + " "))
				obj.SetActive(true);
	}

	// Carries out one command, then tells the scene, the gold and the objects active in it.
	public static string Run(string _line)
	{
		string[] words = _line.Trim().Split(' ', 3);
		string arg = words.Length > 2 ? words[2] : "";
		switch(words[0]){
		case "wait":
			for(float t = float.Parse(words[1]); t > 0.05f; t -= 0.1f)
				GameObject.RunFrame(0.1f);
			break;
		case "load":
			Application.LoadLevel(words[1]);
			break;
		case "open":
			MonoBehaviour dlg = Get(words[1]).GetComponent<MonoBehaviour>();
			if(false == dlg is UILiberVemberDlg || UILiberVemberDlg.CheckOpen())
				dlg.GetType().GetMethod("Open").Invoke(dlg, "" == arg ? null : new object[] { Enum.Parse<eBUY_CAT>(arg) });
			break;
		case "click":
			if(Get(words[1]).activeInHierarchy)
				Get(words[1]).GetComponent<Button>().onClick.Invoke();
			break;
		case "type":
			Get(words[1]).GetComponent<InputField>().text = arg;
			break;
		case "key":
			Input.ms_key = Enum.Parse<KeyCode>(words[1], true);
			GameObject.RunFrame(0.1f);
			break;
		case "tap":
			Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(arg), 0);
			Input.ms_mouseDown = true;
			GameObject.RunFrame(0.1f);
			break;
		}

		string state = Application.loadedLevelName + " gold=" + XcSingleton<GameInfoMgr>.Instance.gameData.gold + " |";
		foreach(GameObject obj in GameObject.ms_all.FindAll(o => o.activeInHierarchy)){
			state += " " + obj.name;
			if(null != obj.GetComponent<Text>())
				state += "[" + obj.GetComponent<Text>().text + "]";
			if(null != obj.GetComponent<Image>())
				state += "(" + obj.GetComponent<Image>().fillAmount + ")";
			if(null != obj.GetComponent<Animation>())
				state += "<" + obj.GetComponent<Animation>().playing + ">";
		}
		return state;
	}
}
