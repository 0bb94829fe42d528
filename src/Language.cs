/*
 * The languages that PlayerPrefs "CurrentLanguage" holds, numbered as the LanguageManagers switch
 * on them.
 */
public enum Language
{
    English = 1,
    French = 2,
    German = 3,
    Portuguese = 4,
    Russian = 5
}
