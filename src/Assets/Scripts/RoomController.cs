/*
 * Runs a puzzle room that exists in two eras: a present set under the "genzai" child and a past
 * set under "kako". Each era is rebuilt from saved progress, and its gimmicks are animated. Awake
 * caches every child object and records the authored local positions as closed-state backups.
 * SetObject and SetObjectKako later either restore those backups or snap pieces open, based on
 * ApplicationController.eventInfo flags and the puzzle password arrays. Update drives four
 * flag-gated animations, the two time-travel clock spins and the two pendulums, and the pendulums
 * share one timer and one direction flag. The remaining private handlers open doors, shelves and
 * boxes with DOTween, and static open flags stop repeated calls from replaying them.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using PathologicalGames;

public class RoomController : MonoBehaviour {

	#region  各オブジェクト
	[SerializeField]
	public GameObject[] m_GetItemObj = new GameObject[30];		// 入手するアイテム
	/// <summary>
	/// Present-era animals, posed by SetDobutu and SetClearObject and driven through SendMessage
	/// calls to their own scripts.
	/// </summary>
	private GameObject m_CharaKaeruObj;
	private GameObject m_CharaUshi2Obj;
	private GameObject m_CharaHituji2Obj;
	private GameObject m_CharaSaruObj;
	private GameObject m_CharaInu2Obj;
	private GameObject m_MiseDoorLObj;			// 店に入る前の扉（左）
	private GameObject m_MiseDoorRObj;			// 店に入る前の扉（右）
	/// <summary>
	/// Closed positions of the present door leaves as authored in the scene, captured in Awake.
	/// SetObject snaps back to them when MISE_DOOR_OPEN is unset.
	/// </summary>
	private Vector3 m_MiseDoorLPosBK;
	private Vector3 m_MiseDoorRPosBK;
	private GameObject m_ShikakeNekoTeLObj;		// 開ければ光る猫の手（左）
	private GameObject m_ShikakeNekoTeRObj;		// 開ければ光る猫の手（右）
	private GameObject m_MiseCounterOpenObj;	// 観音開きの扉：上
	private GameObject m_MiseCounterOpenShitaObj;	// 観音開きの扉：下
	/// <summary>
	/// Four dials on the left drawer, rotated about X by SetTanaShikakeDial.
	/// </summary>
	private GameObject[] m_MiseTanaShikakeDial = new GameObject[4];
	/// <summary>
	/// Five dial stops 72° apart, starting at 36°. A password value k selects m_DialKakudo[k], so 0
	/// gives 36° and 4 gives 324°. Values outside 0–4 throw.
	/// </summary>
	private readonly float[] m_DialKakudo = {36.0f, 108.0f, 180.0f, 252.0f, 324.0f};
	private GameObject m_MiseTanaHikidashiLObj;		// 引き出し式の棚（左）
	private Vector3 m_MiseTanaHikidashiLPosBK;
	private GameObject m_TokeiNejiFutaObj;			// 神経衰弱式時計の蓋
	private GameObject m_SetItemNejimakiObj;		// 手巻き
	private GameObject m_TokeiHariHoshiObj;			// 星の時計の針
	private GameObject m_TokeiHariTsukiObj;			// 月の時計の針
	/// <summary>
	/// Twelve clock positions in -30° steps about Z. A password value n points a hand at -30·n
	/// degrees, so 3 gives -90°. Values must be 0–11.
	/// </summary>
	private readonly float[] m_TokeiHariKaitenKakudo = {0.0f, -30.0f, -60.0f, -90.0f, -120.0f, -150.0f, -180.0f, -210.0f, -240.0f, -270.0f, -300.0f, -330.0f};
	/// <summary>
	/// True while the present-to-past spin runs. MoveKako sets it, and TimeTravelKako clears it
	/// after the fade.
	/// </summary>
	private bool m_OnMoveKako;
	/// <summary>
	/// Seconds since the current trip started. Both travel directions use it, and MoveKako or
	/// MoveGenzai resets it to zero.
	/// </summary>
	private float m_TimeTravelTimer;
	/// <summary>
	/// Latches once a spin passes two seconds, so the travel coroutine starts only once per trip.
	/// </summary>
	private bool m_OnTimeTravel;
	private GameObject m_TokeiFurikoObj;			// 揺れる時計
	private bool m_OnFuriko;
	/// <summary>
	/// Swing progress from 0 to 1, shared with the past pendulum and advanced at half speed.
	/// </summary>
	private float m_FurikoTimer;
	/// <summary>
	/// True swings from +5° to -5° about Z, false swings the other way. The past pendulum shares
	/// this flag.
	/// </summary>
	private bool m_OnFurikoHidari;
	/// <summary>
	/// Set by MoveFuriko, which already plays a chime. The next MoveKako then skips its BonBon
	/// sound and clears the flag.
	/// </summary>
	private bool m_OnFirstTravel;
	/// <summary>
	/// Keys in child-name order keyJigsaw3, keyJigsaw2, keyJigsaw1, keyJigsaw4. SetObject matches
	/// slot i against password value i+1, and UseJigsawKey1 and UseJigsawKey2 animate slots 2 and
	/// 1.
	/// </summary>
	private GameObject[] m_JigsawKeyObj = new GameObject[4];		// Jigsawパズルの鍵
	/// <summary>
	/// Five beads per soroban row, found by names ending _1 to _5. Their authored positions go into
	/// the matching PosBK arrays, and SetObject restores them.
	/// </summary>
	private GameObject[] m_SorobanObj1 = new GameObject[5];			// 大きいそろばん
	private GameObject[] m_SorobanObj2 = new GameObject[5];			// 大きいそろばん
	private GameObject[] m_SorobanObj3 = new GameObject[5];			// 大きいそろばん
	private Vector3[] m_SorobanObj1PosBK = new Vector3[5];
	private Vector3[] m_SorobanObj2PosBK = new Vector3[5];
	private Vector3[] m_SorobanObj3PosBK = new Vector3[5];
	private GameObject m_MiseTanaHirakiLObj;		// 開き式の棚（左）
	private GameObject m_MiseTanaHirakiRObj;		// 開き式の棚（右）
	private GameObject m_MiseTanaHirakiAngoDispObj;	// 開き式の棚に掛けられた暗号
	private GameObject m_ShikakeTanaHirakiObj;		// 開き式の棚のしかけの棚（本物）
	private GameObject m_SekihiHirakiObj;			// 庭にある石碑の引き出し式の扉
	private GameObject m_YunomiMachaObj;			// 緑茶が入った湯呑
	/// <summary>
	/// Static, so the value is shared by all instances and outlives this one. Awake and InitProc
	/// reset it, and PickUpCoffeeCup and PickDownCoffeeCup toggle it so a lift or drop does not
	/// replay.
	/// </summary>
	public static bool m_OnPickUpCup = false;
	private GameObject m_JigsawPartsObj;			// Jigsawパズルのピース
	private Vector3 m_JigsawKey1PosBK;
	private Vector3 m_JigsawKey2PosBK;
	private GameObject m_PictureJigsawPuzzleObj;	// Jigsawパズルの絵
	private Vector3 m_PictureJigsawPuzzlePosBK;
	private Animator m_PosterAnime;					// アニメーターコンポーネント
	/// <summary>
	/// Static guard for MekuruPoster and ModosuPoster, cleared together with the animator bool in
	/// SetObject.
	/// </summary>
	public static bool m_OnMekuruPoster;
	private GameObject m_HoshiHakoFutaObj;			// 星のカラクリ箱の蓋
	private Vector3 m_HoshiHakoFutaPosBK;
	/// <summary>
	/// Static open flag for the star box lid, checked by OpenHoshiHako and CloseHoshiHako.
	/// </summary>
	public static bool m_OnOpenHoshiHakoFuta;
	private GameObject m_AnimeLastKeyObj;			// 店側の宿題館を開ける鍵
	/// <summary>
	/// Start pose of the key animation. UseKeyNiwaTobira moves the key back here on every run.
	/// </summary>
	private Vector3 m_AnimeLastKeyPosBK;
	private GameObject m_NiwaTobiraShikakeFutaObj;	// 　庭の宿題館のしかけの扉
	private GameObject m_NiwaTobiraRObj;			// 庭の宿題館の扉（右）
	private GameObject m_NiwaTobiraLObj;			// 庭の宿題館の扉（左）
	#endregion
	#region  過去
	/// <summary>
	/// Past-era animals, all activated by SetDobutu. The cow, dog and bird can be hidden and shown
	/// again by UnDispDobutsuKako and DispDobutsuKako.
	/// </summary>
	private GameObject m_CharaUshiObj;
	private GameObject m_CharaInuObj;
	private GameObject m_CharaHitujiObj;
	private GameObject m_CharaUsagiObj;
	private GameObject m_CharaToriObj;
	private GameObject m_MiseDoorKakoLObj;			// 店に入る前の扉（左）
	private GameObject m_MiseDoorKakoRObj;			// 店に入る前の扉（右）
	private Vector3 m_MiseDoorKakoLPosBK;
	private Vector3 m_MiseDoorKakoRPosBK;
	private GameObject m_MiseCounterOpenKakoObj;	// 観音開きの扉：上
	private GameObject m_MiseCounterOpenShitaKakoObj;	// 観音開きの扉：下
	private GameObject[] m_MiseDoorSwitchObj = new GameObject[5];	// スイッチ（上）
	/// <summary>
	/// Switch poses chosen by a password value from 0 to 3. Values 0 and 2 leave the switch level,
	/// 1 tilts it -35° about X and 3 tilts it +35°. Any other value throws.
	/// </summary>
	private readonly Vector3[] m_MiseDoorSwitchRotate = {Vector3.zero, new Vector3(-35.0f, 0.0f, 0.0f), Vector3.zero, new Vector3(35.0f, 0.0f, 0.0f)};
	private GameObject m_MiseTanaHikidashiKakoRObj;	// 引き出し式の棚（右）
	private Vector3 m_MiseTanaHikidashiKakoRPosBK;
	/// <summary>
	/// Static open flags for the present and past drawer shelves. The Open/Close pairs check them,
	/// so a second call is a no-op, and SetObject and SetObjectKako clear them.
	/// </summary>
	public static bool m_OnTanaOpenHikidashi;
	public static bool m_OnTanaOpenHikidashiKako;
	private GameObject m_TokeiFurikoKakoObj;
	private bool m_OnFurikoKako;
	private GameObject m_MiseTanaHirakiKakoRObj;	// 開き式の棚（右）
	private Vector3 m_MiseTanaHirakiKakoRPosBK;
	/// <summary>
	/// Static open flags for the present and past hinged shelves, used the same way as the drawer
	/// flags.
	/// </summary>
	public static bool m_OnTanaOpenHiraki;
	public static bool m_OnTanaOpenHirakiKako;
	private GameObject m_MiseTanaHirakiAngoDispKakoObj;	// 開き式の棚に掛けられた暗号
	private GameObject m_ShikakeTanaHirakiKakoObj;		// 開き式のしかけの棚（本物）
	private GameObject m_TokeiHariTanshinObj;		// 短針
	private GameObject m_TokeiHariTyoshinObj;		// 長針
	/// <summary>
	/// Four dorayaki stacks with four height variants each. SetObjectKako leaves at most one
	/// variant visible per stack.
	/// </summary>
	private GameObject[] m_Dorayaki1Obj = new GameObject[4];			// どら焼き
	private GameObject[] m_Dorayaki2Obj = new GameObject[4];			// どら焼き
	private GameObject[] m_Dorayaki3Obj = new GameObject[4];			// どら焼き
	private GameObject[] m_Dorayaki4Obj = new GameObject[4];			// どら焼き
	/// <summary>
	/// Brazier without and with grilled mochi. SetObjectKako shows at most one of the two, chosen
	/// by OPEN_KEY_NIWA_MOCHI.
	/// </summary>
	private GameObject m_SetItemMochiObj;			// 七輪（臼付）
	private GameObject m_SetItemMochiYaitaObj;		// 七輪（臼・餅付）
	private GameObject m_MochiHukuramu1Obj;			// しかけ餅
	private GameObject m_MochiHukuramu2Obj;			// しかけ餅
	private GameObject m_MochiHukuramu3Obj;			// しかけ餅
	private GameObject m_UsuMochiObj;				// 臼餅
	#endregion

	// しかけの情報
	[System.Serializable]
	public class SetItemInfo {
		/// <summary>
		/// Index into ApplicationController.eventInfo. Zero marks an entry that SetItem ignores.
		/// </summary>
		public int eventNo;
		public GameObject setItemObj;
	}
	[SerializeField]
	public SetItemInfo[] setItemInfo = new SetItemInfo[1];

	/// <summary>
	/// Runtime flags are cleared first. Then every scene object is resolved by child path, and
	/// authored positions are recorded before anything moves, which is why the PosBK values stand
	/// for the closed state. A missing path makes Find return null and the .gameObject access
	/// throw, so renaming a child in the scene needs the matching string changed here.
	/// </summary>
	void Awake() {
		InitProc();
		// 現在の時代のオブジェクト
		m_CharaKaeruObj			= transform.Find("genzai/chara_kaeru").gameObject;
		m_CharaUshi2Obj			= transform.Find("genzai/chara_ushi2").gameObject;
		m_CharaHituji2Obj		= transform.Find("genzai/chara_hituji2").gameObject;
		m_CharaSaruObj			= transform.Find("genzai/chara_saru").gameObject;
		m_CharaInu2Obj			= transform.Find("genzai/chara_inu2").gameObject;
		m_MiseDoorLObj			= transform.Find("genzai/mise/mise_door_L").gameObject;
		m_MiseDoorRObj			= transform.Find("genzai/mise/mise_door_R").gameObject;
		m_MiseDoorLPosBK		= m_MiseDoorLObj.transform.localPosition;
		m_MiseDoorRPosBK		= m_MiseDoorRObj.transform.localPosition;
		m_ShikakeNekoTeLObj		= transform.Find("genzai/mise/shikake_neko_te_L").gameObject;
		m_ShikakeNekoTeRObj		= transform.Find("genzai/mise/shikake_neko_te_R").gameObject;
		m_MiseCounterOpenObj	= transform.Find("genzai/mise/mise_counter_open").gameObject;
		m_MiseCounterOpenShitaObj	= transform.Find("genzai/mise/mise_counter_open_shita").gameObject;
		m_MiseTanaHikidashiLObj	= transform.Find("genzai/mise/mise_tana_hikidashi_L").gameObject;
		m_MiseTanaHikidashiLPosBK	= m_MiseTanaHikidashiLObj.transform.localPosition;
		m_TokeiNejiFutaObj		= transform.Find("genzai/mise/tokei_neji_futa").gameObject;
		m_SetItemNejimakiObj	= transform.Find("genzai/mise/set_item_nejimaki").gameObject;
		m_TokeiHariHoshiObj		= transform.Find("genzai/mise/tokei_hari_hoshi").gameObject;
		m_TokeiHariTsukiObj		= transform.Find("genzai/mise/tokei_hari_tsuki").gameObject;
		m_TokeiFurikoObj		= transform.Find("genzai/mise/tokei_furiko").gameObject;
		m_MiseTanaHirakiLObj	= transform.Find("genzai/mise/mise_tana_hiraki_L").gameObject;
		m_MiseTanaHirakiRObj	= transform.Find("genzai/mise/mise_tana_hiraki_R").gameObject;
		m_MiseTanaHirakiAngoDispObj	= transform.Find("genzai/mise/mise_tana_hiraki_R/mise_tana_hiraki_ango_disp").gameObject;
		m_ShikakeTanaHirakiObj	= transform.Find("genzai/mise/shikakeTanaHiraki").gameObject;
		m_MiseTanaShikakeDial[0]	= transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial1").gameObject;
		m_MiseTanaShikakeDial[1]	= transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial2").gameObject;
		m_MiseTanaShikakeDial[2]	= transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial3").gameObject;
		m_MiseTanaShikakeDial[3]	= transform.Find("genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial4").gameObject;
		m_SekihiHirakiObj		= transform.Find("genzai/niwa/niwa_sekihi_hiraki").gameObject;
		m_YunomiMachaObj		= transform.Find("genzai/mise/yunomi_macha").gameObject;
		m_OnPickUpCup			= false;
		m_JigsawPartsObj		= transform.Find("genzai/mise/picture_jigsawpuzzle/set_item_jigsawpuzzle").gameObject;
		m_JigsawKeyObj[0]		= transform.Find("genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw3").gameObject;
		m_JigsawKeyObj[1]		= transform.Find("genzai/mise/picture_jigsawpuzzle/set_item_keyJigsaw2").gameObject;
		m_JigsawKeyObj[2]		= transform.Find("genzai/mise/picture_jigsawpuzzle/set_item_keyJigsaw1").gameObject;
		m_JigsawKeyObj[3]		= transform.Find("genzai/mise/picture_jigsawpuzzle/heya_keyJigsaw4").gameObject;
		// Slots 2 and 1 are the keys that UseJigsawKey1 and UseJigsawKey2 slide in, so only their
		// X and Y are kept for that animation.
		m_JigsawKey1PosBK		= m_JigsawKeyObj[2].transform.localPosition;
		m_JigsawKey2PosBK		= m_JigsawKeyObj[1].transform.localPosition;
		m_PictureJigsawPuzzleObj		= transform.Find("genzai/mise/picture_jigsawpuzzle").gameObject;
		m_PictureJigsawPuzzlePosBK	= m_PictureJigsawPuzzleObj.transform.localPosition;
		// Poster flipping is driven through this Animator's "mekuru" bool, not by a tween.
		m_PosterAnime			= transform.Find("genzai/mise/mise_poster").GetComponent<Animator>();
		m_HoshiHakoFutaObj		= transform.Find("genzai/mise/mise_hoshi_hako_futa").gameObject;
		m_HoshiHakoFutaPosBK	= m_HoshiHakoFutaObj.transform.localPosition;
		m_AnimeLastKeyObj		= transform.Find("genzai/niwa/anime_lastkey").gameObject;
		m_AnimeLastKeyPosBK		= m_AnimeLastKeyObj.transform.localPosition;
		m_NiwaTobiraShikakeFutaObj	= transform.Find("genzai/niwa/niwa_tobira_R/niwa_tobira_shikake_futa").gameObject;
		m_NiwaTobiraRObj		= transform.Find("genzai/niwa/niwa_tobira_R").gameObject;
		m_NiwaTobiraLObj		= transform.Find("genzai/niwa/niwa_tobira_L").gameObject;
		// commitNo runs from 1 to 5 to match the child names soroban_koma_*_1 to _5.
		for (int i = 0; i < m_SorobanObj1.Length; i++) {
			int commitNo = i + 1;
			m_SorobanObj1[i]	= transform.Find("genzai/niwa/niwa_tobira_R/soroban_koma_inu/soroban_koma_inu_" + commitNo).gameObject;
			m_SorobanObj2[i]	= transform.Find("genzai/niwa/niwa_tobira_R/soroban_koma_hituji/soroban_koma_hituji_" + commitNo).gameObject;
			m_SorobanObj3[i]	= transform.Find("genzai/niwa/niwa_tobira_R/soroban_koma_saru/soroban_koma_saru_" + commitNo).gameObject;
			m_SorobanObj1PosBK[i] = m_SorobanObj1[i].transform.localPosition;
			m_SorobanObj2PosBK[i] = m_SorobanObj2[i].transform.localPosition;
			m_SorobanObj3PosBK[i] = m_SorobanObj3[i].transform.localPosition;
		}
		// 過去の時代のオブジェクト
		m_CharaUshiObj			= transform.Find("kako/chara_ushi").gameObject;
		m_CharaInuObj			= transform.Find("kako/chara_inu").gameObject;
		m_CharaHitujiObj		= transform.Find("kako/chara_hituji").gameObject;
		m_CharaUsagiObj			= transform.Find("kako/chara_usagi").gameObject;
		m_CharaToriObj			= transform.Find("kako/chara_tori").gameObject;
		m_MiseDoorKakoLObj		= transform.Find("kako/mise/mise_door_kako_L").gameObject;
		m_MiseDoorKakoRObj		= transform.Find("kako/mise/mise_door_kako_R").gameObject;
		m_MiseDoorKakoLPosBK	= m_MiseDoorKakoLObj.transform.localPosition;
		m_MiseDoorKakoRPosBK	= m_MiseDoorKakoRObj.transform.localPosition;
		m_MiseCounterOpenKakoObj		= transform.Find("kako/mise/mise_counter_open").gameObject;
		m_MiseCounterOpenShitaKakoObj	= transform.Find("kako/mise/mise_counter_open_shita").gameObject;
		m_MiseTanaHikidashiKakoRObj	= transform.Find("kako/mise/mise_tana_hikidashi_kako_R").gameObject;
		m_MiseTanaHikidashiKakoRPosBK	= m_MiseTanaHikidashiKakoRObj.transform.localPosition;
		m_TokeiFurikoKakoObj		= transform.Find("kako/mise/tokei_furiko").gameObject;
		m_MiseDoorSwitchObj[0]		= transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch1").gameObject;
		m_MiseDoorSwitchObj[1]		= transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch2").gameObject;
		m_MiseDoorSwitchObj[2]		= transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch3").gameObject;
		m_MiseDoorSwitchObj[3]		= transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch4").gameObject;
		m_MiseDoorSwitchObj[4]		= transform.Find("kako/mise/mise_door_kako_R/mise_door_kako_switch5").gameObject;
		m_MiseTanaHirakiKakoRObj	= transform.Find("kako/mise/mise_tana_hiraki_kako_R").gameObject;
		m_MiseTanaHirakiKakoRPosBK	= m_MiseTanaHirakiKakoRObj.transform.localPosition;
		m_MiseTanaHirakiAngoDispKakoObj	= transform.Find("kako/mise/mise_tana_hiraki_kako_R/mise_tana_hiraki_ango_disp").gameObject;
		m_ShikakeTanaHirakiKakoObj	= transform.Find("kako/mise/shikakeTanaHiraki").gameObject;
		m_TokeiHariTanshinObj	= transform.Find("kako/mise/tokei_hari_tanshin").gameObject;
		m_TokeiHariTyoshinObj	= transform.Find("kako/mise/tokei_hari_tyoshin").gameObject;
		m_Dorayaki1Obj[0]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_1").gameObject;
		m_Dorayaki1Obj[1]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_2").gameObject;
		m_Dorayaki1Obj[2]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_3").gameObject;
		m_Dorayaki1Obj[3]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki1_4").gameObject;
		m_Dorayaki2Obj[0]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_1").gameObject;
		m_Dorayaki2Obj[1]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_2").gameObject;
		m_Dorayaki2Obj[2]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_3").gameObject;
		m_Dorayaki2Obj[3]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki2_4").gameObject;
		m_Dorayaki3Obj[0]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_1").gameObject;
		m_Dorayaki3Obj[1]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_2").gameObject;
		m_Dorayaki3Obj[2]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_3").gameObject;
		m_Dorayaki3Obj[3]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki3_4").gameObject;
		m_Dorayaki4Obj[0]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_1").gameObject;
		m_Dorayaki4Obj[1]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_2").gameObject;
		m_Dorayaki4Obj[2]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_3").gameObject;
		m_Dorayaki4Obj[3]		= transform.Find("kako/mise/mise_dorayaki/mise_dorayaki4_4").gameObject;
		m_SetItemMochiObj		= transform.Find("kako/mise/set_item_mochi").gameObject;
		m_SetItemMochiYaitaObj	= transform.Find("kako/mise/set_item_mochi_yaita").gameObject;
		m_MochiHukuramu1Obj		= transform.Find("kako/mise/mochi_hukuramu1").gameObject;
		m_MochiHukuramu2Obj		= transform.Find("kako/mise/mochi_hukuramu2").gameObject;
		m_MochiHukuramu3Obj		= transform.Find("kako/mise/mochi_hukuramu3").gameObject;
		m_UsuMochiObj			= transform.Find("kako/niwa/niwa_usu_mochi").gameObject;
	}

	/// <summary>
	/// 保存されているゲームデータがない時の呼出関数
	/// </summary>
	void SetRoom() {
		// Rebuilds both eras for a new game. The ApplicationController resets its data first, then
		// items, effects, animals and both scenes follow. DeleteEffect must run before
		// SetObjectKako, because SetObjectKako may spawn brazier fire from the pool, and a later
		// despawn would remove it.
		GameObject.FindWithTag("ApplicationController").SendMessage("NoSaveGameDataInit");
		InitProc();
		SetItem();
		DeleteEffect();
		SetDobutu();
		SetObject();
		SetObjectKako();
	}

	/// <summary>
	/// 歯車エフェクト削除
	/// </summary>
	private void DeleteEffect() {
		// FindGameObjectsWithTag returns only active objects. Each one is returned to the "Effect"
		// pool, so effects from the era being left do not carry into the rebuilt scene.
		GameObject[] effectObj = GameObject.FindGameObjectsWithTag("EFFFire");
		for (int i = 0; i < effectObj.Length; i++) {
			PoolManager.Pools["Effect"].Despawn(effectObj[i].transform);
		}
	}

	/// <summary>
	/// 動物の初期表示
	/// </summary>
	private void SetDobutu() {
		// サル
		m_CharaSaruObj.SetActive(true);
		// Position, rotation and scale are all written, so a pose left by SetClearObject does not
		// carry over into a new game.
		m_CharaSaruObj.transform.localPosition = new Vector3(3.34f, 0.0f, -4.78f);
		m_CharaSaruObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -36.02f, 0.0f));
		m_CharaSaruObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaSaruObj.SendMessage("SuwatteTaberuYameru");
		// 犬
		m_CharaInu2Obj.SetActive(true);
		m_CharaInu2Obj.transform.localPosition = new Vector3(3.246f, 0.0f, 1.156f);
		m_CharaInu2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -74.77f, 0.0f));
		m_CharaInu2Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaInu2Obj.SendMessage("SuwatteTaberuYameru");
		// カエル・牛
		SetDobutsuKaeruUshi();
		// ヒツジ
		m_CharaHituji2Obj.SetActive(true);
		// The sheep sits on a raised spot at 0.9 scale and starts eating, unlike the monkey and
		// dog, which get the stop-eating message.
		m_CharaHituji2Obj.transform.localPosition = new Vector3(-4.575f, 0.555f, -0.311f);
		m_CharaHituji2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -329.05f, 0.0f));
		m_CharaHituji2Obj.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		m_CharaHituji2Obj.SendMessage("SuwatteTaberu");
		// 過去のオブジェクト
		m_CharaUshiObj.SetActive(true);
		m_CharaInuObj.SetActive(true);
		m_CharaToriObj.SetActive(true);
		m_CharaHitujiObj.SetActive(true);
		m_CharaUsagiObj.SetActive(true);
		// キネが見つかったから牛の行動パターンを変更する。
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_SHIKAKE_YATAI]) {
			m_CharaUshiObj.SendMessage("SetStatusIdleKineAri");
		} else {
			m_CharaUshiObj.SendMessage("SetStatusIdle");
		}
		m_CharaInuObj.SendMessage("SetStatusIdle");
		m_CharaHitujiObj.SendMessage("SuwatteTaberu");
		m_CharaUsagiObj.SendMessage("SuwatteTaberu");
		m_CharaToriObj.SendMessage("SuwatteTaberu");
	}

	/// <summary>
	/// With MISE_DOOR_OPEN set, the frog and cow take the same seated poses that OpenMiseDoor gives
	/// them, so a reloaded game matches one where the door was just opened. Otherwise they stand at
	/// ground level with shadows on, and the frog's dango is hidden.
	/// </summary>
	private void SetDobutsuKaeruUshi() {
		m_CharaKaeruObj.SetActive(true);
		m_CharaUshi2Obj.SetActive(true);
		if (ApplicationController.eventInfo[(int)Const.EventFlag.MISE_DOOR_OPEN]) {
			KaeruUshiSuwatteTaberu();
		} else {
			// 初期値
			m_CharaKaeruObj.transform.localPosition = new Vector3(1.25f, 0.02f, 5.028f);
			m_CharaKaeruObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -112.08f, 0.0f));
			m_CharaKaeruObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_CharaKaeruObj.SendMessage("SuwatteTaberuYameru");
			m_CharaKaeruObj.transform.Find("chara_shadow").gameObject.SetActive(true);
			m_CharaKaeruObj.transform.Find("kaeruArmature/Root/Body1/Arm1.L/Arm2.L/Arm3.L/Arm4.L/Hand.L/Hand.L_end/dango").gameObject.SetActive(false);
			// 初期値
			m_CharaUshi2Obj.transform.localPosition = new Vector3(-2.827f, 0.02f, 3.32f);
			m_CharaUshi2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -211.7f, 0.0f));
			m_CharaUshi2Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_CharaUshi2Obj.SendMessage("SuwatteTaberuYameru");
			m_CharaUshi2Obj.transform.Find("chara_shadow").gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// カエル・牛の食事
	/// </summary>
	private void KaeruUshiSuwatteTaberu() {
		// カエル・牛
		m_CharaKaeruObj.transform.localPosition = new Vector3(3.205f, 0.625f, 11.444f);
		m_CharaKaeruObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -156.28f, 0.0f));
		m_CharaKaeruObj.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		m_CharaKaeruObj.SendMessage("SuwatteTaberu");
		m_CharaKaeruObj.transform.Find("chara_shadow").gameObject.SetActive(false);
		m_CharaKaeruObj.transform.Find("kaeruArmature/Root/Body1/Arm1.L/Arm2.L/Arm3.L/Arm4.L/Hand.L/Hand.L_end/dango").gameObject.SetActive(false);
		m_CharaUshi2Obj.transform.localPosition = new Vector3(3.372f, 0.625f, 9.436f);
		m_CharaUshi2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -35.13f, 0.0f));
		m_CharaUshi2Obj.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		m_CharaUshi2Obj.SendMessage("SuwatteTaberu");
		m_CharaUshi2Obj.transform.Find("chara_shadow").gameObject.SetActive(false);
	}

	/// <summary>
	/// オブジェクトの初期表示
	/// </summary>
	private void SetObject() {
		// 店の扉
		if (ApplicationController.eventInfo[(int)Const.EventFlag.MISE_DOOR_OPEN]) {
			// Open positions are written directly. OpenMiseDoor tweens the leaves to the same X
			// values, -1.041 and 1.037.
			m_MiseDoorLObj.transform.localPosition = new Vector3(-1.041f, 0.89f, 5.9411f);		// 扉を開いた状態に
			m_MiseDoorRObj.transform.localPosition = new Vector3(1.037f, 0.89f, 5.9411f);
		} else {
			m_MiseDoorLObj.transform.localPosition = m_MiseDoorLPosBK;		// 扉を閉じた状態に
			m_MiseDoorRObj.transform.localPosition = m_MiseDoorRPosBK;
		}
		// 猫の手のしかけ
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_KOTATSU]) {
			// OPEN_KEY_KOTATSU drives both the cat paws and the counter doors. When it is set, the
			// paws rest at identity and the counter doors stand open.
			m_ShikakeNekoTeLObj.transform.localRotation = Quaternion.identity;
			m_ShikakeNekoTeRObj.transform.localRotation = Quaternion.identity;
		} else {
			m_ShikakeNekoTeLObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
			m_ShikakeNekoTeRObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -100.0f));
		}
		// カウンターの扉
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_KOTATSU]) {
			// 90° on X for the top door and 80° on Y for the bottom are the end angles of
			// OpenCounter.
			m_MiseCounterOpenObj.transform.localRotation = Quaternion.Euler(new Vector3(90.0f, 0.0f, 0.0f));
			m_MiseCounterOpenShitaObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 80.0f, 0.0f));
		} else {
			m_MiseCounterOpenObj.transform.localRotation = Quaternion.identity;
			m_MiseCounterOpenShitaObj.transform.localRotation = Quaternion.identity;
		}
		// 神経衰弱式時計の蓋
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_SHIKAKE_TOKEI2]) {
			// -180° on Y is the end angle of OpenTokeiNejiFuta.
			m_TokeiNejiFutaObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -180.0f, 0.0f));
		} else {
			m_TokeiNejiFutaObj.transform.localRotation = Quaternion.identity;
		}
		// 神経衰弱式時計の手巻き
		m_SetItemNejimakiObj.SetActive(false);
		// 神経衰弱式時計の針
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_SHIKAKE_TOKEI2]) {
			// Once solved, the hands are fixed at 60° and -90°. Before that, each hand points at
			// the angle for its stored value; for example, shikakeTokei2Pass[0] = 2 puts the star
			// hand at -60°. SetObject also runs at the end of a trip back, so this undoes the spin
			// DoMoveKako left on these hands.
			m_TokeiHariHoshiObj.transform.localRotation	= Quaternion.Euler(new Vector3(0.0f, 0.0f, 60.0f));
			m_TokeiHariTsukiObj.transform.localRotation	= Quaternion.Euler(new Vector3(0.0f, 0.0f, -90.0f));
		} else {
			m_TokeiHariHoshiObj.transform.localRotation	= Quaternion.Euler(new Vector3(0.0f, 0.0f, m_TokeiHariKaitenKakudo[ApplicationController.shikakeTokei2Pass[0]]));
			m_TokeiHariTsukiObj.transform.localRotation	= Quaternion.Euler(new Vector3(0.0f, 0.0f, m_TokeiHariKaitenKakudo[ApplicationController.shikakeTokei2Pass[1]]));
		}
		// 揺れる時計
		m_TokeiFurikoObj.transform.localRotation = Quaternion.identity;
		// The present pendulum swings only after OTESTU. The timer starts at 0.5, the middle of a
		// +5°→-5° swing, which is 0° and matches the identity rotation just set, so motion starts
		// without a jump.
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OTESTU]) {
			m_FurikoTimer = 0.5f;
			m_OnFurikoHidari = true;
			m_OnFuriko = true;
		}
		// 引き出し式の棚
		m_MiseTanaHikidashiLObj.transform.localPosition = m_MiseTanaHikidashiLPosBK;
		m_OnTanaOpenHikidashi = false;
		// 開き式の棚
		m_MiseTanaHirakiLObj.transform.localRotation = Quaternion.identity;
		m_MiseTanaHirakiRObj.transform.localRotation = Quaternion.identity;
		m_OnTanaOpenHiraki = false;
		m_MiseTanaHirakiAngoDispObj.SetActive(true);
		m_ShikakeTanaHirakiObj.SetActive(false);
		SetTanaShikakeDial();
		// 庭石碑
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_SEKIHI]) {
			// The open Z of -4.35 matches OpenSekihiHiraki's tween target. Closed is -4.6061.
			m_SekihiHirakiObj.transform.localPosition = new Vector3(-4.1501f, 0.2243f, -4.35f);
		} else {
			m_SekihiHirakiObj.transform.localPosition = new Vector3(-4.1501f, 0.2243f, -4.6061f);
		}
		// 湯飲み
		if (ApplicationController.eventInfo[(int)Const.EventFlag.CURTAIN_OPEN]) {
			// The cup rests slightly lower once CURTAIN_OPEN is set. PickDownCoffeeCup uses the
			// same two heights.
			m_YunomiMachaObj.transform.localPosition = new Vector3(2.624f, 0.928f, 10.658f);
		} else {
			m_YunomiMachaObj.transform.localPosition = new Vector3(2.624f, 0.9364f, 10.658f);
		}
		// Jigsawパズル（鍵）
		if (ApplicationController.eventInfo[(int)Const.EventFlag.TOBIRA_OPEN]) {
			// If the door is solved, every key is face-down. Otherwise key i is face-down when
			// shikakeJigsawPass contains i+1. For example, a pass containing 2 and 3 flips slots 1
			// and 2 and leaves slots 0 and 3 face-up. A repeated value only flips the same key
			// again.
			for (int i = 0; i < m_JigsawKeyObj.Length; i++) {
				m_JigsawKeyObj[i].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -90.0f));		// jigsawkey が裏返っている
			}
		} else {
			for (int i = 0; i < m_JigsawKeyObj.Length; i++) {
				m_JigsawKeyObj[i].transform.localRotation = Quaternion.identity;					// jigsawkey が表
				for (int j = 0; j < ApplicationController.shikakeJigsawPass.Length; j++) {
					int shikakeNo = i + 1;
					if (ApplicationController.shikakeJigsawPass[j] == shikakeNo) {
						m_JigsawKeyObj[i].transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -90.0f));		// jigsawkey が裏返っている
					}
				}
			}
		}
		// Jigsawパズルの絵
		if (ApplicationController.eventInfo[(int)Const.EventFlag.TOBIRA_OPEN]) {
			// The raised Y of 1.842 is where OpenPictureJigsawPuzzle tweens the picture. X and Z
			// keep their authored values.
			m_PictureJigsawPuzzleObj.transform.localPosition = new Vector3(m_PictureJigsawPuzzlePosBK.x, 1.842f, m_PictureJigsawPuzzlePosBK.z);
		} else {
			m_PictureJigsawPuzzleObj.transform.localPosition = m_PictureJigsawPuzzlePosBK;
		}
		// ポスター
		m_PosterAnime.SetBool("mekuru", false);
		// The animator bool and the static flag are cleared together so they agree.
		m_OnMekuruPoster = false;
		// 星箱
		m_HoshiHakoFutaObj.transform.localPosition = m_HoshiHakoFutaPosBK;
		m_HoshiHakoFutaObj.transform.localRotation = Quaternion.identity;
		m_OnOpenHoshiHakoFuta = false;
		// 店側の鍵
		m_AnimeLastKeyObj.SetActive(false);
		// 庭の宿題館のしかけの扉
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_NIWATOBIRA]) {
			// 150° on X is the end angle of OpenNiwaTobiraShikakeFuta. The two main garden doors
			// below are always reset to closed.
			m_NiwaTobiraShikakeFutaObj.transform.localRotation = Quaternion.Euler(new Vector3(150.0f, 0.0f, 0.0f));
		} else {
			m_NiwaTobiraShikakeFutaObj.transform.localRotation = Quaternion.identity;
		}
		// 庭の宿題館
		m_NiwaTobiraRObj.transform.localRotation = Quaternion.identity;
		m_NiwaTobiraLObj.transform.localRotation = Quaternion.identity;
		// そろばん
		for (int i = 0; i < m_SorobanObj1.Length; i++) {
			m_SorobanObj1[i].transform.localPosition = m_SorobanObj1PosBK[i];
			m_SorobanObj2[i].transform.localPosition = m_SorobanObj2PosBK[i];
			m_SorobanObj3[i].transform.localPosition = m_SorobanObj3PosBK[i];
		}
	}

	/// <summary>
	/// 引き出し式の棚のしかけ用のダイヤルを初期回転
	/// </summary>
	private void SetTanaShikakeDial() {
		// The loop length comes from the password, so shikakeDial4Pass must have at most four
		// entries to stay inside m_MiseTanaShikakeDial. Each value picks a stop; for example, {0,
		// 2, 4, 1} gives 36°, 180°, 324° and 108°.
		for (int i = 0; i < ApplicationController.shikakeDial4Pass.Length; i++) {
			m_MiseTanaShikakeDial[i].transform.localRotation = Quaternion.Euler(new Vector3(m_DialKakudo[ApplicationController.shikakeDial4Pass[i]], 0.0f, 0.0f));
		}
	}

	/// <summary>
	/// オブジェクトの初期表示＜過去＞
	/// </summary>
	private void SetObjectKako() {
		// 扉（左・右）
		if (ApplicationController.eventInfo[(int)Const.EventFlag.GET_ITEM_KAGI]) {
			// In the past, the R leaf goes to -1.041 and the L leaf to 1.037, the same targets
			// OpenMiseDoorKako tweens them to.
			m_MiseDoorKakoRObj.transform.localPosition = new Vector3(-1.041f, 0.89f, 5.9411f);
			m_MiseDoorKakoLObj.transform.localPosition = new Vector3(1.037f, 0.89f, 5.9411f);
		} else {
			m_MiseDoorKakoLObj.transform.localPosition = m_MiseDoorKakoLPosBK;
			m_MiseDoorKakoRObj.transform.localPosition = m_MiseDoorKakoRPosBK;
		}
		// カウンターの扉
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_ANITA_OMAWARI]) {
			// The past counter uses the same open angles as the present one but follows
			// OPEN_KEY_ANITA_OMAWARI.
			m_MiseCounterOpenKakoObj.transform.localRotation = Quaternion.Euler(new Vector3(90.0f, 0.0f, 0.0f));
			m_MiseCounterOpenShitaKakoObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 80.0f, 0.0f));
		} else {
			m_MiseCounterOpenKakoObj.transform.localRotation = Quaternion.identity;
			m_MiseCounterOpenShitaKakoObj.transform.localRotation = Quaternion.identity;
		}
		// 揺れる時計
		m_TokeiFurikoKakoObj.transform.localRotation = Quaternion.identity;
		// The past pendulum always runs once the past is built. This also rewrites the shared
		// timer and direction, so a present pendulum that is running continues from the same
		// phase.
		m_FurikoTimer = 0.5f;
		m_OnFurikoHidari = true;
		m_OnFurikoKako = true;
		// 扉のスイッチ
		for (int i = 0; i < m_MiseDoorSwitchObj.Length; i++) {
			// shikakeSwitch5Pass needs five entries, one per switch, each from 0 to 3. For
			// example, a value of 3 tilts that switch +35° about X.
			m_MiseDoorSwitchObj[i].transform.localRotation = Quaternion.Euler(m_MiseDoorSwitchRotate[ApplicationController.shikakeSwitch5Pass[i]]);
		}
		// 引き出し式の棚
		m_MiseTanaHikidashiKakoRObj.transform.localPosition = m_MiseTanaHikidashiKakoRPosBK;
		m_OnTanaOpenHikidashiKako = false;
		// 開き式の棚
		m_MiseTanaHirakiKakoRObj.transform.localPosition = m_MiseTanaHirakiKakoRPosBK;
		m_OnTanaOpenHirakiKako = false;
		m_MiseTanaHirakiAngoDispKakoObj.SetActive(true);
		m_ShikakeTanaHirakiKakoObj.SetActive(false);
		// 神経衰弱式時計の針
		m_TokeiHariTanshinObj.transform.localRotation = Quaternion.identity;
		m_TokeiHariTyoshinObj.transform.localRotation = Quaternion.identity;
		// どら焼き
		for (int i = 0; i < m_Dorayaki1Obj.Length; i++) {
			m_Dorayaki1Obj[i].SetActive(false);
			m_Dorayaki2Obj[i].SetActive(false);
			m_Dorayaki3Obj[i].SetActive(false);
			m_Dorayaki4Obj[i].SetActive(false);
		}
		// With the flag set, the stacks take a fixed layout of heights 4, 2, 1 and 3, whatever the
		// password holds.
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_ANITA_OMAWARI]) {	// 店の扉の鍵（弟の手紙）で開けたら、店番弟を転送した時どらやきを置いておく。
			m_Dorayaki1Obj[3].SetActive(true);
			m_Dorayaki2Obj[1].SetActive(true);
			m_Dorayaki3Obj[0].SetActive(true);
			m_Dorayaki4Obj[2].SetActive(true);
		} else {
			// Otherwise shikakeTakasa4Pass[k] is 0 for an empty stack, or 1–4 for the variant to
			// show. For example, a value of 3 shows element [2]. Values above 4 throw.
			if (ApplicationController.shikakeTakasa4Pass[0] > 0) {
				m_Dorayaki1Obj[ApplicationController.shikakeTakasa4Pass[0] - 1].SetActive(true);
			}
			if (ApplicationController.shikakeTakasa4Pass[1] > 0) {
				m_Dorayaki2Obj[ApplicationController.shikakeTakasa4Pass[1] - 1].SetActive(true);
			}
			if (ApplicationController.shikakeTakasa4Pass[2] > 0) {
				m_Dorayaki3Obj[ApplicationController.shikakeTakasa4Pass[2] - 1].SetActive(true);
			}
			if (ApplicationController.shikakeTakasa4Pass[3] > 0) {
				m_Dorayaki4Obj[ApplicationController.shikakeTakasa4Pass[3] - 1].SetActive(true);
			}
		}
		// 臼と餅用のマトリログの回りにある炎
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_NIWA_MOCHI]) {
			// Both callers shown, SetRoom and TimeTravelKako, run DeleteEffect before this, so no
			// earlier fire is still spawned.
			SetSitirinFire();
		}
		//  七輪（臼・餅付）
		m_SetItemMochiYaitaObj.SetActive(ApplicationController.eventInfo[(int)Const.EventFlag.GET_ITEM_MOCHI] && ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_NIWA_MOCHI]);
		//  七輪（臼付）
		m_SetItemMochiObj.SetActive(ApplicationController.eventInfo[(int)Const.EventFlag.GET_ITEM_MOCHI] && !ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_NIWA_MOCHI]);
		//  ふくらむモチ
		if (ApplicationController.eventInfo[(int)Const.EventFlag.GET_ITEM_MOCHI] && ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_NIWA_MOCHI]) {
			// The two brazier lines above show at most one variant once mochi is held: the grilled
			// one if the fire is lit, the plain one if not. Swollen mochi start at the final
			// scales 10, 6 and 14, the end values of HukuramuMochi, so a reload skips the
			// swelling.
			m_MochiHukuramu1Obj.SetActive(true);
			m_MochiHukuramu2Obj.SetActive(true);
			m_MochiHukuramu3Obj.SetActive(true);
			m_MochiHukuramu1Obj.transform.localScale = new Vector3(10.0f, 10.0f, 10.0f);
			m_MochiHukuramu2Obj.transform.localScale = new Vector3(6.0f, 6.0f, 6.0f);
			m_MochiHukuramu3Obj.transform.localScale = new Vector3(14.0f, 14.0f, 14.0f);
		} else {
			m_MochiHukuramu1Obj.SetActive(false);
			m_MochiHukuramu2Obj.SetActive(false);
			m_MochiHukuramu3Obj.SetActive(false);
		}
		// 臼
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_SHIKAKE_YATAI] && !ApplicationController.eventInfo[(int)Const.EventFlag.GET_ITEM_MOCHI_2]) {
			// The mortar mochi sits raised at Y 0.313, MochiTsuku's target, after
			// OPEN_SHIKAKE_YATAI and until GET_ITEM_MOCHI_2. Otherwise it sits at 0.216, the
			// height MochiTotta restores.
			m_UsuMochiObj.transform.localPosition = new Vector3(-3.732f, 0.313f, -0.786f);
		} else {
			m_UsuMochiObj.transform.localPosition = new Vector3(-3.732f, 0.216f, -0.786f);
		}
	}

	// 各種類動作プロセス
	private void InitProc() {
		// Clears travel and pendulum state only. The static shelf, poster and box flags are reset
		// by SetObject and SetObjectKako instead.
		m_TimeTravelTimer = 0.0f;
		m_OnMoveKako = false;
		m_OnTimeTravel = false;
		m_OnMoveGenzai = false;
		m_OnFirstTravel = false;
		m_OnFuriko = false;
		m_FurikoTimer = 0.0f;
		m_OnFurikoHidari = false;
		m_OnFurikoKako = false;
		m_OnPickUpCup = false;
	}

	/// <summary>
	/// アイテム表示
	/// </summary>
	private void SetItem() {
		// 入手アイテム
		for (int i = 0; i < m_GetItemObj.Length; i++) {
			// itemInfo must have at least as many entries as m_GetItemObj, since index i reads
			// both arrays.
			if (m_GetItemObj[i] == null)
				continue;
			m_GetItemObj[i].SetActive(ApplicationController.itemInfo[i] == Const.ItemInfo.NO_ITEM);
		}
		// 各しかけアイテム
		for (int i = 0; i < setItemInfo.Length; i++) {
			// Any nonzero eventNo must be a valid eventInfo index. The object is shown exactly
			// when that flag is set, so it is hidden again for flags that are unset.
			if (setItemInfo[i].eventNo == 0)
				continue;
			setItemInfo[i].setItemObj.SetActive(ApplicationController.eventInfo[setItemInfo[i].eventNo]);
		}
	}

	// ゲームクリア時にオブジェクトをセットする
	private void SetClearObject() {
		// Stands the present animals together for the clear screen, with shadows on and the frog
		// holding its dango. Every transform value is fixed, so the result does not depend on
		// earlier poses.
		m_CharaKaeruObj.transform.localPosition = new Vector3(2.432f, 0.0f, -0.168f);
		m_CharaKaeruObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -71.6f, 0.0f));
		m_CharaKaeruObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaKaeruObj.SendMessage("SuwatteTaberuYameru");
		m_CharaKaeruObj.transform.Find("chara_shadow").gameObject.SetActive(true);
		m_CharaKaeruObj.transform.Find("kaeruArmature/Root/Body1/Arm1.L/Arm2.L/Arm3.L/Arm4.L/Hand.L/Hand.L_end/dango").gameObject.SetActive(true);

		m_CharaUshi2Obj.transform.localPosition = new Vector3(2.102f, 0.0f, -1.257f);
		m_CharaUshi2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -57.88f, 0.0f));
		m_CharaUshi2Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaUshi2Obj.SendMessage("SuwatteTaberuYameru");
		m_CharaUshi2Obj.transform.Find("chara_shadow").gameObject.SetActive(true);

		m_CharaHituji2Obj.transform.localPosition = new Vector3(3.076f, 0.7f, -0.457f);
		m_CharaHituji2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -74.39f, 0.0f));
		m_CharaHituji2Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaHituji2Obj.SendMessage("SuwatteTaberu");

		m_CharaSaruObj.transform.localPosition = new Vector3(2.331f, 0.84f, -1.438f);
		m_CharaSaruObj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -53.88f, 0.0f));
		m_CharaSaruObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaSaruObj.SendMessage("SuwatteTaberuYameru");

		m_CharaInu2Obj.transform.localPosition = new Vector3(1.234f, 0.0f, -2.313f);
		m_CharaInu2Obj.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, -33.5f, 0.0f));
		m_CharaInu2Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_CharaInu2Obj.SendMessage("SuwatteTaberuYameru");
	}

	void Update() {
		// Each call returns at once unless its own flag is set. Both pendulum calls add to the
		// same m_FurikoTimer within one frame when both are running.
		DoMoveKako();		// （現在→過去）タイムトラベル
		DoMoveGenzai();		// （過去→現在）タイムトラベル
		DoMoveFuriko();		// （現在）振り子の動き
		DoMoveFurikoKako();	// （過去）振り子の動き
	}

	/// <summary>
	/// （現在→過去）タイムトラベル
	/// </summary>
	private void DoMoveKako() {
		if (!m_OnMoveKako) {
			return;
		}
		// Rotate is applied each frame with an angle that grows with elapsed time rather than with
		// deltaTime, so the hands speed up. At 1 s the moon hand turns 12° per frame and the star
		// hand 1°; at 2 s they turn 24° and 2°. The visible speed therefore also depends on the
		// frame rate.
		m_TimeTravelTimer += Time.deltaTime;
		m_TokeiHariTsukiObj.transform.Rotate(new Vector3(0.0f, 0.0f, 12.0f) * m_TimeTravelTimer);
		m_TokeiHariHoshiObj.transform.Rotate(new Vector3(0.0f, 0.0f, 1.0f) * m_TimeTravelTimer);
		// The latch stops the coroutine from starting again on later frames. The spin keeps going
		// until the coroutine clears m_OnMoveKako.
		if (m_TimeTravelTimer >= 2.0f && !m_OnTimeTravel) {
			m_OnTimeTravel = true;
			StartCoroutine(TimeTravelKako());
		}
	}
	private IEnumerator TimeTravelKako() {
		// Waits 2.5 s after asking for a 2.0 fade-out, then swaps the scene while it is hidden. It
		// stops the spin, returns pooled effects, rebuilds the past, sends PANEL_605 to the wall
		// panel and fades back in.
		GameObject.FindWithTag("ApplicationController").SendMessage("FlashOut", 2.0f);
		yield return new WaitForSeconds(2.5f);
		m_OnMoveKako = false;
		DeleteEffect();
		SetObjectKako();
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", (int)Define.PanelNo.PANEL_605);
		GameObject.FindWithTag("ApplicationController").SendMessage("FlashIn", 2.0f);
	}

	/// <summary>
	/// （過去→現在）タイムトラベル
	/// </summary>
	private bool m_OnMoveGenzai;
	private void DoMoveGenzai() {
		if (!m_OnMoveGenzai) {
			return;
		}
		// Same scheme as DoMoveKako, applied to the past clock and turning the other way: -12° and
		// -1° times the elapsed seconds, every frame.
		m_TimeTravelTimer += Time.deltaTime;
		m_TokeiHariTyoshinObj.transform.Rotate(new Vector3(0.0f, 0.0f, -12.0f) * m_TimeTravelTimer);
		m_TokeiHariTanshinObj.transform.Rotate(new Vector3(0.0f, 0.0f, -1.0f) * m_TimeTravelTimer);
		if (m_TimeTravelTimer >= 2.0f && !m_OnTimeTravel) {
			m_OnTimeTravel = true;
			StartCoroutine(TimeTravelGenzai());
		}
	}
	private IEnumerator TimeTravelGenzai() {
		// Mirrors TimeTravelKako. SetObject restores the present, including the star and moon
		// hands spun by the outbound trip, and PANEL_211 is shown.
		GameObject.FindWithTag("ApplicationController").SendMessage("FlashOut", 2.0f);
		yield return new WaitForSeconds(2.5f);
		m_OnMoveGenzai = false;
		DeleteEffect();
		SetObject();
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", (int)Define.PanelNo.PANEL_211);
		GameObject.FindWithTag("ApplicationController").SendMessage("FlashIn", 2.0f);
	}

	/// <summary>
	/// 振り子の動き（現在）
	/// </summary>
	private void DoMoveFuriko() {
		if (!m_OnFuriko) {
			return;
		}
		// At half speed one swing takes 2 s. Up to 1.0 the rotation lerps between ±5°; for
		// example, timer 0.25 going left→right gives 2.5°. From 1.0 to 1.05 (0.1 s) the pendulum
		// holds at the end, then the direction flips and the timer restarts at 0.
		m_FurikoTimer += Time.deltaTime * 0.5f;
		if (m_FurikoTimer <= 1.0f) {
			if (m_OnFurikoHidari) {	// 左→右
				m_TokeiFurikoObj.transform.localRotation = Quaternion.Lerp(Quaternion.Euler(new Vector3(0.0f, 0.0f, 5.0f)), Quaternion.Euler(new Vector3(0.0f, 0.0f, -5.0f)), m_FurikoTimer);
			} else {				// 右→左
				m_TokeiFurikoObj.transform.localRotation = Quaternion.Lerp(Quaternion.Euler(new Vector3(0.0f, 0.0f, -5.0f)), Quaternion.Euler(new Vector3(0.0f, 0.0f, 5.0f)), m_FurikoTimer);
			}
		}
		// １往復で方向が変わる
		if (m_FurikoTimer >= 1.05f) {
			m_OnFurikoHidari = !m_OnFurikoHidari;
			m_FurikoTimer = 0.0f;
		}
	}

	/// <summary>
	/// 振り子の動き（過去）
	/// </summary>
	private void DoMoveFurikoKako() {
		if (!m_OnFurikoKako) {
			return;
		}
		// Same swing as DoMoveFuriko, applied to the past pendulum with the shared timer and
		// direction.
		m_FurikoTimer += Time.deltaTime * 0.5f;
		if (m_FurikoTimer <= 1.0f) {
			if (m_OnFurikoHidari) {	// 左→右
				m_TokeiFurikoKakoObj.transform.localRotation = Quaternion.Lerp(Quaternion.Euler(new Vector3(0.0f, 0.0f, 5.0f)), Quaternion.Euler(new Vector3(0.0f, 0.0f, -5.0f)), m_FurikoTimer);
			} else {				// 右→左
				m_TokeiFurikoKakoObj.transform.localRotation = Quaternion.Lerp(Quaternion.Euler(new Vector3(0.0f, 0.0f, -5.0f)), Quaternion.Euler(new Vector3(0.0f, 0.0f, 5.0f)), m_FurikoTimer);
			}
		}
		// １往復で方向が変わる
		if (m_FurikoTimer >= 1.05f) {
			m_OnFurikoHidari = !m_OnFurikoHidari;
			m_FurikoTimer = 0.0f;
		}
	}

	/// <summary>
	/// アイテムの初期非表示定義
	/// </summary>
	/// <param name="_itemNo">アイテムの番号</param>
	private void UnDispGetItemObj(int _itemNo) {
		// _itemNo must lie inside m_GetItemObj. A null slot is ignored.
		if (m_GetItemObj[_itemNo] == null) {
			return;
		}
		m_GetItemObj[_itemNo].SetActive(false);
	}

	/// <summary>
	/// しかけアイテムを表示
	/// </summary>
	/// <param name="_eventNo">イベントID</param>
	private void DispSetItemObj(int _eventNo) {
		// Every entry whose eventNo matches is shown, so several objects can hang on one event.
		for (int i = 0; i < setItemInfo.Length; i++) {
			if (setItemInfo[i].eventNo == _eventNo) {
				setItemInfo[i].setItemObj.SetActive(true);
			}
		}
	}

	/// <summary>
	/// フレームの終わりまで待つ
	/// </summary>
	private IEnumerator WaitSetActive(int _floorNo) {
		yield return new WaitForEndOfFrame();
	}

	#region ともだち呼出用
	/// <summary>
	/// （現在→過去）タイムトラベル
	/// </summary>
	private void MoveKako() {
		// The era is saved before the animation starts, so the stored era is already the past
		// during the spin. DoMoveKako picks up the reset timer and latch on the next frame.
		SaveJidai(Const.Jidai.KAKO);
		if (m_OnFirstTravel) {
			m_OnFirstTravel = false;
		} else {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayBonBonSound");
		}
		m_OnTimeTravel = false;
		m_TimeTravelTimer = 0.0f;
		m_OnMoveKako = true;
	}

	/// <summary>
	/// 現在か過去かのデータをセーブする
	/// </summary>
	/// <param name="_jidai">セーブしたい時代</param>
	private void SaveJidai(int _jidai) {
		// Writes the static value and the PlayerPrefs key together, and Save flushes them at once.
		ApplicationController.jidai = _jidai;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Jidai, ApplicationController.jidai);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// （過去→現在）タイムトラベル
	/// </summary>
	private void MoveGenzai() {
		SaveJidai(Const.Jidai.GENDAI);
		// The chime always plays here. The first-trip skip applies only to trips into the past.
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayBonBonSound");
		m_OnTimeTravel = false;
		m_TimeTravelTimer = 0.0f;
		m_OnMoveGenzai = true;
	}

	/// <summary>
	/// 店に入る前の扉（豆絞りの猫を開ける）
	/// </summary>
	private void OpenMiseDoor() {
		// The frog and cow are seated first. Then both leaves slide together in one 1 s sequence
		// to the open X values that SetObject restores.
		KaeruUshiSuwatteTaberu();
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShojiSound");
		var sequence = DOTween.Sequence();
		sequence.Append(m_MiseDoorLObj.transform.DOLocalMoveX(-1.041f, 1.0f));
		sequence.Join(m_MiseDoorRObj.transform.DOLocalMoveX(1.037f, 1.0f));
	}

	/// <summary>
	/// カウンター（鳩時計の蓋を開ける）
	/// </summary>
	private void OpenCounter() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		var sequence = DOTween.Sequence();
		// The top and bottom doors swing together over 1 s to the open angles that SetObject
		// restores under OPEN_KEY_KOTATSU.
		sequence.Append(m_MiseCounterOpenObj.transform.DORotate(new Vector3(90f, 0f, 0f), 1.0f));
		sequence.Join(m_MiseCounterOpenShitaObj.transform.DORotate(new Vector3(0f, 80f, 0f), 1.0f));
	}

	/// <summary>
	/// 引き出し式の棚（猫の小判を開ける）
	/// </summary>
	private void OpenTanaHikidashi() {
		// The static flag makes a repeated open a no-op, so the sound and tween do not replay.
		if (m_OnTanaOpenHikidashi) { return; }
		m_OnTanaOpenHikidashi = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		// -2.881 is the open X. Closing returns to the authored X saved in Awake.
		m_MiseTanaHikidashiLObj.transform.DOLocalMoveX(-2.881f, 1.0f);
	}
	private void CloseTanaHikidashi() {
		if (!m_OnTanaOpenHikidashi) { return; }
		m_OnTanaOpenHikidashi = false;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		m_MiseTanaHikidashiLObj.transform.DOLocalMoveX(m_MiseTanaHikidashiLPosBK.x, 1.0f);
	}
	// 棚を閉じる
	private void CloseTana() {
		// Each close is a no-op when its shelf is already shut, so only shelves that are actually
		// open play a sound.
		CloseTanaHikidashi();
		CloseTanaHiraki();
	}

	/// <summary>
	/// 神経衰弱式時計の蓋
	/// </summary>
	private void OpenTokeiNejiFuta() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		m_TokeiNejiFutaObj.transform.DORotate(new Vector3(0f, -180f, 0f), 1.0f);
	}
	/// <summary>
	/// 神経衰弱式時計の手巻きを表示して巻く
	/// コルーチンにしているのは、時間差で行動させたいから
	/// </summary>
	private void MakuTokeiNeji() {
		StartCoroutine(CoMakuTokeiNeji());
	}
	private IEnumerator CoMakuTokeiNeji() {
		// Timeline: at 0 s the winder appears at Z 13.35, tilted 30°, and slides in over 2 s. At
		// 2, 3 and 4 s a click plays and it turns to -110°, -220° and -330°, taking 0.8 s each
		// time. At 5 s it is hidden and PANEL_207 is shown.
		m_SetItemNejimakiObj.SetActive(true);
		m_SetItemNejimakiObj.transform.localPosition = new Vector3(m_SetItemNejimakiObj.transform.localPosition.x, m_SetItemNejimakiObj.transform.localPosition.y, 13.35f);
		m_SetItemNejimakiObj.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 30f));
		m_SetItemNejimakiObj.transform.DOLocalMoveZ(13.41028f, 2.0f);
		yield return new WaitForSeconds(2.0f);
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayZenmaiSound");
		m_SetItemNejimakiObj.transform.DORotate(new Vector3(0f, 0f, -110f), 0.8f);
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayZenmaiSound");
		m_SetItemNejimakiObj.transform.DORotate(new Vector3(0f, 0f, -220f), 0.8f);
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayZenmaiSound");
		m_SetItemNejimakiObj.transform.DORotate(new Vector3(0f, 0f, -330f), 0.8f);
		yield return new WaitForSeconds(1.0f);
		m_SetItemNejimakiObj.SetActive(false);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", (int)Define.PanelNo.PANEL_207);
	}

	/// <summary>
	/// 揺れる時計（いやす）
	/// </summary>
	private void MoveFuriko() {
		// Starts the present pendulum mid-swing, as SetObject does. The flag makes the next
		// MoveKako play no BonBon after this BonBonBon.
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayBonBonBonSound");
		m_OnFirstTravel = true;
		m_FurikoTimer = 0.5f;
		m_OnFurikoHidari = true;
		m_OnFuriko = true;
	}

	/// <summary>
	/// 開き式の棚（水ヨウカンの箱を開ける）
	/// </summary>
	private void OpenTanaHiraki() {
		// Both doors swing ±110° on Y together over 1 s. CloseTanaHiraki swings both back to 0.
		if (m_OnTanaOpenHiraki) { return; }
		m_OnTanaOpenHiraki = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		var sequence = DOTween.Sequence();
		sequence.Append(m_MiseTanaHirakiLObj.transform.DORotate(new Vector3(0f, 110f, 0f), 1.0f));
		sequence.Join(m_MiseTanaHirakiRObj.transform.DORotate(new Vector3(0f, -110f, 0f), 1.0f));
	}
	private void CloseTanaHiraki() {
		if (!m_OnTanaOpenHiraki) { return; }
		m_OnTanaOpenHiraki = false;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		var sequence = DOTween.Sequence();
		sequence.Append(m_MiseTanaHirakiLObj.transform.DORotate(new Vector3(0f, 0f, 0f), 1.0f));
		sequence.Join(m_MiseTanaHirakiRObj.transform.DORotate(new Vector3(0f, 0f, 0f), 1.0f));
	}

	/// <summary>
	/// 開き式の棚（ダミーの暗号表示を非表示、本物の棚を表示）
	/// </summary>
	private void DispShikakeTanaHiraki() {
		// Swaps the visible cipher plate for the real shelf. UnDispShikakeTanaHiraki reverses the
		// swap, and SetObject leaves the plate shown.
		m_MiseTanaHirakiAngoDispObj.SetActive(false);
		m_ShikakeTanaHirakiObj.SetActive(true);
	}

	/// <summary>
	/// 開き式の棚（ダミーの暗号表示を表示、本物の棚は非表示）
	/// </summary>
	private void UnDispShikakeTanaHiraki() {
		m_MiseTanaHirakiAngoDispObj.SetActive(true);
		m_ShikakeTanaHirakiObj.SetActive(false);
	}

	/// <summary>
	/// 庭石碑の引き出し式の扉（かつお節扉を開ける）
	/// </summary>
	private void OpenSekihiHiraki() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		// The tween target matches the open Z that SetObject uses under OPEN_KEY_SEKIHI.
		m_SekihiHirakiObj.transform.DOLocalMoveZ(-4.35f, 1.0f);
	}

	/// <summary>
	/// （起動）緑茶が入った湯呑
	/// </summary>
	private void PickUpCoffeeCup() {
		if (m_OnPickUpCup) { return; }
		m_OnPickUpCup = true;
		// Lifts the cup over 0.3 s to a fixed point slightly forward and up.
		m_YunomiMachaObj.transform.DOLocalMove(new Vector3(2.691f, 1.0927f, 10.6606f), 0.3f);
	}
	private void PickDownCoffeeCup() {
		if (!m_OnPickUpCup) { return; }
		m_OnPickUpCup = false;
		// The drop height follows CURTAIN_OPEN exactly as in SetObject, so a cup put down matches
		// one restored on load.
		if (ApplicationController.eventInfo[(int)Const.EventFlag.CURTAIN_OPEN]) {
			m_YunomiMachaObj.transform.DOLocalMove(new Vector3(2.624f, 0.928f, 10.658f), 0.3f);
		} else {
			m_YunomiMachaObj.transform.DOLocalMove(new Vector3(2.624f, 0.9364f, 10.658f), 0.3f);
		}
	}

	/// <summary>
	/// Jigsawパズルのパーツを箱から出して表示
	/// </summary>
	private void SetJigsawParts() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");
		m_JigsawPartsObj.SetActive(true);
	}

	/// <summary>
	/// （起動）パズルに鍵をつける
	/// </summary>
	private void UseJigsawKey1() {
		// The key starts 0.17 in front on Z at its saved X and Y, is shown, then slides to Z 0.003
		// over 2 s. UseJigsawKey2 does the same for slot 1.
		m_JigsawKeyObj[2].transform.localPosition = new Vector3(m_JigsawKey1PosBK.x, m_JigsawKey1PosBK.y, -0.17f);
		m_JigsawKeyObj[2].SetActive(true);
		m_JigsawKeyObj[2].transform.DOLocalMoveZ(0.003f, 2.0f);
	}
	private void UseJigsawKey2() {
		m_JigsawKeyObj[1].transform.localPosition = new Vector3(m_JigsawKey2PosBK.x, m_JigsawKey2PosBK.y, -0.17f);
		m_JigsawKeyObj[1].SetActive(true);
		m_JigsawKeyObj[1].transform.DOLocalMoveZ(0.003f, 2.0f);
	}

	/// <summary>
	/// Jigsawパズルの絵を閉じているふすま戸を取っ払って、絵を表示させる。
	/// </summary>
	private void OpenPictureJigsawPuzzle() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShikakeSound");
		// Raises the picture to the same Y that SetObject uses under TOBIRA_OPEN.
		m_PictureJigsawPuzzleObj.transform.DOLocalMoveY(1.842f, 1.0f);
	}

	/// <summary>
	/// ポスターをめくる（起動3）
	/// </summary>
	private void MekuruPoster() {
		if (m_OnMekuruPoster) { return; }
		m_OnMekuruPoster = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenMemoSound");
		m_PosterAnime.SetBool("mekuru", true);
	}
	private void ModosuPoster() {
		// DispDobutsu runs before the guard, so the sheep is reshown even when the poster was
		// never flipped.
		DispDobutsu();
		if (!m_OnMekuruPoster) { return; }
		m_OnMekuruPoster = false;
		m_PosterAnime.SetBool("mekuru", false);
	}

	/// <summary>
	/// 星のカラクリ箱の蓋を開ける
	/// </summary>
	private void OpenHoshiHako() {
		if (m_OnOpenHoshiHakoFuta) { return; }
		m_OnOpenHoshiHakoFuta = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");
		var sequence = DOTween.Sequence();
		// Opening moves and tilts the lid together over 1 s.
		sequence.Append(m_HoshiHakoFutaObj.transform.DOLocalMove(new Vector3(-3.434f, 0.652f, 10.988f), 1.0f));
		sequence.Join(m_HoshiHakoFutaObj.transform.DORotate(new Vector3(20.44f, 0f, 10.83f), 1.0f));
	}
	private void CloseHoshiHako() {
		if (!m_OnOpenHoshiHakoFuta) { return; }
		m_OnOpenHoshiHakoFuta = false;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");
		var sequence = DOTween.Sequence();
		// Closing takes 0.5 s, half the opening time, back to the authored position and zero
		// rotation.
		sequence.Append(m_HoshiHakoFutaObj.transform.DOLocalMove(m_HoshiHakoFutaPosBK, 0.5f));
		sequence.Join(m_HoshiHakoFutaObj.transform.DORotate(Vector3.zero, 0.5f));
	}

	/// <summary>
	/// 庭側にいるヒツジを非表示にする
	/// </summary>
	private void UnDispDobutsu() {
		m_CharaHituji2Obj.SetActive(false);
	}

	/// <summary>
	/// 庭側に非表示にしたヒツジを再び表示する
	/// </summary>
	private void DispDobutsu() {
		// SuwatteTaberu is sent only when the sheep was hidden, so calling this while it is shown
		// changes nothing.
		if (!m_CharaHituji2Obj.activeSelf) {
			m_CharaHituji2Obj.SetActive(true);
			m_CharaHituji2Obj.SendMessage("SuwatteTaberu");
		}
	}

	/// <summary>
	/// 宿題館の扉を開ける鍵を手元に出現させて、扉に向かって移動させる
	/// </summary>
	private void UseKeyNiwaTobira() {
		// The key is reset to its start pose first, so every run looks the same. The sequence is a
		// 1 s slide to Z -5.6316 with the unlock sound at its end, then a 0.5 s turn to 90° on Z.
		// DelayUnDispAnimeLastKey hides the key 2.5 s after that, about 4 s in all.
		m_AnimeLastKeyObj.SetActive(true);
		m_AnimeLastKeyObj.transform.localPosition = m_AnimeLastKeyPosBK;
		m_AnimeLastKeyObj.transform.localRotation = Quaternion.identity;
		var sequence = DOTween.Sequence();
		sequence.Append(m_AnimeLastKeyObj.transform.DOLocalMoveZ(-5.6316f, 1.0f).OnComplete(() => {
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
		}));
		sequence.Append(m_AnimeLastKeyObj.transform.DORotate(new Vector3(0f, 0f, 90f), 0.5f).OnComplete(() => {
			StartCoroutine(DelayUnDispAnimeLastKey());
		}));
	}
	private IEnumerator DelayUnDispAnimeLastKey() {
		yield return new WaitForSeconds(2.5f);
		m_AnimeLastKeyObj.SetActive(false);
	}

	/// <summary>
	/// 宿題館の扉を開ける鍵を使った後に、
	/// 扉のしかけの蓋を開けてから、そして扉を開ける
	/// </summary>
	private void OpenNiwaTobiraShikakeFuta() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		// 150° on X matches the open angle that SetObject restores under OPEN_KEY_NIWATOBIRA.
		m_NiwaTobiraShikakeFutaObj.transform.DORotate(new Vector3(150f, 0f, 0f), 1.0f);
	}
	private void OpenTobira() {
		// The clear message is sent as soon as the 3 s door tween is queued, not when it ends.
		var sequence = DOTween.Sequence();
		sequence.Append(m_NiwaTobiraRObj.transform.DORotate(new Vector3(0f, 80f, 0f), 3.0f));
		sequence.Join(m_NiwaTobiraLObj.transform.DORotate(new Vector3(0f, -80f, 0f), 3.0f));
		GameObject.FindWithTag("UIController").SendMessage("DispGameClear");
	}
	#endregion

	#region ともだち呼出用（過去）
	/// <summary>
	/// 店に入る前の扉（豆絞りの猫を開ける＜過去＞）
	/// </summary>
	private void OpenMiseDoorKako() {
		// Slides R to -1.041 and L to 1.037 over 1 s, the positions SetObjectKako restores under
		// GET_ITEM_KAGI.
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenShojiSound");
		var sequence = DOTween.Sequence();
		sequence.Append(m_MiseDoorKakoRObj.transform.DOLocalMoveX(-1.041f, 1.0f));
		sequence.Join(m_MiseDoorKakoLObj.transform.DOLocalMoveX(1.037f, 1.0f));
	}

	/// <summary>
	/// 開き式の棚（水ヨウカンの箱を開ける＜過去＞）
	/// </summary>
	private void OpenTanaHirakiKako() {
		// This past shelf slides on Z to 10.288 and back to its authored Z, using the drawer sound
		// rather than the hinged-door sound.
		if (m_OnTanaOpenHirakiKako) { return; }
		m_OnTanaOpenHirakiKako = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		m_MiseTanaHirakiKakoRObj.transform.DOLocalMoveZ(10.288f, 1.0f);
	}
	private void CloseTanaHirakiKako() {
		if (!m_OnTanaOpenHirakiKako) { return; }
		m_OnTanaOpenHirakiKako = false;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		m_MiseTanaHirakiKakoRObj.transform.DOLocalMoveZ(m_MiseTanaHirakiKakoRPosBK.z, 1.0f);
	}

	/// <summary>
	/// 開き式の棚（ダミーの暗号表示を非表示、本物の棚を表示＜過去＞）
	/// </summary>
	private void DispShikakeTanaHirakiKako() {
		// Swaps the past cipher plate for the real shelf. SetObjectKako restores the plate.
		m_MiseTanaHirakiAngoDispKakoObj.SetActive(false);
		m_ShikakeTanaHirakiKakoObj.SetActive(true);
	}

	/// <summary>
	/// 開き式の棚（ダミーの暗号表示を表示、本物の棚は非表示＜過去＞）
	/// </summary>
	private void UnDispShikakeTanaHirakiKako() {
		m_MiseTanaHirakiAngoDispKakoObj.SetActive(true);
		m_ShikakeTanaHirakiKakoObj.SetActive(false);
	}

	/// <summary>
	/// 引き出し式の棚＜過去＞（右）
	/// </summary>
	private void OpenTanaHikidashiKako() {
		if (m_OnTanaOpenHikidashiKako) { return; }
		m_OnTanaOpenHikidashiKako = true;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		// Same open X as the present drawer. Closing returns to the authored X of this past
		// drawer.
		m_MiseTanaHikidashiKakoRObj.transform.DOLocalMoveX(-2.881f, 1.0f);
	}
	private void CloseTanaHikidashiKako() {
		if (!m_OnTanaOpenHikidashiKako) { return; }
		m_OnTanaOpenHikidashiKako = false;
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");
		m_MiseTanaHikidashiKakoRObj.transform.DOLocalMoveX(m_MiseTanaHikidashiKakoRPosBK.x, 1.0f);
	}
	// 棚を閉じる
	private void CloseTanaKako() {
		// As with CloseTana, only shelves that are actually open play a sound.
		CloseTanaHikidashiKako();
		CloseTanaHirakiKako();
	}

	/// <summary>
	/// カウンター（万一なおったかの時計の蓋を開ける）
	/// </summary>
	private void OpenCounterKako() {
		// The top and bottom doors swing together over 1 s to the angles SetObjectKako restores
		// under OPEN_KEY_ANITA_OMAWARI.
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		var sequence = DOTween.Sequence();
		sequence.Append(m_MiseCounterOpenKakoObj.transform.DORotate(new Vector3(90f, 0f, 0f), 1.0f));
		sequence.Join(m_MiseCounterOpenShitaKakoObj.transform.DORotate(new Vector3(0f, 80f, 0f), 1.0f));
	}

	/// <summary>
	/// 臼と餅用のマトリログの回りに炎を表示する
	/// </summary>
	private void SetSitirinFire() {
		// Spawns EFF_SitirinFire from the "Effect" pool at a fixed position with no rotation. If
		// the mochi is already held, the plain brazier is swapped for the grilled one at once.
		Transform effFireObj = PoolManager.Pools["Effect"].prefabs["EFF_SitirinFire"];
		PoolManager.Pools["Effect"].Spawn(effFireObj, new Vector3(3.15f, 21.096f, 10.403f), Quaternion.identity);
		// 七輪（臼付）を非表示に、七輪（臼・餅付）を表示
		if (ApplicationController.eventInfo[(int)Const.EventFlag.GET_ITEM_MOCHI]) {
			m_SetItemMochiObj.SetActive(false);
			m_SetItemMochiYaitaObj.SetActive(true);
		}
	}
	private void SetSitirinMochi() {
		// Shows the variant that matches whether the fire is lit. It does not hide the other one.
		if (ApplicationController.eventInfo[(int)Const.EventFlag.OPEN_KEY_NIWA_MOCHI]) {
			m_SetItemMochiYaitaObj.SetActive(true);
		} else {
			m_SetItemMochiObj.SetActive(true);
		}
	}

	/// <summary>
	/// ふくらむモチ
	/// </summary>
	private void HukuramuMochi() {
		// Resets all three pieces to scale 1, then grows them together over 3 s to 10, 6 and 14,
		// the end scales that SetObjectKako applies on load.
		m_MochiHukuramu1Obj.SetActive(true);
		m_MochiHukuramu1Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_MochiHukuramu2Obj.SetActive(true);
		m_MochiHukuramu2Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		m_MochiHukuramu3Obj.SetActive(true);
		m_MochiHukuramu3Obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		var sequence = DOTween.Sequence();
		sequence.Append(m_MochiHukuramu1Obj.transform.DOScale(new Vector3(10.0f, 10.0f, 10.0f), 3.0f));
		sequence.Join(m_MochiHukuramu2Obj.transform.DOScale(new Vector3(6.0f, 6.0f, 6.0f), 3.0f));
		sequence.Join(m_MochiHukuramu3Obj.transform.DOScale(new Vector3(14.0f, 14.0f, 14.0f), 3.0f));
	}

	/// <summary>
	/// どら焼きを表示させる
	/// </summary>
	private void SetDorayaki() {
		// Writes stack 1's height as 1, which SetObjectKako maps to m_Dorayaki1Obj[0], so the
		// saved value and the shown piece agree after a rebuild.
		ApplicationController.shikakeTakasa4Pass[0] = 1;
		m_Dorayaki1Obj[0].SetActive(true);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", (int)Define.PanelNo.PANEL_661);
	}

	/// <summary>
	/// 餅つき
	/// </summary>
	private void MochiTsuku() {
		// The cow and dog start pounding and mixing. The 4 s raise of the mortar mochi to Y 0.313
		// ends by stopping both animals and showing PANEL_563.
		m_CharaUshiObj.SendMessage("MochiTsuku");
		m_CharaInuObj.SendMessage("MochiMazeru");
		var sequence = DOTween.Sequence();
		sequence.Append(m_UsuMochiObj.transform.DOLocalMoveY(0.313f, 4.0f).OnComplete(() => {
			m_CharaUshiObj.SendMessage("MochiTsukiYameru");
			m_CharaInuObj.SendMessage("MochiMazeruYameru");
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", (int)Define.PanelNo.PANEL_563);
		}));
	}

	/// <summary>
	/// 犬・牛・鳥の非表示
	/// </summary>
	private void UnDispDobutsuKako() {
		// Only the cow, dog and bird are hidden. The past sheep and rabbit stay visible.
		m_CharaUshiObj.SetActive(false);
		m_CharaInuObj.SetActive(false);
		m_CharaToriObj.SetActive(false);
	}
	/// <summary>
	/// 犬・牛・鳥の再表示
	/// </summary>
	private void DispDobutsuKako() {
		// Only the bird gets SuwatteTaberu on return. The cow and dog are just reactivated.
		if (!m_CharaUshiObj.activeSelf) {
			m_CharaUshiObj.SetActive(true);
		}
		if (!m_CharaInuObj.activeSelf) {
			m_CharaInuObj.SetActive(true);
		}
		if (!m_CharaToriObj.activeSelf) {
			m_CharaToriObj.SetActive(true);
			m_CharaToriObj.SendMessage("SuwatteTaberu");
		}
	}

	/// <summary>
	/// 臼みたいな餅の移動を最初の位置へ
	/// </summary>
	private void MochiTotta() {
		// Back to Y 0.216, the lowered height SetObjectKako uses unless OPEN_SHIKAKE_YATAI is set
		// and GET_ITEM_MOCHI_2 is not.
		m_UsuMochiObj.transform.localPosition = new Vector3(-3.732f, 0.216f, -0.786f);
	}
	#endregion
}
