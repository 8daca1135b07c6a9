using UnityEngine;

/// <summary>
/// @brief game sounds
/// </summary>
public class SoundMgr
{
	AudioSource			m_source = null;
	AudioClip			m_btn = null;

	public void PlayBtnSound()
	{
		if(null == m_source)
		{
			m_source = new GameObject("SoundMgr").AddComponent<AudioSource>();
			m_btn = Resources.Load<AudioClip>("Sound/btn");
		}
		m_source.PlayOneShot(m_btn);
	}
}
