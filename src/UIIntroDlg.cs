using UnityEngine;

/// <summary>
/// @brief game intro시에 처리
/// </summary>
public class UIIntroDlg : MonoBehaviour 
{
	float					m_time = 0.0f;

    public GameObject[]     imagelist;

    int                     m_index = -1;

	// Use this for initialization
	void Start () {

        // Index 1 is shown on start; SetImage skips work when the index is unchanged.
        SetImage(1);

		// Services are started from this splash before the first stage loads.
		CloudMgr.Instance.Login();
		InappMgr.Instance.Init();
		XcSingleton<UnityAdMgr>.Instance.Init();
		AdColonySupportMgr.Instance.Init();
		AdMobMgr.Instance.Init();
		AnalyticsMgr.Instance.Init();

		XcSingleton<GameInfoMgr>.Instance.LoadData();
		m_time = 0.0f;

		// vSync is turned off so targetFrameRate takes effect.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
	}

    public void SetImage(int _index)
    {
        if (m_index == _index)
        {
            return;
        }

        m_index = _index;

        for (int i = 0; i < imagelist.Length; i++)
        {
            imagelist[i].SetActive(_index == i);
        }
    }

	// Update is called once per frame
	void Update () {
		m_time += Time.deltaTime;

		// 인트로 후 맵 화면으로 넘어간다.
		if( m_time > 4.0f )
		{
			Application.LoadLevel("Stage_1");
		}
	}
}
