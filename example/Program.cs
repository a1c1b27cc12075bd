// The start: does the host's part for one panel.
// Usage: mono Host.exe RuleConf|AlgorithmConf [settings.xml]; Save prints the settings to standard output.
using System;
using System.IO;
using System.Windows.Forms;
using PluginInterface;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        IPlugin plugin = (IPlugin)Activator.CreateInstance("Configure_Intel_VE510", "Configure_Intel_VE510." + args[0]).Unwrap();
        plugin.Initialize((args.Length > 1) ? File.ReadAllText(args[1]) : String.Empty);

        Form form = new Form { Text = args[0], Width = 400, Height = 220 };
        plugin.DirtyChanged += dirty => form.Text = args[0] + (dirty ? " - dirty" : " - not dirty");
        Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
        save.Click += delegate { Console.WriteLine(plugin.Save()); };
        plugin.MainInterface.Dock = DockStyle.Fill;
        form.Controls.Add(plugin.MainInterface);
        form.Controls.Add(save);
        Application.Run(form);
    }
}
