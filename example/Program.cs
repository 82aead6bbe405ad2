// Example host: does the workflow program's part for the 变量定义 module and opens its dialog.
// Usage: Example.exe A:Int=12 B:Int=5 X:Double=2.5 T:String=ab
using System;
using System.Globalization;
using System.Windows.Forms;
using Kintai.VisionCore;

namespace ZenviNo.Example
{
    /// <summary>The job's first step: publishes the values given as name:type=value.</summary>
    [Serializable]
    public class InputStep : ToolBase.ToolBase
    {
        readonly string[] values;

        public InputStep(string[] values)
        {
            this.values = values;
        }

        public override bool ExeModule()
        {
            DelectOutput();
            foreach (var text in values)
            {
                var name = text.Split(':')[0];
                var type = text.Split(':', '=')[1];
                var value = text.Substring(text.IndexOf('=') + 1);
                if (type == "Int")
                    AddOutPutParam(name, type, int.Parse(value, CultureInfo.InvariantCulture));
                else if (type == "Double")
                    AddOutPutParam(name, type, double.Parse(value, CultureInfo.InvariantCulture));
                else
                    AddOutPutParam(name, type, value);
            }
            return true;
        }
    }

    public static class Program
    {
        /// <summary>
        /// Makes a job whose first step publishes the values and runs it, adds an enabled
        /// Dataoperate step after it and selects the job in the job tree.
        /// </summary>
        public static Dataoperate CreateJob(string[] values)
        {
            var job = new Cthread();
            var input = new InputStep(values);
            input.ModuleParam.ProjectID = job.ID;
            job.Tools.Add(input);
            input.ExeModule();
            var step = new Dataoperate();
            step.ModuleParam.ProjectID = job.ID;
            step.ModuleParam.IsUse = true;
            job.Tools.Add(step);
            UI_Tool.M_instance.jobView.SelectedNode = UI_Tool.M_instance.jobView.Nodes.Add(job.Name);
            return step;
        }

        [STAThread]
        static void Main(string[] args)
        {
            var step = CreateJob(args);
            Application.Run(new UI_Dataoperate { ModuleObjBase = step });
            foreach (var param in step.OutPutParams)
                Console.WriteLine(param.Name + " " + param.Type + " " + param.Value);
        }
    }
}
