/*
 * Holds the game's shared constants: PlayerPrefs key names, a theme color, int codes (sound, save
 * state, rewarded-video kind, items, item states, language, zoom type), and the EventFlag enum of
 * event numbers. Most keys come in pairs such as ItemInfo and SaveItemInfo, or Jidai and
 * SaveJidai.
 */
using UnityEngine;

public static class Const
{
    // プレイヤープリファレンスキー
    public static class PlayerPrefsKey
    {
        /// <summary>
        /// Each key string equals its field name. Changing a string orphans any value already
        /// stored on a device under the old key.
        /// </summary>
        public static readonly string   VersionNo = "VersionNo";

        public static readonly string   SoundOn = "SoundOn";
        public static readonly string   MusicVolume = "MusicVolume";
        public static readonly string   EffectVolume = "EffectVolume";

        public static readonly string   SaveGameOn = "SaveGameOn";

        public static readonly string   EventInfo = "EventInfo";
        public static readonly string   ItemInfo = "ItemInfo";

        public static readonly string   Item1 = "Item1";
        public static readonly string   Item2 = "Item2";
        public static readonly string   Item3 = "Item3";
        public static readonly string   Item4 = "Item4";
        public static readonly string   Item5 = "Item5";
        public static readonly string   Item6 = "Item6";

        public static readonly string   Language = "Language";

        public static readonly string   SaveEventInfo = "SaveEventInfo";
        public static readonly string   SaveItemInfo = "SaveItemInfo";

        public static readonly string   SaveItem1 = "SaveItem1";
        public static readonly string   SaveItem2 = "SaveItem2";
        public static readonly string   SaveItem3 = "SaveItem3";
        public static readonly string   SaveItem4 = "SaveItem4";
        public static readonly string   SaveItem5 = "SaveItem5";
        public static readonly string   SaveItem6 = "SaveItem6";
        
        public static readonly string   Jidai = "Jidai";
        public static readonly string   SaveJidai = "SaveJidai";

        public static readonly string   DangoCount = "DangoCount";
        public static readonly string   IceCreamCount = "IceCreamCount";

        public static readonly string   SaveDangoCount = "SaveDangoCount";
        public static readonly string   SaveIceCreamCount = "SaveIceCreamCount";
    }

    // テーマカラー
    public static class ThemeColor
    {
        /// <summary>
        /// Color32 channels are bytes from 0 to 255, so alpha 255 makes this color fully opaque.
        /// </summary>
        public static readonly Color32  COLOR = new Color32(137, 23, 10, 255);
    }

    // サウンドON/OFF
    public static class Sound
    {
        /// <summary>
        /// These are static readonly rather than const, so they cannot be used as switch case
        /// labels; callers compare them with == instead.
        /// </summary>
        public static readonly int      SOUND_OFF = 0;
        public static readonly int      SOUND_ON = 1;
    }

    // セーブデータ
    public static class SaveGame
    {
        /// <summary>
        /// StartButton writes DATA_ARI under PlayerPrefsKey.SaveGameOn on the first start, and
        /// treats DATA_NASHI as having no save yet.
        /// </summary>
        public static readonly int      DATA_NASHI = 0;
        public static readonly int      DATA_ARI = 1;
    }

    // リワードビデオ広告の種類
    public static class RewardedVideoType
    {
        /// <summary>
        /// Only 1 and 2 are defined here; 0 has no name.
        /// </summary>
        public static readonly int      HINT = 1;           // ヒント
        public static readonly int      ANSWER = 2;         // 解答
    }

    // アイテムナンバー
    public static class Item
    {
        /// <summary>
        /// Item numbers run from 0 to 11 and index ApplicationController.itemInfo, as
        /// GameplayController and SetItemButton do, so that array must be longer than any number
        /// used.
        /// </summary>
        public static readonly int      LAST_KEY = 0;       // 最終鍵
        public static readonly int      ICECREAM_DISH = 1;  // アイスクリームのお皿
        public static readonly int      NEJIMAKI = 2;       // ネジマキ
        public static readonly int      JIGSAW_PARTS = 3;   // ジグソーパズルのパーツ
        public static readonly int      JIGSAW_KEY1 = 4;    // ジグソーパズルのパーツ鍵（左）
        public static readonly int      JIGSAW_KEY2 = 5;    // ジグソーパズルのパーツ鍵（右）
        public static readonly int      LAST_KEY_PARTS1 = 6;    // 最終鍵パーツ１
        public static readonly int      LAST_KEY_PARTS2 = 7;    // 最終鍵パーツ２
        public static readonly int      KINE = 8;    // キネ
        public static readonly int      MOCHI = 9;   // もち
        public static readonly int      MATCH = 10;  // マッチ
        public static readonly int      DORAYAKI = 11; // ドラヤキ
    }

    // アイテム状態
    public static class ItemInfo
    {
        /// <summary>
        /// State codes stored per item in itemInfo. GameplayController.GameStart turns SELECT_ITEM
        /// and ZOOM_ITEM back into GET_ITEM, and SetItemButton and UseKeyButton act only on
        /// SELECT_ITEM. DELETE_ITEM is 9, which leaves 5 to 8 undefined.
        /// </summary>
        public static readonly int      NO_ITEM = 0;            // 未入手
        public static readonly int      GET_ITEM = 1;           // 取得
        public static readonly int      SELECT_ITEM = 2;        // 選択中
        public static readonly int      PUT_ITEM = 3;           // 使用中
        public static readonly int      ZOOM_ITEM = 4;          // ズーム中
        public static readonly int      DELETE_ITEM = 9;        // 消した
    }

    // イベント
    public static class Event
    {
        public static readonly int      DOOR = 0;           // ドア（画面）
    }

    // イベント情報
    public static class EventInfo
    {
        public static readonly int      OFF = 0;
        public static readonly int      ON = 1;
    }

    // 言語
    public static class Language
    {
        /// <summary>
        /// ENGLISH is 0. ShareButton uses its English message both for ENGLISH and for any value
        /// outside this list, and ClearObj only separates ARABIC from the rest.
        /// </summary>
        public static readonly int      ENGLISH = 0;
        public static readonly int      JAPANESE = 1;
        public static readonly int      CHINESE_SIMPLIFIED = 2;     // 簡体字中国語
        public static readonly int      CHINESE_TRADITIONAL = 3;    // 繁体字中国語
        public static readonly int      KOREAN = 4;                 // 韓国語
        public static readonly int      SPANISH = 5;                // スペイン語
        public static readonly int      GERMAN = 6;                 // ドイツ語
        public static readonly int      FRENCH = 7;                 // フランス語
        public static readonly int      RUSSIAN = 8;                // ロシア語
        public static readonly int      ITALIAN = 9;                // イタリア語
        public static readonly int      PORTUGUESE = 10;            // ポルトガル語
        public static readonly int      ARABIC = 11;                // アラビア語
    }

    // ズーム表示物種類
    public static class ZoomItemType
    {
        public static readonly int      GET_ITEM = 0;
        public static readonly int      ZOOM_ITEM = 1;
    }
    
    // 時代
    public static class Jidai
    {
        public static readonly int      GENDAI = 0;
        public static readonly int      KAKO = 1;
    }

    // イベントフラグ（eventInfoの番号）
    public enum EventFlag
    {
        MISE_DOOR_OPEN = 1,             // 店の扉を開けた
        OPEN_KEY_SEKIHI = 2,            // 庭の石碑の扉を開けた
        OPEN_KEY_KOTATSU = 4,           // 猫の手のしかけを解いた
        OPEN_SHIKAKE_TOKEI2 = 13,       // 神経衰弱式時計を解いた
        OTESTU = 14,                    // 揺れる時計を巻いた
        GET_ITEM_KAGI = 16,             // 過去の店の扉を開けた
        CURTAIN_OPEN = 17,              // 湯呑の下のピースを取った
        TOBIRA_OPEN = 28,               // Jigsawパズルの鍵を全部回した
        OPEN_KEY_ANITA_OMAWARI = 31,    // どら焼きのしかけを解いた
        OPEN_SHIKAKE_YATAI = 34,        // キネを使った
        GET_ITEM_MOCHI_2 = 35,          // 臼の餅を取った
        GET_ITEM_MOCHI = 39,            // 七輪に餅を置いた
        OPEN_KEY_NIWA_MOCHI = 40,       // 七輪に火をつけた
        OPEN_KEY_NIWATOBIRA = 45        // 最終鍵を使った
    }
}
