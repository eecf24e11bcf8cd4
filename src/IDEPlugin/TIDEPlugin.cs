using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Studio.ToolsAPI;
using Borland.Delphi;

namespace IDEPlugin {
  public partial class TIDEPlugin : Component {
    public partial class TShutdownWizard : IOTAWizard, IDisposable {
    }
  }
}
