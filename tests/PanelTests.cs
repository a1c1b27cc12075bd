/*
 * Tests the two configuration panels only through what a host uses: each test builds a panel,
 * calls Initialize with settings XML, finds child controls by name, and then checks their state,
 * the Save output, Dirty and the DirtyChanged event. Save output is fed back into Initialize to
 * check that a panel reopens in the same state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Configure_Intel_VE510;
using Xunit;

public class PanelTests
{
    /// <summary>
    /// Settings in match mode, with match text "person" and a 2-by-1 rule mask; three tests open
    /// panels from it.
    /// </summary>
    const string Stored = "<Plugin><State Key='AlarmOnAny' Value='False'/><State Key='AlarmOnMatch' Value='True'/>"
        + "<State Key='MetadataToMatch' Value='person'/><Mask Name='Rule' Width='2' Height='1'>AQA=</Mask></Plugin>";

    static T Find<T>(Control panel, string name) where T : Control
    {
        // Searches nested controls too; if no control has the name, the array is empty and
        // indexing it throws IndexOutOfRangeException.
        return (T)panel.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The state a panel must show right after opening settings in match mode, including not being
    /// dirty.
    /// </summary>
    static void AssertMatchMode(RuleConf panel, string text)
    {
        Control ui = panel.MainInterface;
        Assert.True(Find<CheckBox>(ui, "rdoMatch").Checked);
        Assert.False(Find<CheckBox>(ui, "rdoAll").Checked);
        Assert.Equal(text, Find<TextBox>(ui, "txtMetaData").Text);
        Assert.True(Find<TextBox>(ui, "txtMetaData").Enabled);
        Assert.False(panel.Dirty);
    }

    [Fact]
    public void AlgorithmConfNeedsNoConfigurationAndSavesNoValues()
    {
        AlgorithmConf panel = new AlgorithmConf();
        panel.Initialize(Stored);
        Assert.Equal("The VE510 does not require any configuration.", Find<Label>(panel.MainInterface, "label1").Text);
        // Even though the input held states and a mask, the saved settings must be an empty Plugin
        // element.
        Assert.Equal("<Plugin />", panel.Save());
        Assert.False(panel.Dirty);
    }

    [Fact]
    public void RuleConfOpensStoredSettings()
    {
        RuleConf panel = new RuleConf();
        panel.Initialize(Stored);
        AssertMatchMode(panel, "person");
    }

    [Fact]
    public void RuleConfEditsActAsRadioGroupAndRaiseDirtyOnce()
    {
        RuleConf panel = new RuleConf();
        panel.Initialize(String.Empty);
        List<bool> raised = new List<bool>();
        panel.DirtyChanged += raised.Add;

        // Setting Checked in code, not by a click, must still uncheck rdoAll, enable the text box
        // and raise DirtyChanged exactly once with true.
        Find<CheckBox>(panel.MainInterface, "rdoMatch").Checked = true;

        Assert.False(Find<CheckBox>(panel.MainInterface, "rdoAll").Checked);
        Assert.True(Find<TextBox>(panel.MainInterface, "txtMetaData").Enabled);
        Assert.Equal(new[] { true }, raised);
    }

    [Fact]
    public void RuleConfSavesSettingsThatOpenInTheSameState()
    {
        RuleConf panel = new RuleConf();
        panel.Initialize(Stored);
        Find<TextBox>(panel.MainInterface, "txtMetaData").Text = "car";

        string saved = panel.Save();

        // Save must clear Dirty, even though the text was just edited.
        Assert.False(panel.Dirty);
        // Each part is checked on its own, so the test does not fix the order of elements in the
        // output.
        foreach (string part in new[] { "Key=\"AlarmOnAny\" Value=\"False\"", "Key=\"AlarmOnMatch\" Value=\"True\"",
            "Key=\"MetadataToMatch\" Value=\"car\"", "<Mask Name=\"Rule\" Width=\"2\" Height=\"1\">AQA=</Mask>" })
            Assert.Contains(part, saved);
        RuleConf reopened = new RuleConf();
        reopened.Initialize(saved);
        AssertMatchMode(reopened, "car");
        // Saving the unchanged reopened panel must give the identical string.
        Assert.Equal(saved, reopened.Save());
    }

    [Fact]
    public void RuleConfRulesAndErrorPaths()
    {
        RuleConf panel = new RuleConf();
        panel.Initialize(Stored);
        int raised = 0;
        panel.DirtyChanged += dirty => raised++;

        // Choosing "any metadata" disables the text box, marks the panel dirty once, and Save
        // then drops the match text.
        Find<CheckBox>(panel.MainInterface, "rdoAll").Checked = true;
        Assert.False(Find<TextBox>(panel.MainInterface, "txtMetaData").Enabled);
        Find<TextBox>(panel.MainInterface, "txtMetaData").Text = "ignored";
        // The count stays at 1 after the edit to the disabled text box.
        Assert.Equal(1, raised);
        Assert.Contains("Key=\"MetadataToMatch\" Value=\"\"", panel.Save());

        // A boolean state stored as "yes" must make Initialize throw FormatException.
        Assert.Throws<FormatException>(() => new RuleConf().Initialize("<Plugin><State Key='AlarmOnAny' Value='yes'/></Plugin>"));
    }
}
