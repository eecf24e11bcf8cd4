// The start: does the IDE's part for the plug-in and no more, in the stand-in IDE of stubs/.
//   Example.exe add|remove FILE FIRST LAST [VIEWS]
// registers the plug-in, opens FILE, selects lines FIRST to LAST (counted from 1) with VIEWS edit
// views open (1 unless given), runs Make Region of Selection (add) or Remove Region around
// Selection (remove) from the menu, prints the text, then shuts the IDE down.
using System;
using Borland.Studio.ToolsAPI;
using IDEPlugin;

namespace Example {
  public static class TProgram {
    public static int Main(string[] args) {
      if (args.Length < 4 || (args[0] != "add" && args[0] != "remove")) {
        Console.Error.WriteLine("usage: Example.exe add|remove FILE FIRST LAST [VIEWS]");
        return 2;
      }
      TIDE ide = BorlandIDE.Current;
      TIDEPlugin.IDERegister();
      TSourceEditor editor = ide.OpenFile(args[1]);
      PrintMenuItems(ide);
      editor.SelectLines(int.Parse(args[2]), int.Parse(args[3]));
      editor.EditViewCount = args.Length > 4 ? int.Parse(args[4]) : 1;
      ide.Execute(args[0] == "add" ? "RegionalizeAddSubmenuItem" : "RegionalizeRemoveSubmenuItem");
      Console.WriteLine(editor.Text.TrimEnd('\r', '\n'));
      Console.WriteLine(editor.Modified ? "modified" : "not modified");
      ide.Shutdown();
      Console.WriteLine("after the shutdown:");
      PrintMenuItems(ide);
      return 0;
    }

    private static void PrintMenuItems(TIDE ide) {
      Console.WriteLine("{0} menu items", ide.MenuItems.Count);
      foreach (TMenuItem item in ide.MenuItems) {
        Console.WriteLine("{0} \"{1}\" shortcut 0x{2:X}", item.Name, item.Caption, item.Shortcut);
      }
    }
  }
}
