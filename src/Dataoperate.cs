/*
 * Holds a list of named variable definitions, each combining two operands by add, subtract,
 * multiply or divide as Int, Double or String (String only for add). When the step runs and is
 * enabled, ExeModule calls GetData, which walks the list in order, reads each linked operand as
 * text from the project job's outputs, converts and combines the two, and publishes the result as
 * an output parameter named after the entry. ValueOpera evaluates only the entry picked by
 * Selectindex, writing the result to a label and to the entry's Datavalue, and recording an
 * expression text. Lookup and conversion failures show a red message instead of throwing.
 */
using Kintai.VisionCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ToolBase;

namespace ZenviNo
{
    /// <summary>
    /// Serializable lets dataoplist and Selectindex persist with the module; Category and
    /// DisplayName are component-model metadata giving the module's group and title.
    /// </summary>
    [Serializable]
    [Category("模块列表")]
    [DisplayName("变量定义")]
    public class Dataoperate : ToolBase.ToolBase
    {
       /// <summary>
       /// GetData evaluates entries in this list's order, and each entry's Dataname becomes the
       /// name of its output parameter.
       /// </summary>
       internal List<Dataoplist> dataoplist = new List<Dataoplist> { };
       /// <summary>
       /// ValueOpera reads entry Selectindex - 1, so this is used as a 1-based position; at its
       /// initial 0 that access throws and the catch reports the failure.
       /// </summary>
       internal int Selectindex = 0;
        internal static Action Changestr;
        /// <summary>
        /// NonSerialized keeps job out of saved state, so after loading it is null until GetData or
        /// ValueOpera fills it through GetJoeName.
        /// </summary>
        [NonSerialized]
        Cthread job;
        /// <summary>
        /// Returns the first of type + 0, type + 1, ... that no entry uses as its Dataname; with
        /// entries "Int0" and "Int1", GetNewName("Int") returns "Int2", and a gap such as a missing
        /// "Int0" is reused first.
        /// </summary>
        internal string GetNewName(string type)
        {
            // Only suffixes 0 to 999 are tried, so a type with 1000 taken names falls through to
            // the empty result below.
            for (int i = 0; i < 1000; i++)
            {
                var taken = false;
                for (int j = 0; j < dataoplist.Count; j++)
                {
                    // String == compares ordinally and case-sensitively, so "int0" does not block
                    // "Int0".
                    if (dataoplist[j].Dataname == type + i)
                    {
                        taken = true;
                        break;
                    }
                }
                if (!taken)
                {
                    return type + i;
                }
            }
            // Empty string means every candidate name up to type + 999 is already used.
            return "";
        }
        /// <summary>
        /// Runs the whole list, adding one output per entry whose type and operation match a branch
        /// below, so later steps can read the results by Dataname.
        /// </summary>
        internal void GetData()  
        {
            try
            {
                DelectOutput();

                // The job reference is rebuilt lazily here because it is not serialized.
                if (job == null) job = GetJoeName();
                for (int i = 0; i < dataoplist.Count; i++)
                {
                    // An operand whose link is blank is "0" rather than reading a step output.
                    string Valuestr0 = "0", Valuestr1 = "0";
                    // Null and empty links both keep the default "0" operand.
                    if (dataoplist[i].Linkstr0 != null && dataoplist[i].Linkstr0 != string.Empty)
                    { 
                    // A missing output stops the whole pass: entries after this one get no output,
                    // while outputs already added for earlier entries stay.
                    if (Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[i].Linkstr0, dataoplist[i].Linktype0) == null)
                    {
                        UI_Out.M_instance.Output("获取对象失败", Color.Red);
                        return;
                    }
                    Valuestr0 = Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[i].Linkstr0, dataoplist[i].Linktype0).ToString();
                    }
                    if (dataoplist[i].Linkstr1 != null && dataoplist[i].Linkstr1 != string.Empty)
                    {
                        if (Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[i].Linkstr1, dataoplist[i].Linktype1) == null)
                        {
                            UI_Out.M_instance.Output("获取对象失败", Color.Red);
                            return;
                        }
                        Valuestr1 = Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[i].Linkstr1, dataoplist[i].Linktype1).ToString();
                    }
                   
                    // A type and operation pair with no branch, such as String with sub, mul or
                    // div, adds no output for that entry and moves on.
                    switch (dataoplist[i].ValueOpera)
                    {
                        case VaOpera.add:
                            if (dataoplist[i].DataType == "Int")
                            {
                                // Operands "7" and "2" give 9; an operand such as "2.5" or a value
                                // beyond the int range throws from Convert.ToInt32 and lands in
                                // the catch, ending the pass.
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Int.ToString(), Convert.ToInt32(Valuestr0) + Convert.ToInt32(Valuestr1));
                            }
                            else if (dataoplist[i].DataType == "Double")
                            {
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Double.ToString(), Convert.ToDouble(Valuestr0) + Convert.ToDouble(Valuestr1));
                            }
                            else if (dataoplist[i].DataType == "String")
                            {
                                // Plain concatenation, so a blank link adds the text "0": Linkstr0
                                // reading "ab" with Linkstr1 blank gives "ab0".
                                AddOutPutParam(dataoplist[i].Dataname, DataType.String.ToString(), Valuestr0 + Valuestr1);
                            }
                            break;
                        case VaOpera.sub:
                            if (dataoplist[i].DataType == "Int")
                            {
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Int.ToString(), Convert.ToInt32(Valuestr0) - Convert.ToInt32(Valuestr1));
                            }
                            else if (dataoplist[i].DataType == "Double")
                            {
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Double.ToString(), Convert.ToDouble(Valuestr0) - Convert.ToDouble(Valuestr1));
                            }
                            break;
                        case VaOpera.mul:
                            if (dataoplist[i].DataType == "Int")
                            {
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Int.ToString(), Convert.ToInt32(Valuestr0) * Convert.ToInt32(Valuestr1));
                            }
                            else if (dataoplist[i].DataType == "Double")
                            {
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Double.ToString(), Convert.ToDouble(Valuestr0) * Convert.ToDouble(Valuestr1));
                            }
                            break;
                        case VaOpera.div:
                            if (dataoplist[i].DataType == "Int")
                            {
                                // Integer division truncates toward zero, so 7 / 2 gives 3 and -7
                                // / 2 gives -3; a divisor of 0 throws DivideByZeroException, which
                                // the catch reports.
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Int.ToString(), Convert.ToInt32(Valuestr0) / Convert.ToInt32(Valuestr1));
                            }
                            else if (dataoplist[i].DataType == "Double")
                            {
                                // Double division by zero does not throw; 5 / 0 yields Infinity
                                // and 0 / 0 yields NaN, and that value is published.
                                AddOutPutParam(dataoplist[i].Dataname, DataType.Double.ToString(), Convert.ToDouble(Valuestr0) / Convert.ToDouble(Valuestr1));
                            }
                            break;
                    }

                }
            }
            catch
            {
                // Reached on conversion or division errors; entries handled before the error keep
                // their outputs.
                UI_Out.M_instance.Output("获取对象失败", Color.Red);
            }
        }
        /// <summary>
        /// Evaluates only the selected entry, using the same operand rules as GetData, and shows
        /// the result in UI_Dataset's labResule while storing the same text in the entry's
        /// Datavalue.
        /// </summary>
        internal void ValueOpera() 
        {
            try
            {
                DelectOutput();
                string Valuestr0 = "0", Valuestr1 = "0";  
                int intResult = 0;
                double doubleResult = 0d;
                string stringResult = "";

                if (job == null) job = GetJoeName();
                // Every access below uses Selectindex - 1, so an out-of-range selection throws
                // here and is reported by the catch.
                if (dataoplist[Selectindex-1].Linkstr0 != null && dataoplist[Selectindex - 1].Linkstr0 != string.Empty)
                {
                    if (Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[Selectindex - 1].Linkstr0, dataoplist[Selectindex - 1].Linktype0) == null)
                    {
                        UI_Out.M_instance.Output("获取对象失败", Color.Red);
                        // Returning here skips both the result and the expression text, so the
                        // entry keeps its previous Datavalue and Dataoperate.
                        return;
                    }
                    Valuestr0 = Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[Selectindex - 1].Linkstr0, dataoplist[Selectindex - 1].Linktype0).ToString();
                }
                if (dataoplist[Selectindex - 1].Linkstr1 != null && dataoplist[Selectindex - 1].Linkstr1 != string.Empty)
                {
                    if (Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[Selectindex - 1].Linkstr1, dataoplist[Selectindex - 1].Linktype1) == null)
                    {
                        UI_Out.M_instance.Output("获取对象失败", Color.Red);
                        return;
                    }
                    Valuestr1 = Cthread.FindJobByID(ModuleParam.ProjectID).GeOutPutParamByNamestring(dataoplist[Selectindex - 1].Linkstr1, dataoplist[Selectindex - 1].Linktype1).ToString();
                }

                switch (dataoplist[Selectindex - 1].ValueOpera)
                {
                    case VaOpera.add:
                        if (dataoplist[Selectindex - 1].DataType == "Int")
                        {
                            intResult = Convert.ToInt32(Valuestr0) + Convert.ToInt32(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = intResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = intResult.ToString();
                        }
                        else if (dataoplist[Selectindex - 1].DataType == "Double")
                        {
                            doubleResult = Convert.ToDouble(Valuestr0) + Convert.ToDouble(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = doubleResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = doubleResult.ToString();
                        }
                        else if (dataoplist[Selectindex - 1].DataType == "String")
                        {
                            // With both links blank this gives "00", because each operand defaults
                            // to "0".
                            stringResult = Valuestr0 + Valuestr1;
                            UI_Dataset.Instance.labResule.Text = stringResult;
                            dataoplist[Selectindex - 1].Datavalue = stringResult;
                        }
                            break;
                    case VaOpera.sub:
                        if (dataoplist[Selectindex - 1].DataType == "Int")
                        {
                            intResult = Convert.ToInt32(Valuestr0) - Convert.ToInt32(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = intResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = intResult.ToString();
                        }
                        else if (dataoplist[Selectindex - 1].DataType == "Double")
                        {
                            doubleResult = Convert.ToDouble(Valuestr0) - Convert.ToDouble(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = doubleResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = doubleResult.ToString();
                        }
                        break;
                    case VaOpera.mul:
                        if (dataoplist[Selectindex - 1].DataType == "Int")
                        {
                            intResult = Convert.ToInt32(Valuestr0) * Convert.ToInt32(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = intResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = intResult.ToString();
                        }
                        else if (dataoplist[Selectindex - 1].DataType == "Double")
                        {
                            doubleResult = Convert.ToDouble(Valuestr0) * Convert.ToDouble(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = doubleResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = doubleResult.ToString();
                        }
                        break;
                    case VaOpera.div:
                        if (dataoplist[Selectindex - 1].DataType == "Int")
                        {
                            intResult = Convert.ToInt32(Valuestr0) / Convert.ToInt32(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = intResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = intResult.ToString();
                        }
                        else if (dataoplist[Selectindex - 1].DataType == "Double")
                        {
                            doubleResult = Convert.ToDouble(Valuestr0) / Convert.ToDouble(Valuestr1);
                            UI_Dataset.Instance.labResule.Text = doubleResult.ToString();
                            dataoplist[Selectindex - 1].Datavalue = doubleResult.ToString();
                        }
                        break;
                }

                // Runs after the result is computed and is independent of DataType, so a String
                // entry using sub still gets its expression text even though no value was
                // produced.
                switch (dataoplist[Selectindex - 1].ValueOpera)
                {
                    case VaOpera.add:
                        // For links "Int0" and "Int1" the stored text is "Int0+Int1"; a blank link
                        // leaves its side empty, as in "Int0+".
                        dataoplist[Selectindex - 1].Dataoperate = dataoplist[Selectindex - 1].Linkstr0 + "+" + dataoplist[Selectindex - 1].Linkstr1;
                        break;
                    case VaOpera.sub:
                        dataoplist[Selectindex - 1].Dataoperate = dataoplist[Selectindex - 1].Linkstr0 + "-" + dataoplist[Selectindex - 1].Linkstr1;
                        break;
                    case VaOpera.mul:
                        dataoplist[Selectindex - 1].Dataoperate = dataoplist[Selectindex - 1].Linkstr0 + "*" + dataoplist[Selectindex - 1].Linkstr1;
                        break;
                    case VaOpera.div:
                        dataoplist[Selectindex - 1].Dataoperate = dataoplist[Selectindex - 1].Linkstr0 + "/" + dataoplist[Selectindex - 1].Linkstr1;
                        break;
                }
            }
            catch
            {
                UI_Out.M_instance.Output("获取对象失败", Color.Red);
            }
        }
      
        /// <summary>
        /// Entry point when the step executes; it returns false only when an exception escapes
        /// GetData, which catches its own lookup and conversion failures.
        /// </summary>
        public override bool ExeModule()
        {
            try
            {
                // A disabled module returns true without producing or refreshing any outputs.
                if (ModuleParam.IsUse)
                {
                    GetData();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions caught here are written to the log rather than shown with the red
                // message.
                Log.SaveError(ex);
                return false;
            }
        }
    }
    /// <summary>
    /// One variable definition: its name and type, two operand links each paired with a type
    /// string, the operation, and the last value and expression text set by ValueOpera.
    /// </summary>
    [Serializable]
     class Dataoplist
    {       
        private string _dataType;
        private string _dataname;
        private string _datavalue;
        private string _datascr;
        private string _dataoperate;
        private string _linkstr0;
        private string _linktype0;
        private string _linkstr1;
        private string _linktype1;
        private VaOpera _ValueOpera;
        /// <summary>
        /// Every string starts empty rather than null, so the link checks in Dataoperate treat a
        /// new entry's operands as blank, giving "0".
        /// </summary>
        public Dataoplist(string _DataType,string _Dataname)
        {
            DataType = _DataType;
            Dataname = _Dataname;
            Dataoperate = string.Empty;
            Datavalue = string.Empty;
            Datascr = string.Empty;
            Linkstr0 = string.Empty;
            Linkstr1 = string.Empty;
            Linktype0 = string.Empty;
            Linktype1 = string.Empty;
            // New entries default to addition, so an untouched Int entry evaluates to 0 + 0.
            ValueOpera = VaOpera.add;
        }
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public string Datavalue
        {
            get { return _datavalue; }
            set { _datavalue = value; }
        }
        public string Datascr
        {
            get { return _datascr; }
            set { _datascr = value; }
        }
        public string Dataname
        {
            get { return _dataname; }
            set { _dataname = value; }
        }
        public string Dataoperate
        {
            get { return _dataoperate; }
            set { _dataoperate = value; }
        }
        internal  string Linkstr0
        {
            get { return _linkstr0; }
            set { _linkstr0 = value; }
        }
        internal string Linkstr1
        {
            get { return _linkstr1; }
            set { _linkstr1 = value; }
        }
        public VaOpera ValueOpera
        {
            get { return _ValueOpera; }
            set { _ValueOpera = value; }
        }

        /// <summary>
        /// Passed together with Linkstr0 to GeOutPutParamByNamestring when the first operand is
        /// looked up; Linktype1 plays the same role for Linkstr1.
        /// </summary>
        public string Linktype0
        {
            get { return _linktype0; }
            set { _linktype0 = value; }
        }

        public string Linktype1
        {
            get { return _linktype1; }
            set { _linktype1 = value; }
        }
    }
}
