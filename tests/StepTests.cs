/*
 * Builds a job whose input step publishes A=12, B=5, X=2.5, Y=0.5 and T="ab", followed by an
 * enabled Dataoperate. Define appends variable entries, Published flattens the step's outputs to
 * "Type Value" text keyed by name, and Console captures console output. The tests then check the
 * step's calculations and failure handling.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using ZenviNo;
using ZenviNo.Example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StepTests
{
    internal static Dataoperate Job()
    {
        return Program.CreateJob(new[] { "A:Int=12", "B:Int=5", "X:Double=2.5", "Y:Double=0.5", "T:String=ab" });
    }

    internal static void Define(Dataoperate step, string type, string link0, string type0, VaOpera opera, string link1, string type1)
    {
        // GetNewName gives names such as Int0, Int1 and so on for the type.
        step.dataoplist.Add(new Dataoplist(type, step.GetNewName(type))
        {
            Linkstr0 = link0, Linktype0 = type0, ValueOpera = opera, Linkstr1 = link1, Linktype1 = type1
        });
    }

    internal static Dictionary<string, string> Published(Dataoperate step)
    {
        // ToDictionary throws if two outputs share a name.
        return step.OutPutParams.ToDictionary(param => param.Name, param => param.Type + " " + param.Value);
    }

    internal static string Console(System.Action act)
    {
        var old = System.Console.Out;
        var text = new StringWriter();
        System.Console.SetOut(text);
        // Console output is restored even when act throws.
        try { act(); } finally { System.Console.SetOut(old); }
        return text.ToString();
    }

    [Fact]
    public void Run_CombinesLinkedOutputsForEachTypeAndOperation()
    {
        var step = Job();
        foreach (var opera in new[] { VaOpera.add, VaOpera.sub, VaOpera.mul, VaOpera.div })
        {
            // Expected Int results are 17, 7, 60 and 2, since 12 / 5 truncates. Expected Double
            // results are 3, 2, 1.25 and 5.
            Define(step, "Int", "A", "Int", opera, "B", "Int");
            Define(step, "Double", "X", "Double", opera, "Y", "Double");
        }
        // String add appends A's text: "ab" + "12" gives "ab12". The expected dictionary has no
        // String1, so string subtraction publishes nothing while the run still returns true.
        Define(step, "String", "T", "String", VaOpera.add, "A", "Int");
        Define(step, "String", "T", "String", VaOpera.sub, "A", "Int");

        Assert.True(step.ExeModule());

        Assert.Equal(new Dictionary<string, string>
        {
            ["Int0"] = "Int 17", ["Int1"] = "Int 7", ["Int2"] = "Int 60", ["Int3"] = "Int 2",
            ["Double0"] = "Double 3", ["Double1"] = "Double 2", ["Double2"] = "Double 1.25", ["Double3"] = "Double 5",
            ["String0"] = "String ab12",
        }, Published(step));
    }

    [Fact]
    public void Run_BlankLinkCountsAsZero_NotThePreviousVariablesOperand()
    {
        var step = Job();
        Define(step, "Int", "A", "Int", VaOpera.add, "B", "Int");
        // Blank links and types give 0 + 0, without reusing A and B from the entry before.
        Define(step, "Int", "", "", VaOpera.add, "", "");

        step.ExeModule();

        Assert.Equal("Int 0", Published(step)["Int1"]);
    }

    [Fact]
    public void Run_UnresolvedLinkOrBadOperandStopsThePass_DisabledStepPublishesNothing()
    {
        var step = Job();
        Define(step, "Int", "A", "Int", VaOpera.add, "B", "Int");
        // Z is never published, so the run is expected to stop here: Int0 is published and the
        // third entry is not.
        Define(step, "Int", "Z", "Int", VaOpera.add, "B", "Int");
        Define(step, "Int", "A", "Int", VaOpera.add, "B", "Int");
        Assert.Contains("获取对象失败", Console(() => step.ExeModule()));
        Assert.Equal(new[] { "Int0" }, Published(step).Keys);

        // X is a Double linked as an Int, which is expected to fail in the same way.
        step.dataoplist[1].Linkstr0 = "X";
        step.dataoplist[1].Linktype0 = "Double";
        Assert.Contains("获取对象失败", Console(() => step.ExeModule()));
        Assert.Equal(new[] { "Int0" }, Published(step).Keys);

        step.dataoplist.RemoveAt(1);
        step.ModuleParam.IsUse = false;
        // Outputs are cleared first, so leftovers cannot hide whether a disabled step publishes
        // anything.
        step.OutPutParams.Clear();
        Assert.True(step.ExeModule());
        Assert.Empty(step.OutPutParams);
    }
}
