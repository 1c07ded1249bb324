/*
 * Shows the answer for the hint in ApplicationController.hintNo by placing that prefab under this
 * object, with hint mode on, the hint UI shown and item slots hidden. Start saves the main
 * camera's local position, rotation and field of view; CloseProc restores them, undoes the UI
 * changes, clears onHint and destroys this object.
 */
using UnityEngine;

public class AnswerBoard : MonoBehaviour
{
	private Vector3 m_CameraPos;
	private Vector3 m_CameraRotate;
	private float m_CameraFOV;

	private GameObject m_AnswerObj;

	// ヒントで選ばれたイベントの答えを表示
	void Start()
	{
		ApplicationController.onHint = true;
		GameObject.FindWithTag("UIController").SendMessage("DispHintUI");
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", false);

		// The rotation is kept as Euler angles and rebuilt with Quaternion.Euler in CloseProc.
		m_CameraPos = Camera.main.transform.localPosition;
		m_CameraRotate = Camera.main.transform.localRotation.eulerAngles;
		m_CameraFOV = Camera.main.fieldOfView;

		// For hintNo 12 the Resources path is Answer/Answer12.
		string obj_path = "Answer/Answer" + ApplicationController.hintNo;
		m_AnswerObj = (GameObject)Instantiate(Resources.Load(obj_path)) as GameObject;
		m_AnswerObj.transform.SetParent(gameObject.transform, false);
		m_AnswerObj.transform.localPosition = new Vector3(0f, 0f, 0f);
	}

	// 閉じる(オブジェクトの復元はAnswerBaseで済んでいる)
	private void CloseProc()
	{
		GameObject.FindWithTag("ItemController").SendMessage("DeleteZoomItem");
		GameObject.FindWithTag("ItemController").SendMessage("DispZoomItemBGForHint", false);
		GameObject.FindWithTag("UIController").SendMessage("UnDispHintUI");
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemSlot", true);
		Camera.main.transform.localPosition = m_CameraPos;
		Camera.main.transform.localRotation = Quaternion.Euler(m_CameraRotate);
		Camera.main.fieldOfView = m_CameraFOV;
		ApplicationController.onHint = false;
		Destroy(this.gameObject);
	}
}
