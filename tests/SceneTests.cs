using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using Xunit;

// Time.time is shared, so the scenes play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays each scene through the example's wiring and frame loop, with typed clicks.
/// </summary>
public class SceneTests
{
    static Scene Play(string name)
    {
        Scene scene = new Scene(name);
        scene.Frame();
        return scene;
    }

    // Asserts four distinct digits from 0 to 9 and returns them.
    static int[] Digits(Text[] txt)
    {
        int[] iNums = txt.Select(t => int.Parse(t.text)).ToArray();
        // Four distinct values means the draw repeats no digit.
        Assert.Equal(4, iNums.Distinct().Count());
        Assert.All(iNums, n => Assert.InRange(n, 0, 9));
        return iNums;
    }

    [Fact]
    public void APPT06_DrawsTwoSetsAndScoresThemAtEachRedraw()
    {
        Scene scene = Play("APPT06");
        APPT06 appt = (APPT06)scene.script;
        HashSet<string> sets = new HashSet<string>();
        for (int r = 0; r < 20; r++)
        {
            int[] x = Digits(appt.txtX);
            int[] y = Digits(appt.txtY);
            int iA = Enumerable.Range(0, 4).Count(i => x[i] == y[i]);
            // Each set has no repeats, so Intersect counts the shared digits, and taking away the
            // same-place ones leaves B. For example, 1 2 3 4 against 1 3 2 9 gives A 1 and B 3 - 1
            // = 2.
            int iB = x.Intersect(y).Count() - iA;
            Assert.Equal(new[] { iA.ToString(), "A", iB.ToString(), "B" }, appt.txtR.Select(t => t.text));
            sets.Add(string.Join(" ", x));
            scene.Wait(10);
        }
        // Asserts that the draws differ across the 20 redraws.
        Assert.True(sets.Count > 1);
    }

    [Fact]
    public void APPT06_CountsDownAndStartsAgainFrom10AfterTheRedraw()
    {
        Scene scene = Play("APPT06");
        APPT06 appt = (APPT06)scene.script;
        // Play ran the frame at 0 s, so 170 frames end at 3.4 s and 329 more end at 9.98 s. The
        // two frames after that reach 10.02 s, past the 10 s redraw.
        scene.Wait(3.4f);
        Assert.Equal("7秒後重新產生兩組數字進行比對", appt.txtL1.text);
        scene.Wait(6.58f);
        Assert.StartsWith("0秒", appt.txtL1.text);
        scene.Wait(0.04f);
        Assert.StartsWith("10秒", appt.txtL1.text);
    }

    [Fact]
    public void TimeRandom_ShowsFreshDigitsAtEachWholeSecondOnly()
    {
        Scene scene = Play("TimeRandom");
        TimeRandom tr = (TimeRandom)scene.script;
        for (int s = 1; s <= 3; s++)
        {
            foreach (Text t in tr.txtR)
            {
                t.text = "";
            }
            // The 49 frames stop at 0.98 s, 1.98 s and 2.98 s, so the next Frame lands exactly on
            // the whole second.
            scene.Wait(0.98f);
            Assert.All(tr.txtR, t => Assert.Equal("", t.text));
            scene.Frame();
            Digits(tr.txtR);
        }
    }

    [Fact]
    public void SetNum_StepsBetweenItsBoundsAndHidesEachButtonThere()
    {
        Scene scene = Play("SetNum");
        SetNum sn = (SetNum)scene.script;
        Assert.Equal("txtNum: 5\nbuttons: [+] [-]", scene.Screen());
        // Four clicks reach 9, and the fifth click finds "+" hidden, so Click runs the frame
        // without it.
        for (int i = 0; i < 5; i++)
        {
            scene.Click("+");
        }
        Assert.Equal("txtNum: 9\nbuttons: [-]", scene.Screen());
        for (int i = 0; i < 9; i++)
        {
            scene.Click("-");
        }
        Assert.Equal("txtNum: 1\nbuttons: [+]", scene.Screen());
    }

    [Fact]
    public void SpriteChange_CountsDownTheTotalThenResetsAndClearsIt()
    {
        Scene scene = Play("SpriteChange");
        SpriteChange sc = (SpriteChange)scene.script;
        // 65 clicks make 1 min 5 s, and after 5.5 s the test expects 60 seconds left.
        for (int i = 0; i < 65; i++)
        {
            scene.Click("IncS");
        }
        Assert.Equal(("1", "5", "開始"), (sc.txtMin.text, sc.txtSec.text, sc.txtStart.text));
        scene.Click("Start");
        scene.Wait(5.5f);
        Assert.Equal(("1", "0", "60"), (sc.txtMin.text, sc.txtSec.text, sc.txtStart.text));
        scene.Wait(60);
        Assert.Equal(("0", "0", "0"), (sc.txtMin.text, sc.txtSec.text, sc.txtStart.text));
        // One more second should put the start label back and clear the total.
        scene.Wait(1);
        Assert.Equal(("0", "0", "開始"), (sc.txtMin.text, sc.txtSec.text, sc.txtStart.text));
        Assert.Equal(0, sc.iTotalSeconds);
    }

    [Fact]
    public void NumPad_KeysDistinctDigitsAndBackspaceUnlocksTheLast()
    {
        Scene scene = Play("NumPad");
        NumPad np = (NumPad)scene.script;
        // BS with no slot filled, a locked key pressed again, and a fifth key all do nothing.
        foreach (string s in new[] { "BS", "3", "3", "7", "0", "9", "5" })
        {
            scene.Click(s);
        }
        Assert.Equal(new[] { "3", "7", "0", "9" }, np.txtN.Select(t => t.text));
        // A locked key shows its odd-index "used" sprite and is disabled, while the unpressed 5
        // keeps its normal one.
        Assert.Contains("[3 used, disabled]", scene.Screen());
        Assert.Contains("[5]", scene.Screen());
        // Backspace empties the fourth slot and gives 9 back its normal sprite, so 9 can be keyed
        // again.
        scene.Click("BS");
        Assert.Equal(new[] { "3", "7", "0", "" }, np.txtN.Select(t => t.text));
        Assert.Contains("[9]", scene.Screen());
        scene.Click("9");
        Assert.Equal("9", np.txtN[3].text);
    }
}
