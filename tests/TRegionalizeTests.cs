// What the plug-in does, each run through IDERegister() and the stand-in IDE as the example drives it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Borland.Studio.ToolsAPI;
using IDEPlugin;
using Message;
using Options;
using Xunit;

namespace Tests {
  public class TRegionalizeTests : IDisposable {
    private const string Add = "RegionalizeAddSubmenuItem", Remove = "RegionalizeRemoveSubmenuItem";
    /// <summary>
    /// The settings file sits beside the assembly that holds TOptions; tests overwrite it and
    /// Dispose puts back what was there.
    /// </summary>
    private static readonly string SettingsFile = Path.Combine(Path.GetDirectoryName(typeof(TOptions).Assembly.Location), "Regionalize.xml");
    /// <summary>
    /// Read when each test instance is built, before Register can overwrite it, so Dispose restores
    /// the shipped text.
    /// </summary>
    private readonly string FShippedSettings = File.ReadAllText(SettingsFile);
    /// <summary>
    /// GetTempFileName creates an empty file with a new name, so each test has its own source file.
    /// </summary>
    private readonly string FSourceFile = Path.GetTempFileName();
    private TIDE FIDE;

    /// <summary>
    /// xUnit calls Dispose after each test, so a settings file written by one test never reaches
    /// the next.
    /// </summary>
    public void Dispose() {
      File.WriteAllText(SettingsFile, FShippedSettings);
      File.Delete(FSourceFile);
    }

    private void Register(string settings = null) {
      if (settings != null) {
        File.WriteAllText(SettingsFile, settings);
      }
      // A fresh TIDE replaces BorlandIDE.Current before registering, so menu items, wizards and
      // notification handlers from an earlier test do not carry over.
      FIDE = BorlandIDE.Current = new TIDE();
      TIDEPlugin.IDERegister();
    }

    private TSourceEditor Open(params string[] lines) {
      File.WriteAllText(FSourceFile, Lines(lines));
      return FIDE.OpenFile(FSourceFile);
    }

    /// <summary>
    /// Every line ends in "\n", the last one too, so expected texts match an editor text written
    /// the same way.
    /// </summary>
    private static string Lines(params string[] lines) {
      return string.Join("\n", lines) + "\n";
    }

    /// <summary>
    /// SelectLines takes whole lines, first to last counted from 1; the edited text is returned
    /// after the menu item ran.
    /// </summary>
    private string RunOnLines(string item, int first, int last, params string[] lines) {
      TSourceEditor editor = Open(lines);
      editor.SelectLines(first, last);
      FIDE.Execute(item);
      return editor.Text;
    }

    [Fact]
    public void RegisterAddsTheMenuItemsAndTheWizard() {
      Register();
      Assert.Equal(new[] { "RegionalizeMenuItem", Remove, Add }, FIDE.MenuItems.ConvertAll(item => item.Name));
      TMenuItem menu = FIDE.MenuItem("RegionalizeMenuItem");
      Assert.Equal(new object[] { "&Regionalize", "HTMLTidySubmenuItem", OTAMenuItemLocation.otamlAfter }, new object[] { menu.Caption, menu.DestName, menu.Location });
      TMenuItem remove = FIDE.MenuItem(Remove), add = FIDE.MenuItem(Add);
      Assert.Equal(new object[] { "&Remove Region around Selection", "RegionalizeMenuItem", OTAMenuItemLocation.otamlChild }, new object[] { remove.Caption, remove.DestName, remove.Location });
      Assert.Equal(new object[] { "&Make Region of Selection", "RegionalizeMenuItem", OTAMenuItemLocation.otamlChild }, new object[] { add.Caption, add.DestName, add.Location });
      Assert.NotEqual(IntPtr.Zero, add.Bitmap);
      Assert.Single(FIDE.Wizards);
    }

    [Fact]
    public void MakeRegionWrapsTheSelectedLinesWidenedToWholeLines() {
      Register();
      TSourceEditor editor = Open("begin", "  a := 1;", "  b := 2;", "end;");
      editor.BlockStart = new OTACharPos(2, 4);
      editor.BlockAfter = new OTACharPos(3, 3);
      FIDE.Execute(Add);
      Assert.Equal(Lines("begin", "{$region}", "  a := 1;", "  b := 2;", "{$endregion}", "end;"), editor.Text);
      Assert.True(editor.Modified);
    }

    [Fact]
    public void RemoveRegionDropsTheRegionLinesAroundTheSelection() {
      Register();
      Assert.Equal(Lines("begin", "  a := 1;", "end;"), RunOnLines(Remove, 2, 4, "begin", "{$REGION 'Setup'}", "  a := 1;", "  {$endregion}", "end;"));
    }

    [Fact]
    public void TooManyViewsShowsTheMessageAndLeavesTheText() {
      Register();
      TSourceEditor editor = Open("a", "b");
      editor.SelectLines(1, 2);
      editor.EditViewCount = 2;
      string message = null;
      Color border = Color.Empty;
      EventHandler answer = null;
      // The handler must be declared null first so the lambda can unhook itself; it looks at the
      // message form while it is open, records the text and the panel's top-left pixel, then
      // clicks OK to close it.
      answer = (sender, args) => {
        foreach (Form form in Application.OpenForms) {
          if (form is TFormMessage) {
            Application.Idle -= answer;
            message = ((TFormMessage)form).Message;
            Control panel = form.Controls["Panel"];
            using (Bitmap bitmap = new Bitmap(panel.Width, panel.Height)) {
              panel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, panel.Size));
              // The border is drawn over the panel's client rectangle, so its corner pixel shows
              // the border's colour.
              border = bitmap.GetPixel(0, 0);
            }
            ((Button)form.Controls["BtnOK"]).PerformClick();
            return;
          }
        }
      };
      Application.Idle += answer;
      FIDE.Execute(Add);
      Assert.Equal("Too many views open, please close all but one", message);
      Assert.Equal(SystemColors.ControlDark.ToArgb(), border.ToArgb());
      Assert.Equal(Lines("a", "b"), editor.Text);
      Assert.False(editor.Modified);
      Assert.Empty(Application.OpenForms);
    }

    [Fact]
    public void ALeadingCommentNamesTheRegion() {
      Register();
      Assert.Equal(Lines("{$region 'Setup'}", "a;", "{$endregion}", "b;"), RunOnLines(Add, 1, 2, "  // Setup ", "a;", "b;"));
    }

    [Fact]
    public void MakeRegionLeavesASelectionThatIsARegionAlready() {
      Register();
      // A selection already framed by region and endregion lines, with or without a leading
      // comment, is not wrapped again.
      Assert.Equal(Lines("{$Region}", "a;", "{$endregion}"), RunOnLines(Add, 1, 3, "{$Region}", "a;", "{$endregion}"));
      Assert.Equal(Lines("// a", "{$region 'a'}", "{$endregion}"), RunOnLines(Add, 1, 3, "// a", "{$region 'a'}", "{$endregion}"));
    }

    [Fact]
    public void RemoveRegionLeavesASelectionThatIsNoRegion() {
      Register();
      // A region line with no end, an endregion with no start, and both on one line are each left
      // as they are.
      Assert.Equal(Lines("{$region}", "a;", "b;"), RunOnLines(Remove, 1, 3, "{$region}", "a;", "b;"));
      Assert.Equal(Lines("a;", "{$endregion}"), RunOnLines(Remove, 1, 2, "a;", "{$endregion}"));
      Assert.Equal(Lines("{$region}{$endregion}", "a;"), RunOnLines(Remove, 1, 1, "{$region}{$endregion}", "a;"));
    }

    [Fact]
    public void AColumnBlockIsLeftAlone() {
      Register();
      TSourceEditor editor = Open("a;", "b;");
      editor.SelectLines(1, 2);
      editor.BlockType = OTABlockType.btColumn;
      FIDE.Execute(Add);
      Assert.Equal(Lines("a;", "b;"), editor.Text);
      Assert.False(editor.Modified);
    }

    [Fact]
    public void ShortcutsFromTheSettingsFileAreSetOnTheNotifications() {
      // The low byte is the key's character code, 0x45 for E and 0x52 for R; Alt adds 0x8000,
      // Control and Shift together 0x6000.
      Register("<TOptions><ItemRemoveShortcut>Alt E</ItemRemoveShortcut><ItemAddShortcut>Control Shift R</ItemAddShortcut></TOptions>");
      TMenuItem remove = FIDE.MenuItem(Remove), add = FIDE.MenuItem(Add);
      // Closing a file sets no shortcut; opening one and installing or removing a package do.
      FIDE.Notify(OTAFileNotification.ofnFileClosing, FSourceFile);
      Assert.Equal(new[] { 0, 0 }, new[] { remove.Shortcut, add.Shortcut });
      Open("a;");
      Assert.Equal(new[] { 0x8045, 0x6052 }, new[] { remove.Shortcut, add.Shortcut });
      foreach (OTAFileNotification code in new[] { OTAFileNotification.ofnPackageInstalled, OTAFileNotification.ofnPackageUninstalled }) {
        remove.Shortcut = add.Shortcut = 0;
        FIDE.Notify(code, FSourceFile);
        Assert.Equal(new[] { 0x8045, 0x6052 }, new[] { remove.Shortcut, add.Shortcut });
      }
    }

    [Fact]
    public void AMalformedSettingsFileSetsNoShortcut() {
      // The XML is cut off; the 0x1234 preset shows that no shortcut is written at all.
      Register("<TOptions><ItemAddShortcut>Control Shift R</ItemAddSh");
      TMenuItem remove = FIDE.MenuItem(Remove), add = FIDE.MenuItem(Add);
      remove.Shortcut = add.Shortcut = 0x1234;
      Open("a;");
      Assert.Equal(new[] { 0x1234, 0x1234 }, new[] { remove.Shortcut, add.Shortcut });
    }

    [Fact]
    public void ShutdownRemovesTheMenuItemsTheWizardAndTheNotifications() {
      Register("<TOptions><ItemAddShortcut>Control Shift R</ItemAddShortcut></TOptions>");
      TMenuItem add = FIDE.MenuItem(Add);
      FIDE.Shutdown();
      Assert.Empty(FIDE.MenuItems);
      // RemoveWizard leaves null in the wizard's slot.
      Assert.Equal(new IOTAWizard[] { null }, FIDE.Wizards);
      Open("a;");
      // After shutdown the file notification no longer reaches the plug-in, so the shortcut stays
      // 0.
      Assert.Equal(0, add.Shortcut);
    }
  }
}
