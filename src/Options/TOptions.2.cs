using System.Windows.Forms;
using Commons;
using Borland.Delphi;

namespace Options {
  /// <summary>
  /// Inherits all its settings behaviour from TSettingsObject; no members of its own.
  /// </summary>
  public class TOptions : TSettingsObject {
  }
}
