// Stand-in for the workflow program that loads the module: the base class of its steps.
using System;
using System.Collections.Generic;
using Kintai.VisionCore;

namespace ToolBase
{
    [Serializable]
    public class ModuleParam
    {
        /// <summary>The id of the job (Cthread) the step belongs to.</summary>
        public int ProjectID;
        /// <summary>The step is enabled.</summary>
        public bool IsUse;
    }

    [Serializable]
    public class OutPutParam
    {
        public string Name;
        public string Type;
        public object Value;
    }

    [Serializable]
    public abstract class ToolBase
    {
        public ModuleParam ModuleParam = new ModuleParam();
        /// <summary>What the step has published, in order.</summary>
        public List<OutPutParam> OutPutParams = new List<OutPutParam>();

        public abstract bool ExeModule();

        /// <summary>Publishes an output of the step under a name and a type text ("Int", "Double", "String").</summary>
        public void AddOutPutParam(string name, string type, object value)
        {
            OutPutParams.Add(new OutPutParam { Name = name, Type = type, Value = value });
        }

        public void DelectOutput()
        {
            OutPutParams.Clear();
        }

        /// <summary>The job the step is in.</summary>
        public Cthread GetJoeName()
        {
            return Cthread.FindJobByID(ModuleParam.ProjectID);
        }
    }
}
