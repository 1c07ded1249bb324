/*
 * Sets up the title buttons from the save state each time the object is enabled. Without a save
 * only the start button shows; with a save, the load button shows along with a toggle that
 * switches between start and load.
 */
using UnityEngine;

public class TitleButtonObj : MonoBehaviour
{
	public GameObject m_StartButtonObj = null;
	public GameObject m_LoadButtonObj = null;
	public GameObject m_MoveButtonObj = null;

	/// <summary>
	/// オブジェクトアクティブ化
	/// </summary>
	private void OnEnable()
	{
		// セーブ状態でボタン表示を設定
		if(ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI)
		{
			m_StartButtonObj.SetActive(true);
			m_LoadButtonObj.SetActive(false);
			m_MoveButtonObj.SetActive(false);
		}
		else
		{
			m_StartButtonObj.SetActive(false);
			m_LoadButtonObj.SetActive(true);
			m_MoveButtonObj.SetActive(true);
		}
	}

	/// <summary>
	/// ボタン押下
	/// はじめからつづきからボタン切り替え
	/// </summary>
	public void OnMoveButton()
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// はじめから つづきから 切り替え
		if(m_StartButtonObj.activeSelf)
		{
			// After each tap, exactly one of the start and load buttons is visible.
			m_StartButtonObj.SetActive(false);
			m_LoadButtonObj.SetActive(true);
		}
		else
		{
			m_StartButtonObj.SetActive(true);
			m_LoadButtonObj.SetActive(false);
		}
	}
}
