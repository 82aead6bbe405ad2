// Stand-in for the workflow program that loads the module: its jobs, output pane, job tree,
// project state, error log and the base form of module dialogs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Kintai.VisionCore
{
    public enum DataType
    {
        Int,
        Double,
        String
    }

    /// <summary>A job: its steps run in order, and each step can read what earlier ones published.</summary>
    public class Cthread
    {
        static readonly List<Cthread> jobs = new List<Cthread>();

        public readonly int ID;
        public readonly string Name;
        public readonly List<ToolBase.ToolBase> Tools = new List<ToolBase.ToolBase>();

        public Cthread()
        {
            ID = jobs.Count + 1;
            Name = "Job" + ID;
            jobs.Add(this);
        }

        public static Cthread FindJobByID(int id)
        {
            return jobs.Find(job => job.ID == id);
        }

        public static Cthread FindJobByName(string name)
        {
            return jobs.Find(job => job.Name == name);
        }

        /// <summary>The value a step of this job published under the name and type text, or null.</summary>
        public object GeOutPutParamByNamestring(string name, string type)
        {
            foreach (var tool in Tools)
                foreach (var param in tool.OutPutParams)
                    if (param.Name == name && param.Type == type)
                        return param.Value;
            return null;
        }

        /// <summary>Saves the job's steps to the file name + ".dat" in the working folder.</summary>
        public void Serialtoollist(string name)
        {
            using (var file = File.Create(name + ".dat"))
                new BinaryFormatter().Serialize(file, Tools);
        }
    }

    /// <summary>The output pane; here the console.</summary>
    public class UI_Out
    {
        public static readonly UI_Out M_instance = new UI_Out();

        public void Output(string text, Color color)
        {
            Console.WriteLine(text);
        }
    }

    /// <summary>The job tree; the selected node's text is the current job's name.</summary>
    public class UI_Tool
    {
        public static readonly UI_Tool M_instance = new UI_Tool();

        public readonly TreeView jobView = new TreeView();
    }

    public static class Project
    {
        public static bool loadProject;
    }

    public static class Log
    {
        public static void SaveError(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }

    /// <summary>The form that module dialogs derive from: a title and an icon above the dialog's own panel.</summary>
    public class UI_Base : Form
    {
        /// <summary>The step that the dialog edits.</summary>
        public ToolBase.ToolBase ModuleObjBase;
        protected Label lbl_title;
        protected PictureBox pictureBox1;

        public UI_Base()
        {
            pictureBox1 = new PictureBox { Location = new Point(5, 3), Size = new Size(20, 20) };
            lbl_title = new Label { AutoSize = true, ForeColor = Color.White, Location = new Point(28, 5) };
            Controls.Add(pictureBox1);
            Controls.Add(lbl_title);
        }
    }
}
