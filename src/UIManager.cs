using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 界面类型，名字与界面组件相同
/// </summary>
public enum EnumUIType
{
    PanelTutorial,
}

/// <summary>
/// 界面管理
/// </summary>
public class UIManager
{
    private Dictionary<EnumUIType, GameObject> uiObjects = new Dictionary<EnumUIType, GameObject>();

    /// <summary>
    /// Creates the panel once, named after its type and carrying the component of that name (there
    /// is no prefab: a blank placeholder), and shows it.
    /// </summary>
    public void OpenUI(EnumUIType type)
    {
        GameObject ui;
        if (!uiObjects.TryGetValue(type, out ui))
        {
            ui = new GameObject(type.ToString());
            ui.AddComponent(Type.GetType(type.ToString()));
            uiObjects.Add(type, ui);
        }
        ui.SetActive(true);
    }

    /// <summary>
    /// null while the panel was never opened.
    /// </summary>
    public GameObject GetUIObject(EnumUIType type)
    {
        GameObject ui;
        uiObjects.TryGetValue(type, out ui);
        return ui;
    }
}
