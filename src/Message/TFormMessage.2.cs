using System.Windows.Forms;
using Borland.Studio.ToolsAPI;
using Borland.Delphi;

namespace Message {
  /// <summary>
  /// Windows Forms form with no members of its own.
  /// </summary>
  public class TFormMessage : Form {
  }
}
