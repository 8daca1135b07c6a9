using UnityEngine;

/// <summary>
/// @brief a dialog shown and hidden by activating its object
/// </summary>
public class UIDlgActiveBase : MonoBehaviour
{
	public virtual void Open()
	{
		gameObject.SetActive(true);
	}

	public virtual void Close()
	{
		gameObject.SetActive(false);
	}

	public virtual void Reset()
	{
	}

	protected virtual void AwakeLogic()
	{
	}

	protected virtual void UpdateLogic()
	{
	}

	void Awake()
	{
		AwakeLogic();
	}

	void Update()
	{
		UpdateLogic();
	}
}
