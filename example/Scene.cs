// The scene the engine would load: the tagged objects with the game's components, the children the code finds
// by path, blank placeholders for prefabs, art and sounds, the Resources and the "Effect" pool, and a small
// made-up level. The program and the tests build it the same way: Scene.Build().
//
// Objects are described by specs, one token each (see Spec): "/a/b:Type#tag!" makes child a/b with that component
// and tag (inactive with "!"), ":Type" adds a component here, "#tag" tags this object, "Field=value" (or
// "a/b/Field=value") sets the field m_Field or Field (or a property) of a component there; in values "@path" is an
// object of the scene (from this object, from the scene root with "@/"), "$name" a prefab, "~name" a blank asset,
// "{1-4}" and "{a,b}" expand to several. Whatever stays empty is filled by Fill, as the editor's scene would have it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using PathologicalGames;
using UnityEngine;

public static class Scene
{
	/// <summary>The scene's root objects by name: where `tap` paths start.</summary>
	public static readonly Dictionary<string, GameObject> Roots = new Dictionary<string, GameObject>();

	static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();
	static readonly Assembly s_Game = typeof(RoomController).Assembly;
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	// ---------------------------------------------------------------- the made-up level
	// Screen number, then its spec. Aliases: L R B (left, right, back screen), prev (back to the previous screen),
	// save=N (saves event N on arrival), send=M (sends M to RoomController on arrival), next=N@s (moves on to N
	// after s seconds), cam (camera moves over 0.8 s, with the move lock). After "|": a puzzle or button unit,
	// a child of the screen tagged UnitShikake, named by its class. Other screens: back to the previous screen.
	static readonly string[] Level = {
		// present: the shop front, its walls, the garden
		"100 L=140 R=110",
		"101 B=100 save=1 send=OpenMiseDoor",
		"102 B=100 | NekoShikake Ango=1,1,2,1,2,2,1 EventNo=4 OnHint=true HintNo=3 OnMoveScreenAfterUnlock=true MoveScreenNo=105",
		"105 B=100 send=OpenCounter",
		"110 L=100 R=120",
		"111 B=110 send=MekuruPoster",
		"120 L=110 R=140",
		"122 B=120 send=OpenTanaHikidashi",
		"123 B=120 send=CloseTana",
		"125 B=120 send=OpenTanaHiraki",
		"140 L=120 R=100 cam",
		"141 B=140 save=2 send=OpenSekihiHiraki",
		"142 B=140 eventback=17@226",
		"150 B=140",
		"151 B=150",
		"152 send=UseKeyNiwaTobira next=153@3",
		"153 B=150 send=OpenNiwaTobiraShikakeFuta",
		"155 B=150 | UnitShikakeButtonOshi3 Button1Pass=genzai/niwa/niwa_tobira_R/soroban_koma_inu/soroban_koma_inu_1"
			+ " Button2Pass=genzai/niwa/niwa_tobira_R/soroban_koma_hituji/soroban_koma_hituji_1"
			+ " Button3Pass=genzai/niwa/niwa_tobira_R/soroban_koma_saru/soroban_koma_saru_1 OsuHoko=forward"
			+ " Ango=1,2,3,3,2,1 EventNo=47 OnHint=true HintNo=46 OnMoveScreenAfterUnlock=true MoveScreenNo=157",
		"156 B=150 save=46",
		"157 send=OpenTobira",
		"158 send=PlayAnimeOpenOkujoDoor",
		// present: the clock (time travel), the jigsaw, the cup, the ice-cream stand, the shelves
		"201 B=110",
		"202 B=201 save=13 send=OpenTokeiNejiFuta",
		"205 B=201",
		"206 send=MakuTokeiNeji",
		"207 send=MoveFuriko next=210@1",
		"210 send=MoveKako",
		"211 B=110",
		"212 B=120 save=27",
		"213 B=120",
		"214 B=213 save=50 send=UseJigsawKey2",
		"215 B=120 save=52",
		"216 B=120",
		"217 B=216 save=51 send=UseJigsawKey1",
		"218 B=120 | ShikakeJigsaw Ango=3,1,4,2 EventNo=28 MoveScreenNo=220",
		"220 B=120 send=OpenPictureJigsawPuzzle",
		"226 B=120",
		"227 B=226 send=PickDownCoffeeCup",
		"270 B=140",
		"271 B=270 CharaName=chara_kaeru,chara_saru,chara_inu,chara_hituji,chara_ushi IceCreamSprite=~strawberry,~choco,~vanilla,~matcha,~grape /TakeoutButton /RecycleButton"
			+ " /Order/icecream/icecream{1-3}:Image /Score/pointImage:Image",
		"290 B=120",
		"294 B=120",
		"295 B=294",
		// past
		"500 L=560 R=520",
		"520 L=500 R=560",
		"560 L=520 R=500",
		"562 B=560",
		"563 B=560",
		"600 L=640 R=610",
		"601 B=600 | UseKeyButton ItemKeyNo=4 UnlockEventNo=16 UnlockScreenNo=500 OnSound=true",
		"605 B=600",
		"610 L=600 R=640",
		"620 B=610",
		"625 B=620",
		"626 B=620 send=HukuramuMochi",
		"630 B=610",
		"631 B=630 send=MoveGenzai",
		"640 L=610 R=600",
		"641 B=640 | SetItemButton ItemNo=9 EventNo=36 ChangeItem=true ChangeItemNo=11",
		"642 B=640",
		"660 B=600",
		"661 B=660 | ShikakeDorayaki Tag=RoomController ObjKyotsuPass=kako/mise/mise_dorayaki/ Obj1Pass=mise_dorayaki1_{1-4}"
			+ " Obj2Pass=mise_dorayaki2_{1-4} Obj3Pass=mise_dorayaki3_{1-4} Obj4Pass=mise_dorayaki4_{1-4}"
			+ " Ango=4,2,1,3 EventNo=31 OnHint=true HintNo=49 OnMoveScreenAfterUnlock=true MoveScreenNo=662",
		"662 B=660 send=OpenCounterKako",
		"665 B=660",
		"666 B=665 CharaName=chara_ushi,chara_inu,chara_kaeru,chara_saru,chara_hituji DangoSprite=~white,~pink,~green /TakeoutButton /RecycleButton"
			+ " /Order/dango{1-3}:Image /Score/pointImage:Image",
		"670 B=660",
		"690 B=610",
	};

	static readonly Dictionary<string, string> Aliases = new Dictionary<string, string> {
		{ "L", "LeftScreenNo={0}" }, { "R", "RightScreenNo={0}" }, { "B", "BackScreenNo={0}" },
		{ "prev", "BackScreenNo=1 OnBeforeBack=true" }, { "cam", "OnMoveCamera=true" },
		{ "save", "OnSaveEvent=true SaveEventNo={0}" },
		{ "send", "OnMoveEndSendMessageObj=true OnMoveEndSendTag=RoomController OnMoveEndSendMessage={0}" },
		{ "next", "OnMoveEndChangeScreen=true OnMoveEndChangeScreenNo={0} OnMoveEndChangeDelay={1}" },
		{ "eventback", "OnEventBack=true EventNo={0} EventBackScreenNo={1}" },
	};

	/// <summary>Hint order (HintBoard): the first unsolved event gets Hint/HintN, then Answer/AnswerN.</summary>
	public static readonly int[] HintOrder = { 4, 6, 7, 9, 11, 12, 13, 14, 16, 17, 22, 23, 24, 25, 26, 28, 31, 32, 34, 37, 38, 39, 40, 43, 44, 45, 47, 49 };
	static readonly int[] PastEvents = { 16, 22, 23, 31, 32, 34, 39, 40, 43, 49 };
	// pages of the hint and answer pages whose classes show more than three
	static readonly Dictionary<string, int> Pages = new Dictionary<string, int> {
		{ "Answer4", 10 }, { "Answer6", 8 }, { "Answer13", 5 }, { "Answer28", 8 }, { "Answer37", 4 }, { "Answer47", 8 }, { "Hint9", 6 }, { "Hint32", 6 },
	};
	/// <summary>Animals of the order mini-games (Resources "Original/...").</summary>
	public static readonly string[] Charas = { "chara_kaeru", "chara_saru", "chara_inu", "chara_hituji", "chara_ushi" };

	// ---------------------------------------------------------------- the scene
	const string Room =
		":RoomController:AnimeController"
		+ " /genzai/chara_{kaeru,ushi2,hituji2,saru,inu2}:CharaDobutsu:Animator /genzai/chara_{kaeru,ushi2}/chara_shadow"
		+ " /genzai/chara_kaeru/kaeruArmature/Root/Body1/Arm1.L/Arm2.L/Arm3.L/Arm4.L/Hand.L/Hand.L_end/dango"
		+ " /genzai/mise/mise_door_{L,R} /genzai/mise/shikake_neko_te_{L,R} /genzai/mise/mise_counter_open{,_shita}"
		+ " /genzai/mise/mise_tana_hikidashi_L/tana_shikake_dial{1-4} /genzai/mise/{tokei_neji_futa,set_item_nejimaki,tokei_hari_hoshi,tokei_hari_tsuki,tokei_furiko}"
		+ " /genzai/mise/mise_tana_hiraki_L /genzai/mise/mise_tana_hiraki_R/mise_tana_hiraki_ango_disp"
		+ " /genzai/mise/shikakeTanaHiraki/mise_tana_hiraki_button{1-18}:MeshRenderer /genzai/mise/yunomi_macha"
		+ " /genzai/mise/picture_jigsawpuzzle/{set_item_jigsawpuzzle,heya_keyJigsaw3,set_item_keyJigsaw2,set_item_keyJigsaw1,heya_keyJigsaw4}"
		+ " /genzai/mise/mise_poster:Animator /genzai/mise/mise_hoshi_hako_futa"
		+ " /genzai/niwa/{niwa_sekihi_hiraki,anime_lastkey,niwa_tobira_L} /genzai/niwa/niwa_tobira_R/niwa_tobira_shikake_futa"
		+ " /genzai/niwa/niwa_tobira_R/soroban_koma_inu/soroban_koma_inu_{1-5} /genzai/niwa/niwa_tobira_R/soroban_koma_hituji/soroban_koma_hituji_{1-5}"
		+ " /genzai/niwa/niwa_tobira_R/soroban_koma_saru/soroban_koma_saru_{1-5}"
		+ " /kako/chara_{hituji,usagi,tori}:CharaDobutsu:Animator /kako/chara_ushi:CharaUshi:Animator /kako/chara_inu:CharaInu:Animator"
		+ " /kako/mise/mise_door_kako_L /kako/mise/mise_door_kako_R/mise_door_kako_switch{1-5} /kako/mise/mise_counter_open{,_shita}"
		+ " /kako/mise/{mise_tana_hikidashi_kako_R,tokei_furiko,tokei_hari_tanshin,tokei_hari_tyoshin,set_item_mochi,set_item_mochi_yaita,set_item_mochi_plate}"
		+ " /kako/mise/mise_tana_hiraki_kako_R/mise_tana_hiraki_ango_disp /kako/mise/shikakeTanaHiraki/mise_tana_hiraki_button{1-18}:MeshRenderer"
		+ " /kako/mise/mise_dorayaki/mise_dorayaki{1-4}_{1-4} /kako/mise/mochi_hukuramu{1-3} /kako/niwa/niwa_usu_mochi"
		+ " GetItemObj=@genzai/items/get_item_{0-11}"
		// furniture controllers (their messages come from buttons: `tap`)
		+ " /furniture/hikidashi:HikidashiController furniture/hikidashi/MoveDistance=0.5 /furniture/shoji:ShojiController furniture/shoji/MoveDistance=1"
		+ " /furniture/hiraki:HirakiController /furniture/kaiten:KaitenController furniture/kaiten/KaitenKakudo=90";

	const string UI =
		"#UIController :UIController /TitleUI:TitleUIObj#TitleLocalize /TitleUI/TitleImage /TitleUI/TitleButtonObj:TitleButtonObj"
		+ " /TitleUI/TitleButtonObj/StartButton:StartButton /TitleUI/TitleMenuButtonObj /TitleUI/MyAdsBannerButton/Image"
		+ " /TitleUI/MyAdsBannerButton:BrarodexButton /TitleUI/BrarodexBannerButton:RawImage:BrarodexBannerButton /TitleUI/ShareButton:ShareButton"
		+ " /GameUI! /GameUI/GameButtonGroup/MoveButtons/{Left,Right,Back}Button /GameUI/GameButtonGroup/ItemSlots /GameUI/GameButtonGroup/HintButton"
		+ " /GameUI/MenuButtonGroup/Menu/{Menu,Music}Button /GameUI/LockImage:Image:AudioSource:LockImageObj!"
		+ " /ClearUI:ClearObj! /ClearUI/CongratsImage:RectTransform /ClearUI/MyAdsBannerButton/Image /ClearUI/MyAdsBannerButton:BrarodexButton"
		+ " /ClearUI/ClearButtonObj:ClearButtonObj /ClearUI/BrarodexBannerButton:RawImage:BrarodexBannerButton"
		+ " /Canvas:RectTransform:CanvasScaler:SetCanvasScale Canvas/matchWidthOrHeight=1 /ItemCanvas:RectTransform"
		+ " TitleUIObj=@TitleUI TitleObj=@TitleUI/TitleImage TitleButtonObj=@TitleUI/TitleButtonObj TitleMenuButtonObj=@TitleUI/TitleMenuButtonObj"
		+ " MyAdsBannerButtonObj=@TitleUI/MyAdsBannerButton TitleBrarodexBannerButtonObj=@TitleUI/BrarodexBannerButton"
		+ " GameObj=@GameUI GameButtonGroupObj=@GameUI/GameButtonGroup MoveButtonObj=@GameUI/GameButtonGroup/MoveButtons"
		+ " ItemObj=@GameUI/GameButtonGroup/ItemSlots HintButtonObj=@GameUI/GameButtonGroup/HintButton MenuButtonGroupObj=@GameUI/MenuButtonGroup"
		+ " MenuObj=@GameUI/MenuButtonGroup/Menu MenuButtonObj=@GameUI/MenuButtonGroup/Menu/MenuButton MusicButtonObj=@GameUI/MenuButtonGroup/Menu/MusicButton"
		+ " LockImageObj=@GameUI/LockImage ClearObj=@ClearUI ClearMyAdsBannerButtonObj=@ClearUI/MyAdsBannerButton ClearButtonObj=@ClearUI/ClearButtonObj"
		+ " BrarodexBannerButtonObj=@ClearUI/BrarodexBannerButton canvasParent=@Canvas itemCanvasParent=@ItemCanvas"
		+ " PanelWallCanvasObj=@/PanelWall/PanelWallCanvas";

	const string Items =
		"#ItemController :ItemController:AudioSource /ItemCamera/GrpItemSlot/GrpItemBG/itemBG{1-6}"
		+ " /ItemCamera/GrpItemSlot/GrpItemFrame/item_frameImage{1-6}:MeshRenderer /ItemCamera/GrpItemSlot/GrpItemSlots/itemSlot{1-6}"
		+ " ItemCameraObj=@ItemCamera ZoomItemBGObj=@ItemCamera/ZoomItemBG GrpItemSlotObj=@ItemCamera/GrpItemSlot ZoomItemSlot=@ItemCamera/ZoomItemSlot"
		+ " ItemSlot=@ItemCamera/GrpItemSlot/GrpItemSlots/itemSlot{1-6} ItemObj=$item_{0-11}";

	/// <summary>Builds the scene, activates it (Awake, OnEnable) and runs one second of frames: the title is shown.</summary>
	public static void Build()
	{
		Engine.Reset();
		Roots.Clear();
		s_Prefabs.Clear();
		Engine.BeginScene();
		Root("Main Camera", "#MainCamera :Camera");
		Root("FadeObj", "#FadeObj /EscapeFlashImage:Image!");
		Root("ApplicationController", "#ApplicationController :ApplicationController FlashImage=@/FadeObj/EscapeFlashImage /DebugUI! DebugObj=@DebugUI");
		Root("AudioMixerController", "#AudioMixerController :AudioMixerController");
		Root("GameController", "#GameController :GameplayController /BGM:AudioSource AudioSource=@BGM");
		Root("AdController", "#AdController :AdController:AdmobRewardedVideo");
		Root("ReviewManager", ":ReviewManager");
		Root("UIController", UI);
		Root("PanelWall", "#PanelWall :PanelWall /PanelWallCanvas:RectTransform PanelWallCanvasParent=@PanelWallCanvas"
			+ " LeftButtonObj=@/UIController/GameUI/GameButtonGroup/MoveButtons/LeftButton"
			+ " RightButtonObj=@/UIController/GameUI/GameButtonGroup/MoveButtons/RightButton"
			+ " BackButtonObj=@/UIController/GameUI/GameButtonGroup/MoveButtons/BackButton");
		Root("ItemController", Items);
		GameObject room = Root("RoomController", "#RoomController " + Room);
		room.GetComponent<RoomController>().setItemInfo = new[] {
			new RoomController.SetItemInfo { eventNo = 36, setItemObj = Node(room, "kako/mise/set_item_mochi_plate") } };
		Root("Host", ":HostEvents");
		Resources.Register("Share/shareImage", new Texture2D { name = "shareImage" });
		foreach (string name in Charas.Concat(new[] { "icecream", "dango", "fukidashi", "TimeTravelPage1", "TimeTravelPage2" }))
			Resources.Register("Original/" + name, Prefab(name));
		foreach (int n in HintOrder.Prepend(0)) {
			Resources.Register("Hint/Hint" + n, Page("Hint", n));
			Resources.Register("Answer/Answer" + n, Page("Answer", n));
		}
		SpawnPool pool = PoolManager.Pools.Create("Effect");
		foreach (string name in new[] { "CFXM2_PickupHeart3", "EFF_sippai", "EFF_SitirinFire" }) pool.Add(Prefab(name).transform);
		foreach (GameObject root in Roots.Values) FillTree(root);
		Engine.EndScene();
		Engine.Run(1f);
	}

	static string PrefabSpec(string name)
	{
		if (Charas.Contains(name)) return ":CharaDobutsu:Animator";
		switch (name) {
			case "icecream": return "#icecream /icecream{1-3}:MeshRenderer";
			case "dango": return "#dango /dango1/dango1_anko:MeshRenderer /dango2/dango2_anko:MeshRenderer /dango3/dango3_anko:MeshRenderer /dango{1-3}:MeshRenderer";
			case "CFXM2_PickupHeart3": return "#Effect :ParticleSystem:FX_AutoDespawn";
			case "EFF_sippai": return "#Effect :FX_TimeDespawn DespawnTime=1.5";
			case "EFF_SitirinFire": return "#EFFFire";
			case "ErrorAdsBoard": return ":ErrorMovieAdBoard";
			case "ZoomItemBoard": case "HintBoard": case "AnswerBoard": return "#" + name + (name == "HintBoard" ? " HintJunbanNo=" + string.Join(",", HintOrder) : "");
			case "ZoomMemoBoard": return "OnEvent=true EventNo=3 /CloseButton/Image";
			case "HowToPlayBoard": return "/Page1:HowToPlayPage1 /Page2:HowToPlayPage2! /Page3:HowToPlayPage3! /Page4:HowToPlayPage4! /Page5:HowToPlayPage5!";
			case "item": return ":MeshRenderer";
		}
		var screen = Regex.Match(name, @"^Screen(\d+)$");
		if (!screen.Success) return "";
		// a screen has its own class (Prefab adds it); when that is not a ScreenController (its buttons), ScreenController too
		Type type = s_Game.GetType(name);
		string level = Level.FirstOrDefault(l => l.Split(' ')[0] == screen.Groups[1].Value);
		return (type != null && typeof(ScreenController).IsAssignableFrom(type) ? "" : ":ScreenController ")
			+ (level != null ? level.Substring(level.IndexOf(' ') + 1) : "prev");
	}

	// A hint or answer page: its own class (HintN / AnswerN) or the base class, with the buttons and pages it finds.
	static GameObject Page(string kind, int n)
	{
		string name = kind + n;
		Type type = s_Game.GetType(name) ?? (kind == "Hint" ? typeof(HintBase) : typeof(AnswerBase));
		bool past = PastEvents.Contains(n);
		int pages = Pages.TryGetValue(name, out int p) ? p : 3;
		string screens = string.Join(",", Enumerable.Range(0, pages).Select(i => past ? 600 : 100));
		GameObject go = Asset(name);
		Spec(go, ":" + type.Name + " /HintRightButton/RightImageObj /HintLeftButton/LeftImageObj /HintCloseButton/CloseImage /Page{1-" + pages + "} ScreenNo=" + screens
			+ (kind == "Hint" ? " /HintAnswerButton/AnswerImageObj OnAnswer=" + (n != 0) + " OnKako=" + past + " OnGendai=" + !past : ""));
		FillTree(go);
		return go;
	}

	// ---------------------------------------------------------------- building blocks
	static GameObject Root(string name, string spec = "")
	{
		if (!Roots.TryGetValue(name, out GameObject go)) Roots[name] = go = new GameObject(name);
		Spec(go, spec);
		return go;
	}

	static GameObject Asset(string name) { return Engine.MakeAsset(new GameObject(name)); }

	/// <summary>A prefab (an asset, not in the scene): its class if one has its name, then its spec; made once.</summary>
	static GameObject Prefab(string name)
	{
		if (s_Prefabs.TryGetValue(name, out GameObject found)) return found;
		GameObject go = s_Prefabs[name] = Asset(name);
		Type type = s_Game.GetType(name);
		if (type != null && typeof(Component).IsAssignableFrom(type)) go.AddComponent(type);
		Spec(go, PrefabSpec(Regex.Replace(name, @"^item_\d+$", "item")));
		FillTree(go);
		return go;
	}

	static void Spec(GameObject go, string spec)
	{
		string[] parts = spec.Split('|');
		foreach (string token in parts[0].Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			string key = token.Split('=')[0];
			if (Aliases.TryGetValue(key, out string alias)) {
				Spec(go, string.Format(alias, token.Contains('=') ? token.Substring(key.Length + 1).Split('@') : new object[0]));
			} else if (token[0] == '#') {
				go.tag = token.Substring(1);
			} else if (token[0] == ':' || token[0] == '/') {
				foreach (string one in Expand(token)) Node(go, one);
			} else if (token.Contains('=')) {
				int slash = key.LastIndexOf('/');
				GameObject target = slash < 0 ? go : Node(go, key.Substring(0, slash));
				SetField(target, key.Substring(slash + 1), token.Substring(key.Length + 1), go);
			} else {
				throw new ArgumentException("bad spec token " + token);
			}
		}
		// units after "|": "Type Field=value ...", children tagged UnitShikake with their GrpButtonObj
		foreach (string unit in parts.Skip(1)) {
			string[] words = unit.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			GameObject u = Node(go, words[0] + ":" + words[0] + "#UnitShikake");
			Node(u, "GrpButtonObj");
			Spec(u, string.Join(" ", words.Skip(1)));
		}
	}

	/// <summary>"a/b:Type:Type#tag!" under go (made when missing); ":Type" on go itself.</summary>
	static GameObject Node(GameObject go, string spec)
	{
		Match m = Regex.Match(spec, @"^/?(?<path>[^:#!]*)(?<types>(:[^:#!]+)*)(#(?<tag>[^!]+))?(?<off>!)?$");
		Transform t = go.transform;
		foreach (string part in m.Groups["path"].Value.Split('/', StringSplitOptions.RemoveEmptyEntries)) {
			Transform next = t.Find(part);
			if (next == null) {
				next = new GameObject(part).transform;
				next.SetParent(t, false);
			}
			t = next;
		}
		foreach (string typeName in m.Groups["types"].Value.Split(':', StringSplitOptions.RemoveEmptyEntries)) Add(t.gameObject, TypeOf(typeName));
		if (m.Groups["tag"].Success) t.gameObject.tag = m.Groups["tag"].Value;
		if (m.Groups["off"].Success) t.gameObject.SetActive(false);
		return t.gameObject;
	}

	static Component Add(GameObject go, Type type)
	{
		return go.GetComponent(type) ?? go.AddComponent(type);
	}

	static Type TypeOf(string name)
	{
		return s_Game.GetType(name) ?? typeof(Scene).Assembly.GetType(name)
			?? typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t))
			?? throw new ArgumentException("no component type " + name);
	}

	static IEnumerable<string> Expand(string s)
	{
		Match m = Regex.Match(s, @"\{([^}]*)\}");
		if (!m.Success) return new[] { s };
		Match range = Regex.Match(m.Groups[1].Value, @"^(\d+)-(\d+)$");
		IEnumerable<string> items = range.Success
			? Enumerable.Range(int.Parse(range.Groups[1].Value), int.Parse(range.Groups[2].Value) - int.Parse(range.Groups[1].Value) + 1).Select(i => i.ToString())
			: m.Groups[1].Value.Split(',');
		return items.SelectMany(i => Expand(s.Substring(0, m.Index) + i + s.Substring(m.Index + m.Length)));
	}

	static FieldInfo Field(Type type, string key)
	{
		for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
			FieldInfo f = t.GetField(key, Fields) ?? t.GetField("m_" + key, Fields);
			if (f != null) return f;
		}
		return null;
	}

	static void SetField(GameObject go, string key, string value, GameObject from)
	{
		foreach (Component c in go.GetComponents()) {
			FieldInfo f = Field(c.GetType(), key);
			PropertyInfo p = c.GetType().GetProperty(key);
			if (f != null) f.SetValue(c, Parse(f.FieldType, value, from));
			else if (p != null && p.CanWrite) p.SetValue(c, Parse(p.PropertyType, value, from));
			else continue;
			return;
		}
		throw new ArgumentException("no field " + key + " on " + go.name);
	}

	static object Parse(Type type, string value, GameObject from)
	{
		if (type.IsArray) {
			string[] items = Expand(value).SelectMany(v => v.Split(',')).ToArray();
			Array array = Array.CreateInstance(type.GetElementType(), items.Length);
			for (int i = 0; i < items.Length; i++) array.SetValue(Parse(type.GetElementType(), items[i], from), i);
			return array;
		}
		if (value.StartsWith("$")) return Prefab(value.Substring(1));
		if (value.StartsWith("~")) return Blank(type, value.Substring(1), from);
		if (value.StartsWith("@")) {
			GameObject target = value.StartsWith("@/")
				? Node(Root(value.Substring(2).Split('/')[0]), string.Join("/", value.Substring(2).Split('/').Skip(1)))
				: Node(from, value.Substring(1));
			return type == typeof(GameObject) ? target : (object)Add(target, type);
		}
		if (type.IsEnum) return Enum.Parse(type, value);
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Fills what a scene would have wired and is still empty, on every game component under root: a GameObject
	/// field gets the child of that name (made when missing), or the prefab of that name for m_XPrefab; a component
	/// field the owner's own component of that type, else a child with one; sprites, textures and materials a blank;
	/// arrays and strings are never null (as serialized).
	/// </summary>
	static void FillTree(GameObject root)
	{
		var all = new List<GameObject>();
		void Walk(Transform t) { all.Add(t.gameObject); foreach (Transform c in t) Walk(c); }
		Walk(root.transform);
		foreach (GameObject go in all)
			foreach (Component c in go.GetComponents())
				if (c is MonoBehaviour && c.GetType().Assembly != typeof(MonoBehaviour).Assembly) Fill(c);
	}

	static void Fill(Component c)
	{
		for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
			foreach (FieldInfo f in t.GetFields(Fields)) {
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsInitOnly || f.IsLiteral) continue;
				object value = f.GetValue(c);
				Type type = f.FieldType;
				string name = Regex.Replace(f.Name, "^m_", "");
				if (type.IsArray) {
					Type element = type.GetElementType();
					if (value == null) f.SetValue(c, Array.CreateInstance(element, 0));
					else if (typeof(UnityEngine.Object).IsAssignableFrom(element) && element != typeof(GameObject))
						for (int i = 0; i < ((Array)value).Length; i++)
							if (((Array)value).GetValue(i) as UnityEngine.Object == null) ((Array)value).SetValue(Blank(element, name + (i + 1), c.gameObject), i);
				} else if (type == typeof(string) && value == null) {
					f.SetValue(c, "");
				} else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && value as UnityEngine.Object == null) {
					f.SetValue(c, Blank(type, name, c.gameObject));
				}
			}
		}
	}

	static UnityEngine.Object Blank(Type type, string name, GameObject owner)
	{
		if (type == typeof(GameObject)) {
			if (name.EndsWith("Prefab")) return Prefab(name.Substring(0, name.Length - "Prefab".Length));
			Transform found = Descendant(owner.transform, name) ?? Descendant(owner.transform, Regex.Replace(name, "Obj$", ""));
			return found != null ? found.gameObject : Node(owner, Regex.Replace(name, "Obj$", ""));
		}
		if (typeof(Component).IsAssignableFrom(type)) {
			if (owner.GetComponent(type) != null) return owner.GetComponent(type);
			return Add(Descendant(owner.transform, name)?.gameObject ?? Node(owner, name), type);
		}
		var blank = (UnityEngine.Object)Activator.CreateInstance(type);
		blank.name = name;
		return blank;
	}

	static Transform Descendant(Transform t, string name)
	{
		foreach (Transform c in t) if (c.gameObject.name == name) return c;
		foreach (Transform c in t) { Transform d = Descendant(c, name); if (d != null) return d; }
		return null;
	}
}
