// The start: plays the engine's part and no more. It builds what the game's scene would hold, runs
// frames for several seconds of game time, prints what a player would see, then quits.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game's scene holds. Each object is inactive while its fields are set, as a scene's are,
/// so its Awake sees them.
/// </summary>
public class Scene
{
    public readonly DataManager data;
    public readonly Image pulse;

    public Scene(bool isUnclockEveryLeve, bool isNeedGuide)
    {
        GameObject init = new GameObject("InitData");
        init.SetActive(false);
        InitData initData = init.AddComponent<InitData>();
        initData.isUnclockEveryLeve = isUnclockEveryLeve;
        initData.isNeedGuide = isNeedGuide;
        init.SetActive(true);

        GameObject manager = new GameObject("DataManager");
        manager.SetActive(false);
        data = manager.AddComponent<DataManager>();
        data.tetx = new GameObject("StepText").AddComponent<Text>();
        data.PayConfigItems = new[]
        {
            new PayConfig { itemType = ItemIdEnum.Gold, numGet = 1000 },
            new PayConfig { itemType = ItemIdEnum.Diamond, numGet = 50 },
        };
        data.task.Add(new DataManager.SaveTask { taskId = 1, award = 100 });
        data.task.Add(new DataManager.SaveTask { taskId = 2, award = 20 });
        manager.SetActive(true);

        GameObject block = new GameObject("PulseBlock");
        pulse = block.AddComponent<Image>();
        pulse.color = new Color(1, 1, 1, 0.2f);
        block.AddComponent<EffectImageChangeScaleAndAlpha>()._intervalTime = 3;
    }
}

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene(false, true);
        for (int frame = 1; frame <= 20; frame++)
        {
            EngineLoop.RunFrame(0.25f);
            if (frame % 2 == 0)
            {
                Console.WriteLine($"{frame * 0.25f:0.00} s  step text: {scene.data.tetx.text}  pulse alpha: {scene.pulse.color.a:0.00}  scale: {scene.pulse.transform.localScale.x:0.00}");
            }
        }
        scene.data.gameObject.SetActive(false);
        Console.WriteLine("quit: tutorial step saved as " + PlayerPrefs.GetInt("teacherStep"));
    }
}
