// Stand-in for AutoLocalization (an asset-store localization package): the settings asset reached through
// SingletonScriptableObject<LocalizationData>.Entity, which keeps the language chosen with ChangeLanguage.
// The asset is made afresh (English) at first use and after an engine reset (Engine.Cleared).
using UnityEngine;

namespace AutoLocalization
{
    public enum AvailableLanguage
    {
        English, Japanese, ChineseSimplified, ChineseTraditional, Spanish, French, German, Russian,
        Portuguese, Italian, Korean
    }

    public abstract class SingletonScriptableObject<T> : ScriptableObject where T : ScriptableObject, new()
    {
        static T entity;

        static SingletonScriptableObject()
        {
            Engine.Cleared += () => entity = null;
        }

        public static T Entity
        {
            get
            {
                if (entity == null) entity = new T();
                return entity;
            }
        }
    }

    public class LocalizationData : SingletonScriptableObject<LocalizationData>
    {
        public AvailableLanguage CurrentLanguage { get; private set; } = AvailableLanguage.English;

        public void ChangeLanguage(AvailableLanguage language)
        {
            CurrentLanguage = language;
        }
    }
}
