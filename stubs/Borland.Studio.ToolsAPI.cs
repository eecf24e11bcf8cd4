// Stand-in for the IDE's Open Tools API (Borland.Studio.ToolsAPI), which cannot be had here: the
// interfaces and types that the plug-in calls, and a plain in-memory IDE (TIDE) that lets it run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Studio.ToolsAPI {
  public enum OTAMenuItemLocation { otamlAfter, otamlChild }

  public enum OTABlockType { btInclusive, btColumn }

  public enum OTAFileNotification { ofnFileOpened, ofnFileClosing, ofnPackageInstalled, ofnPackageUninstalled }

  /// <summary>
  /// A place in an editor: Line counts from 1, CharIndex from 0.
  /// </summary>
  public struct OTACharPos {
    public int CharIndex;
    public int Line;

    public OTACharPos(int line, int charIndex) {
      Line = line;
      CharIndex = charIndex;
    }
  }

  public class FileNotificationEventArgs : EventArgs {
    public OTAFileNotification NotifyCode;
    public string FileName;
  }

  public delegate void FileNotificationHandler(object sender, FileNotificationEventArgs args);

  public interface IOTAService {
    event FileNotificationHandler FileNotification;
  }

  public interface IOTAMenuItem {
    int Shortcut { get; set; }
    event EventHandler Executed;
  }

  public interface IOTAMainMenuService {
    IOTAMenuItem AddMenuItem(string destName, OTAMenuItemLocation location, string name, string text);
    IOTAMenuItem AddMenuItem(string destName, OTAMenuItemLocation location, string name, string text, IntPtr bitmap);
    void RemoveMenuItem(string name);
  }

  public interface IOTAEditor {
    void Show();
    void MarkModified();
  }

  public interface IOTAEditView {
    int CharPosToPos(OTACharPos pos);
  }

  public interface IOTAFileReader {
    byte[] Read(int count, int pos);
    void Close();
  }

  public interface IOTAFileWriter {
    void CopyTo(int pos);
    void DeleteTo(int pos);
    void Insert(string text);
    void Close();
  }

  public interface IOTASourceEditor : IOTAEditor {
    int EditViewCount { get; }
    OTABlockType BlockType { get; }
    OTACharPos BlockStart { get; }
    OTACharPos BlockAfter { get; }
    IOTAEditView GetEditView(int index);
    IOTAFileReader CreateReader();
    IOTAFileWriter CreateWriter();
  }

  public interface IOTAModule {
    int ModuleFileCount { get; }
    IOTAEditor ModuleFileEditors(int index);
  }

  public interface IOTAModuleServices {
    IOTAModule CurrentModule { get; }
  }

  public interface IOTAWizard {
    string IDString { get; }
    string Name { get; }
    void Execute();
    void Destroyed();
  }

  public interface IOTAWizardService {
    int AddWizard(IOTAWizard wizard);
    void RemoveWizard(int index);
  }

  /// <summary>
  /// Hands out the services of the running IDE, Current.
  /// </summary>
  public static class BorlandIDE {
    public static TIDE Current = new TIDE();

    public static object GetService(Type serviceType) {
      return serviceType.IsInstanceOfType(Current) ? Current : null;
    }
  }

  /// <summary>
  /// The stand-in IDE: a main menu that keeps its items, the current module, the wizards and the
  /// file notifications.
  /// </summary>
  public class TIDE : IOTAService, IOTAMainMenuService, IOTAModuleServices, IOTAWizardService {
    public readonly List<TMenuItem> MenuItems = new List<TMenuItem>();
    /// <summary>
    /// A removed wizard leaves null in its place, so the indexes handed out stay valid.
    /// </summary>
    public readonly List<IOTAWizard> Wizards = new List<IOTAWizard>();

    public event FileNotificationHandler FileNotification;

    public IOTAModule CurrentModule { get; private set; }

    public IOTAMenuItem AddMenuItem(string destName, OTAMenuItemLocation location, string name, string text) {
      return AddMenuItem(destName, location, name, text, IntPtr.Zero);
    }

    public IOTAMenuItem AddMenuItem(string destName, OTAMenuItemLocation location, string name, string text, IntPtr bitmap) {
      TMenuItem item = new TMenuItem();
      item.DestName = destName;
      item.Location = location;
      item.Name = name;
      item.Caption = text;
      item.Bitmap = bitmap;
      MenuItems.Add(item);
      return item;
    }

    public void RemoveMenuItem(string name) {
      MenuItems.RemoveAll(item => item.Name == name);
    }

    public TMenuItem MenuItem(string name) {
      return MenuItems.Find(item => item.Name == name);
    }

    /// <summary>
    /// Runs the menu item as a click on it would.
    /// </summary>
    public void Execute(string name) {
      MenuItem(name).Click();
    }

    public void Notify(OTAFileNotification code, string fileName) {
      if (FileNotification != null) {
        FileNotificationEventArgs args = new FileNotificationEventArgs();
        args.NotifyCode = code;
        args.FileName = fileName;
        FileNotification(this, args);
      }
    }

    /// <summary>
    /// Makes the file the current module, with one source editor over its text.
    /// </summary>
    public TSourceEditor OpenFile(string fileName) {
      TSourceEditor editor = new TSourceEditor(File.ReadAllText(fileName));
      CurrentModule = editor;
      Notify(OTAFileNotification.ofnFileOpened, fileName);
      return editor;
    }

    public int AddWizard(IOTAWizard wizard) {
      Wizards.Add(wizard);
      return Wizards.Count - 1;
    }

    public void RemoveWizard(int index) {
      Wizards[index] = null;
    }

    /// <summary>
    /// Shuts the IDE down: each registered wizard is destroyed.
    /// </summary>
    public void Shutdown() {
      foreach (IOTAWizard wizard in Wizards.ToArray()) {
        if (wizard != null) {
          wizard.Destroyed();
        }
      }
    }
  }

  public class TMenuItem : IOTAMenuItem {
    public string DestName, Name, Caption;
    public OTAMenuItemLocation Location;
    public IntPtr Bitmap;

    public int Shortcut { get; set; }

    public event EventHandler Executed;

    public void Click() {
      if (Executed != null) {
        Executed(this, EventArgs.Empty);
      }
    }
  }

  /// <summary>
  /// A module with one source editor and its views over a text buffer; positions are byte
  /// offsets into the text's UTF-8 form.
  /// </summary>
  public class TSourceEditor : IOTAModule, IOTASourceEditor, IOTAEditView {
    public string Text;
    public bool Modified;

    public TSourceEditor(string text) {
      Text = text;
      EditViewCount = 1;
    }

    public int EditViewCount { get; set; }
    public OTABlockType BlockType { get; set; }
    public OTACharPos BlockStart { get; set; }
    public OTACharPos BlockAfter { get; set; }

    public int ModuleFileCount {
      get { return 1; }
    }

    /// <summary>
    /// Selects the lines first to last, counted from 1, whole.
    /// </summary>
    public void SelectLines(int first, int last) {
      BlockStart = new OTACharPos(first, 0);
      BlockAfter = new OTACharPos(last + 1, 0);
    }

    public IOTAEditor ModuleFileEditors(int index) {
      return this;
    }

    public IOTAEditView GetEditView(int index) {
      return this;
    }

    /// <summary>
    /// The stand-in has no window to bring to the front.
    /// </summary>
    public void Show() {
    }

    public void MarkModified() {
      Modified = true;
    }

    public int CharPosToPos(OTACharPos pos) {
      int index = 0;
      for (int line = 1; line < pos.Line && index < Text.Length; line++) {
        int end = Text.IndexOf('\n', index);
        index = end < 0 ? Text.Length : end + 1;
      }
      return Encoding.UTF8.GetByteCount(Text.Substring(0, Math.Min(index + pos.CharIndex, Text.Length)));
    }

    public IOTAFileReader CreateReader() {
      return new TFileReader(Encoding.UTF8.GetBytes(Text));
    }

    public IOTAFileWriter CreateWriter() {
      return new TFileWriter(this);
    }
  }

  /// <summary>
  /// Each read skips pos bytes from where the last read ended, then reads count bytes.
  /// </summary>
  public class TFileReader : IOTAFileReader {
    private readonly MemoryStream FStream;

    public TFileReader(byte[] buffer) {
      FStream = new MemoryStream(buffer);
    }

    public byte[] Read(int count, int pos) {
      FStream.Seek(pos, SeekOrigin.Current);
      byte[] result = new byte[count];
      Array.Resize(ref result, FStream.Read(result, 0, count));
      return result;
    }

    public void Close() {
      FStream.Close();
    }
  }

  /// <summary>
  /// Builds the editor's new text from the old one: copies up to a position, skips what lies up
  /// to a position, inserts text; Close copies the rest and puts the result in the editor.
  /// </summary>
  public class TFileWriter : IOTAFileWriter {
    private readonly TSourceEditor FEditor;
    private readonly byte[] FOriginal;
    private readonly MemoryStream FResult = new MemoryStream();
    private int FPosition;

    public TFileWriter(TSourceEditor editor) {
      FEditor = editor;
      FOriginal = Encoding.UTF8.GetBytes(editor.Text);
    }

    public void CopyTo(int pos) {
      FResult.Write(FOriginal, FPosition, pos - FPosition);
      FPosition = pos;
    }

    public void DeleteTo(int pos) {
      FPosition = pos;
    }

    public void Insert(string text) {
      byte[] bytes = Encoding.UTF8.GetBytes(text);
      FResult.Write(bytes, 0, bytes.Length);
    }

    public void Close() {
      CopyTo(FOriginal.Length);
      FEditor.Text = Encoding.UTF8.GetString(FResult.ToArray());
    }
  }
}
