/*
 * Runs a boss viewing scene. Awake loads the tables and saved game data and wires the back and
 * picture buttons. Start clears existing entities and spawns one monster for each entry of the
 * saved boss list at the matching spawn point. Update sets any clicked boss into its action state.
 * Escape closes the screenshot dialog if it is open, and otherwise clears entities and returns to
 * the stage scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// @brief Boss entity show UI
/// </summary>
public class UIBossDlg : MonoBehaviour {

	#region property
	public	Button				btnBack;
	public	Button				btnPicture;
	public	UIScreenShotDlg		screenShotDlg;

	/// <summary>
	/// Spawn points by boss index; bosses past its length spawn at the world origin, e.g. three
	/// bosses with two points put the third at (0,0,0).
	/// </summary>
	public GameObject[]		spawn_pos;

	#endregion

	#region Method

	void OnClick_Back()
	{
		XcSingleton<EntityMgr>.Instance.Clear();
		GameBaseMgr.Instance.OpenStageScene(XcSingleton<GameInfoMgr>.Instance.userData.getSelectUserIdx);
	}

	void OnClick_Picture()
	{
		screenShotDlg.Open();
	}

	// Use this for initialization
	void Awake () {

		// Loading happens in Awake so the data is ready when Start reads the boss list.
		XcSingleton<TableMgr>.Instance.Load();
		XcSingleton<GameInfoMgr>.Instance.LoadData();
		if(null != btnBack)
		{
			// The sound listener is added before the handler, so the click sound plays first.
			btnBack.onClick.AddListener(XcSingleton<SoundMgr>.Instance.PlayBtnSound);
			btnBack.onClick.AddListener(OnClick_Back);
		}
		if( null != btnPicture )
		{
			btnPicture.onClick.AddListener(XcSingleton<SoundMgr>.Instance.PlayBtnSound);
			btnPicture.onClick.AddListener(OnClick_Picture);
		}
		if(null != screenShotDlg){
			screenShotDlg.gameObject.SetActive(true);
		}
	}

	void Start() 
	{
		XcSingleton<GameLogicMgr>.Instance.SetPause(false);
		XcSingleton<EntityMgr>.Instance.Clear();
		for (int i = 0; i < XcSingleton<GameInfoMgr>.Instance.gameData.bossList.Count; ++i)
		{
			Vector3 pos = Vector3.zero;
			if (spawn_pos.Length > i)
			{
				pos = spawn_pos[i].transform.position;
			}
			MonsterData monster = new MonsterData();
			monster.tableIndex = XcSingleton<GameInfoMgr>.Instance.gameData.bossList[i];
			MonsterEntity entity = XcSingleton<EntityMgr>.Instance.AddMonsterEntity(monster, pos, Quaternion.identity);
			
			// Monsters that AddMonsterEntity returned null for are skipped; the rest are flagged
			// for this boss view.
			if (null != entity)
			{
				entity.isBossEdit = true;
			}
		}

		// 보스 리뷰팝업을 보여둔다.
		ObscuredPrefs.SetBool("show_boss", true);
		ObscuredPrefs.Save();
	}

	void Update () 
	{
		ExitUpdate();

		if( Input.GetMouseButtonDown(0) )
		{
			if(null == Camera.main)
				return;

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			SortedDictionary<int, MonsterEntity>.Enumerator e = XcSingleton<EntityMgr>.Instance.getMonsterList.GetEnumerator();
			while(e.MoveNext())
			{
				if(null == e.Current.Value)
					continue;

				if(null == e.Current.Value.getMover.getCharCont)
					continue;

				// A click hits a boss when the mouse ray crosses its character controller bounds;
				// every boss the ray crosses is triggered, not just the nearest.
				if(e.Current.Value.getMover.getCharCont.bounds.IntersectRay(ray))
				{
					e.Current.Value.SetState(eENTITY_FSM.ACTION, null);
				}
			}
		}
	}

	public void ExitUpdate()
	{
		if(false == Input.GetKeyDown(KeyCode.Escape))
			return;

		// Escape closes an open screenshot dialog first; only a later press leaves the scene.
		if( screenShotDlg.isOpen == true )
		{
			screenShotDlg.Close();
			return;
		}

		OnClick_Back();
	}
	#endregion
}
