/*
 * Drives the UI_Dataoperate dialog over a fresh job from StepTests.Job for each test. Raise calls
 * DataGridView's protected click handlers by reflection to stand in for mouse clicks. EditRow
 * works the settings screen that a double-click opens by hooking Application.Idle. Grid column 1
 * holds a variable's name, column 2 its expression and column 3 its result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using ZenviNo;

public class DialogTests : IDisposable
{
    /// <summary>
    /// This initializer runs before the constructor, so each test gets a new job and step.
    /// </summary>
    readonly Dataoperate step = StepTests.Job();
    readonly UI_Dataoperate form;

    public DialogTests()
    {
        // Cleared before the form is created, so a handler left behind by an earlier test's form
        // cannot be present.
        Dataoperate.Changestr = null;
        form = new UI_Dataoperate { ModuleObjBase = step };
        form.Show();
        // Pumps messages so the shown form finishes loading before any button is pressed.
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Dispose();
    }

    string[] Names()
    {
        return form.dgv_Value.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value).ToArray();
    }

    void Raise(string handler, int row)
    {
        // The cell event args point at column 0 of the given row.
        typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(form.dgv_Value, new object[] { new DataGridViewCellEventArgs(0, row) });
    }

    /// <summary>Double-clicks the row and, once the variable's settings screen shows, acts on it and closes it.</summary>
    void EditRow(int row, Action<UI_Dataset> act)
    {
        ExceptionDispatchInfo failure = null;
        EventHandler idle = null;
        // Runs on each idle of the message loop, including the loop of a dialog that the
        // double-click opens, and waits until a visible UI_Dataset exists.
        idle = (sender, e) =>
        {
            var screen = Application.OpenForms.OfType<UI_Dataset>().FirstOrDefault(f => f.Visible);
            if (screen == null) return;
            // Detaches itself first so the action runs only once.
            Application.Idle -= idle;
            // The exception is captured and the screen is closed in all cases, so the dialog's
            // loop ends and Raise can return.
            try { act(screen); }
            catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
            finally { screen.button2.PerformClick(); }
        };
        Application.Idle += idle;
        Raise("OnCellDoubleClick", row);
        // Rethrows on the test's own path with the original stack trace.
        failure?.Throw();
    }

    /// <summary>
    /// opera is an index into the operation list, which follows VaOpera: 0 is add and 2 is mul.
    /// </summary>
    static void Set(UI_Dataset screen, string link0, int opera, string link1)
    {
        screen.txt_Link0.Text = link0;
        screen.cmb_Type0.SelectedItem = "Int";
        screen.cmb_Opera.SelectedIndex = opera;
        screen.txt_Link1.Text = link1;
        screen.cmb_Type1.SelectedItem = "Int";
        screen.button1.PerformClick();
    }

    [Fact]
    public void AddButtons_AppendNamedVariables_ReusingAFreedNumber()
    {
        // The buttons add Int, Int, Double, String and Bool in that order, and each type is
        // numbered from 0.
        foreach (var button in new[] { form.button5, form.button5, form.button6, form.button7, form.button8 })
            button.PerformClick();
        Assert.Equal(new[] { "Int0", "Int1", "Double0", "String0", "Bool0" }, Names());

        // With Int0 removed, the next Int takes the freed number 0 and goes to the end of the
        // list.
        step.dataoplist.RemoveAt(0);
        form.button5.PerformClick();
        Assert.Equal(new[] { "Int1", "Double0", "String0", "Bool0", "Int0" }, Names());
    }

    [Fact]
    public void Delete_RemovesTheSelectedRow_ThenKeepsARemainingRowSelected()
    {
        for (int i = 0; i < 3; i++) form.button5.PerformClick();
        // No row has been clicked yet, so this delete is expected to remove nothing.
        form.button9.PerformClick();
        Assert.Equal(3, Names().Length);

        Raise("OnCellClick", 1);
        form.button9.PerformClick();
        Assert.Equal(new[] { "Int0", "Int2" }, Names());
        // After Int1 is deleted, Int0 stays selected, so it goes next. The last click, on an empty
        // grid, must not throw.
        form.button9.PerformClick();
        Assert.Equal(new[] { "Int2" }, Names());
        form.button9.PerformClick();
        Assert.Empty(Names());
        form.button9.PerformClick();
    }

    [Fact]
    public void Execute_PublishesTheVariables()
    {
        StepTests.Define(step, "Int", "A", "Int", VaOpera.mul, "B", "Int");
        form.button3.PerformClick();
        // A times B: 12 * 5 = 60.
        Assert.Equal("Int 60", StepTests.Published(step)["Int0"]);
    }

    [Fact]
    public void Cancel_ClosesTheDialog_AndReleasesTheChangeEvent()
    {
        form.button4.PerformClick();
        Assert.True(form.IsDisposed);
        // Cancel is expected to unhook the form from Changestr.
        Assert.Null(Dataoperate.Changestr);
    }

    [Fact]
    public void DoubleClick_OpensTheSettingsScreen_AndSavesTheStepsSoTheLoadedStepRuns()
    {
        form.button5.PerformClick();
        EditRow(0, screen => Set(screen, "A", 2, "B"));

        List<ToolBase.ToolBase> tools;
        using (var file = File.OpenRead("变量定义.dat"))
            tools = (List<ToolBase.ToolBase>)new BinaryFormatter().Deserialize(file);
        // Index 0 is the InputStep, so index 1 is the Dataoperate. Run again after loading, it
        // should still compute 12 * 5 = 60.
        var loaded = (Dataoperate)tools[1];
        loaded.ExeModule();
        Assert.Equal("Int 60", StepTests.Published(loaded)["Int0"]);
    }

    [Fact]
    public void SettingsScreen_PreviewsTheResultIntoTheGrid_AndKeepsItWhenALinkFails()
    {
        form.button5.PerformClick();
        string preview = null, failed = null, written = null;
        EditRow(0, screen =>
        {
            Set(screen, "A", 0, "B");
            preview = screen.labResule.Text;
            // Z is not published by any step, so this compute fails. The expected message and the
            // earlier 17 are then checked.
            written = StepTests.Console(() => Set(screen, "Z", 0, "B"));
            failed = screen.labResule.Text;
        });

        Assert.Equal("17", preview);
        Assert.Contains("获取对象失败", written);
        Assert.Equal("17", failed);
        // The grid keeps the expression and result of the last compute that succeeded.
        Assert.Equal("A+B", form.dgv_Value.Rows[0].Cells[2].Value);
        Assert.Equal("17", form.dgv_Value.Rows[0].Cells[3].Value);
    }
}
