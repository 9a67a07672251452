/*
 * Runs the plug-in from the command line, with a plan kept in a binary file. Main drops every
 * argument that starts with '/', takes an optional leading --plan FILE and loads the plan, then
 * acts on the first word. The commands that change the plan (add, configure, default, enable)
 * break out of the switch so the plan is saved. The commands tree, list, eut and run return early
 * and leave the file as it was. The exit code is 0 on success, 1 when an item has no configuration
 * or a run fails, and 2 with the usage text.
 */
using System;
using System.Linq;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;

namespace MT8852BPlugIn.Example
{
    /// <summary>
    /// A short program that does the host's part for the plug-in: it loads PlugInEntry, keeps a plan
    /// in a file and calls the plug-in's task factories as the host would. Arguments starting with '/'
    /// (such as /OPTIMIZE_CMD_SEQ) are left for the plug-in, which reads the command line itself.
    /// </summary>
    public static class Program
    {
        private const string Usage =
@"usage: example [--plan FILE] COMMAND [ARGS] [/SWITCHES]
  tree                  print the plug-in's capability tree
  add PATH...           add items (and their parents) to the plan, e.g. ""MT8852B.Bluetooth.Script 3.Basic Rate.OP""
  list                  print the plan
  configure PATH        open the item's configuration dialog and keep the result
  default PATH          set the item's configuration to its defaults
  enable PATH on|off    tick or untick an item
  eut                   open the plug-in's ""Registered EUTs"" dialog
  run [FOLDER]          run the plan; HTML reports and CSV exports go to FOLDER (default: results)";

        [STAThread]
        public static int Main(string[] args)
        {
            string planFile = "plan.bin";
            // The switches are removed first, so "/OPTIMIZE_CMD_SEQ --plan p.bin list" gives
            // ["--plan", "p.bin", "list"]; --plan is only recognised as the first word.
            var words = args.Where(a => !a.StartsWith("/")).ToList();
            // A lone "--plan" is not consumed: it stays as the command and falls through to the
            // usage text with exit code 2.
            if (words.Count >= 2 && words[0] == "--plan")
            {
                planFile = words[1];
                words.RemoveRange(0, 2);
            }
            if (words.Count == 0)
            {
                Console.WriteLine(Usage);
                return 2;
            }

            PlugInEntry entry = new PlugInEntry();
            Plan plan = Plan.Load(planFile);
            // Runner takes Nodes[0] as the root, so an empty plan gets the instrument's own item
            // first; list and tree return without saving it.
            if (plan.Nodes.Count == 0)
                plan.Add(entry, entry.Name);
            string path = words.Count > 1 ? words[1] : null;

            switch (words[0])
            {
                case "tree":
                    PrintTree(entry, entry.Name, 0);
                    return 0;
                case "list":
                    foreach (PlanNode node in plan.Nodes)
                        Console.WriteLine("[{0}] {1}", node.Factory.Enable ? "x" : " ", node.Path);
                    return 0;
                case "add":
                    foreach (string item in words.Skip(1))
                        plan.Add(entry, item);
                    break;
                case "configure":
                case "default":
                    // Add returns an item already in the plan, or adds it and any missing parents
                    // first, so configuring a new path also puts it in the plan.
                    PlanNode configured = plan.Add(entry, path);
                    TaskFactory factory = configured.Factory;
                    if (!factory.CanConfigure)
                    {
                        Console.WriteLine(path + " has no configuration");
                        return 1;
                    }
                    IConfigure configure = factory.CreateConfigureObject();
                    // The dialog starts from the kept configuration; a null result, or one that
                    // SetConfig refuses, leaves Config unchanged.
                    object config = words[0] == "configure" ? configure.ShowConfig(configured.Config) : configure.SetDefault();
                    if (config != null && configure.SetConfig(config))
                        configured.Config = config;
                    break;
                case "enable":
                    // Only a third word of exactly "on" ticks the item; "off", any other word, or
                    // no third word unticks it.
                    plan.Add(entry, path).Factory.Enable = words.Count > 2 && words[2] == "on";
                    break;
                case "eut":
                    // The Registered EUTs dialog is reached by clicking the first item of the
                    // instrument's shortcut menu directly.
                    entry.ContextMenu.MenuItems[0].PerformClick();
                    return 0;
                case "run":
                    Runner runner = new Runner(plan, Console.Out);
                    bool ok = runner.Run(path ?? "results", new RunSettings());
                    foreach (string file in runner.Reports.Concat(runner.Exports))
                        Console.WriteLine("wrote " + file);
                    return ok ? 0 : 1;
                default:
                    Console.WriteLine(Usage);
                    return 2;
            }
            plan.Save(planFile);
            return 0;
        }

        private static void PrintTree(Capability capability, string path, int depth)
        {
            // Indents two spaces per level and prints the full dotted path, e.g. "Root.Child" at
            // depth 1, in the form that add accepts.
            Console.WriteLine("{0}{1}", new string(' ', depth * 2), path);
            foreach (Capability child in capability.Capabilities.Values)
                PrintTree(child, path + "." + child.Name, depth + 1);
        }
    }
}
