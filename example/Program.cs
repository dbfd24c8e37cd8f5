using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the part of the Unity player and one scene: creates the scene's script, wires its fields
/// as the inspector would, runs its frames and passes clicks to its buttons.
/// </summary>
public class Scene
{
    public static readonly string[] Names = { "APPT06", "TimeRandom", "SetNum", "SpriteChange", "NumPad" };
    // Frames to a second of scene time.
    const int iFps = 50;
    public MonoBehaviour script;
    public List<(string name, Button btn, Action click)> btns = new List<(string, Button, Action)>();
    int iFrame;

    public Scene(string name)
    {
        switch (name)
        {
            case "APPT06":
                APPT06 appt = new APPT06();
                appt.txtX = Texts();
                appt.txtY = Texts();
                appt.txtR = Texts();
                appt.txtR[1].text = "A";
                appt.txtR[3].text = "B";
                appt.txtL1 = new Text();
                script = appt;
                break;
            case "TimeRandom":
                TimeRandom tr = new TimeRandom();
                tr.txtNum = new Text();
                tr.txtR = Texts();
                script = tr;
                break;
            case "SetNum":
                SetNum sn = new SetNum();
                sn.txtNum = new Text();
                sn.iUpperBound = 9;
                sn.iLowerBound = 1;
                sn.btnA = Add("+", sn.Inc);
                sn.btnS = Add("-", sn.Dec);
                script = sn;
                break;
            case "SpriteChange":
                SpriteChange sc = new SpriteChange();
                sc.txtMin = new Text();
                sc.txtSec = new Text();
                sc.txtStart = new Text { text = "開始" };
                Add("IncS", sc.IncS);
                Add("Start", sc.StartTiming);
                script = sc;
                break;
            case "NumPad":
                NumPad np = new NumPad();
                np.txtN = Texts();
                np.sprNum = new Sprite[20];
                np.btnNum = new Button[10];
                for (int i = 0; i < 10; i++)
                {
                    int no = i;
                    // Blank placeholders: even index the normal look, odd the used look.
                    np.sprNum[i * 2] = new Sprite { name = i.ToString() };
                    np.sprNum[i * 2 + 1] = new Sprite { name = i + " used" };
                    np.btnNum[i] = Add(i.ToString(), () => np.PressNum(no));
                    np.btnNum[i].image.sprite = np.sprNum[i * 2];
                }
                Add("BS", np.PressBS);
                script = np;
                break;
            default:
                throw new ArgumentException(name);
        }
    }

    static Text[] Texts()
    {
        return new[] { new Text(), new Text(), new Text(), new Text() };
    }

    Button Add(string name, Action click)
    {
        Button btn = new Button();
        btns.Add((name, btn, click));
        return btn;
    }

    /// <summary>
    /// Runs one frame at iFps frames to a second: Start before the first Update, then the click if
    /// any, then Update.
    /// </summary>
    public void Frame(Action click = null)
    {
        Time.time = (float)iFrame / iFps;
        if (iFrame == 0)
        {
            Call("Start");
        }
        click?.Invoke();
        Call("Update");
        iFrame++;
    }

    void Call(string method)
    {
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(script, null);
    }

    public void Wait(float fSec)
    {
        int iFrames = (int)Math.Round(fSec * iFps);
        for (int i = 0; i < iFrames; i++)
        {
            Frame();
        }
    }

    /// <summary>
    /// Clicks the named button and runs one frame; false when the scene has no such button. A
    /// hidden or disabled button takes no click, as in Unity.
    /// </summary>
    public bool Click(string name)
    {
        var b = btns.Find(x => x.name == name);
        if (b.btn == null)
        {
            return false;
        }
        Frame(b.btn.gameObject.activeSelf && b.btn.enabled ? b.click : null);
        return true;
    }

    /// <summary>
    /// Each Text field as "field: text", then the buttons that are not hidden.
    /// </summary>
    public string Screen()
    {
        List<string> lines = new List<string>();
        foreach (FieldInfo f in script.GetType().GetFields())
        {
            object v = f.GetValue(script);
            if (v is Text txt)
            {
                lines.Add(f.Name + ": " + txt.text);
            }
            else if (v is Text[] txts)
            {
                lines.Add(f.Name + ": " + string.Join(" ", txts.Select(t => t.text)));
            }
        }
        lines.Add("buttons:" + string.Concat(btns.Where(b => b.btn.gameObject.activeSelf)
            .Select(b => " [" + (b.btn.image.sprite?.name ?? b.name) + (b.btn.enabled ? "]" : ", disabled]"))));
        return string.Join("\n", lines);
    }
}

public static class Program
{
    // dotnet run --project example -- NAME, then a button's name or "wait SECONDS" a line.
    public static int Main(string[] args)
    {
        if (args.Length != 1 || !Scene.Names.Contains(args[0]))
        {
            Console.WriteLine("scenes: " + string.Join(" ", Scene.Names));
            return 1;
        }
        Scene scene = new Scene(args[0]);
        scene.Frame();
        Console.WriteLine(scene.Screen() + "\n");
        string sLine;
        while ((sLine = Console.ReadLine()) != null)
        {
            string[] sWords = sLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (sWords.Length == 2 && sWords[0] == "wait"
                && float.TryParse(sWords[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float fSec))
            {
                scene.Wait(fSec);
            }
            else if (!scene.Click(sLine.Trim()))
            {
                Console.WriteLine("type one a line: " + string.Join(" ", scene.btns.Select(b => b.name).Append("wait SECONDS")));
            }
            Console.WriteLine(scene.Screen() + "\n");
        }
        return 0;
    }
}
