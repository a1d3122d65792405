/*
 * Builds a key-to-text table from the Localization resource once, for the shared Singleton
 * instance, and looks texts up by key.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 多语言文本，读取 Resources/Localization 里每行一个 key=value
/// </summary>
public class LocalizationManager
{
    private Dictionary<string, string> values = new Dictionary<string, string>();

    public static LocalizationManager GetInstance
    {
        get { return Singleton<LocalizationManager>.mInstance; }
    }

    public LocalizationManager()
    {
        foreach (string line in Resources.Load<TextAsset>("Localization").text.Split('\n'))
        {
            string[] pair = line.Split('=', 2);
            if (pair.Length == 2)
            {
                // Each line splits at its first '='. A line without one is skipped, and a repeated
                // key keeps its last value.
                values[pair[0].Trim()] = pair[1].Trim();
            }
        }
    }

    public string GetValue(string key)
    {
        // A key that was never loaded throws KeyNotFoundException.
        return values[key];
    }
}
