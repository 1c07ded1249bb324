/*
 * Turns four jigsaw key pieces step by step across the pages of an answer and restores them on
 * exit. BackUpGameObjectState finds the pieces by path and saves their local rotations.
 * SetObjectState sets all four rotations for the current page. RestoreGameObject copies the saved
 * rotations back and needs BackUp to have run first.
 */
using UnityEngine;

public class Answer28 : AnswerBase
{
    /// <summary>
    /// The slots are not in name order: index 0 is heya_keyJigsaw3, 1 is set_item_keyJigsaw2, 2 is
    /// set_item_keyJigsaw1 and 3 is heya_keyJigsaw4. SetObjectState addresses the pieces by these
    /// indices.
    /// </summary>
    private GameObject[] m_JigsawKeyObj   = new GameObject[4];
    private Quaternion[] m_JigsawKeyRotateBK   = new Quaternion[4];

    // シーン毎の初期化処理
    protected override void BackUpGameObjectState()
    {
        // ジグソーパズルの回転用オブジェクトの取得
        GameObject RoomController = GameObject.FindWithTag("RoomController").gameObject;

        m_JigsawKeyObj[0] = ((Transform)RoomController.transform.Find("genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw3")).gameObject;
        m_JigsawKeyObj[1] = ((Transform)RoomController.transform.Find("genzai/mise/picture_jigsawpuzzle/set_item_keyJigsaw2")).gameObject;
        m_JigsawKeyObj[2] = ((Transform)RoomController.transform.Find("genzai/mise/picture_jigsawpuzzle/set_item_keyJigsaw1")).gameObject;
        m_JigsawKeyObj[3] = ((Transform)RoomController.transform.Find("genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw4")).gameObject;

        // 鍵の回転の保存
        for (int i = 0; i < m_JigsawKeyRotateBK.Length; i++)
        {
            // Saved in the same index order as m_JigsawKeyObj, so Restore can pair each rotation
            // with its piece.
            m_JigsawKeyRotateBK[i] = m_JigsawKeyObj[i].transform.localRotation;
        }
    }


    // dispChange値を見て、オブジェクトの状態を変化させる
    protected override void SetObjectState()
    {
        // With the +1 offset, m_PageNo 4 to 7 select cases 5 to 8. Each case sets all four pieces,
        // so stepping back a page undoes the last turn. Pages before m_PageNo 4 keep whatever
        // rotation is current.
        switch (m_PageNo + 1) {
            // One more piece turns to -90 degrees about Z on each page: index 2 at case 5, then 1,
            // then 0, then 3 at case 8.
            case 5:
                m_JigsawKeyObj[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                m_JigsawKeyObj[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                m_JigsawKeyObj[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[3].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                break;
            case 6:
                m_JigsawKeyObj[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                m_JigsawKeyObj[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[3].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                break;
            case 7:
                m_JigsawKeyObj[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[3].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                break;
            case 8:
                m_JigsawKeyObj[0].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[1].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[2].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                m_JigsawKeyObj[3].transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90.0f));
                break;
        }
    }


    // シーン終了時
    protected override void RestoreGameObject()
    {
        // ジグソーパズルの管理
        {
            // Loops over the backup array, whose length of 4 matches m_JigsawKeyObj.
            for (int i = 0; i < m_JigsawKeyRotateBK.Length; i++)
            {
                m_JigsawKeyObj[i].transform.localRotation = m_JigsawKeyRotateBK[i];
            }
        }
       }
}
