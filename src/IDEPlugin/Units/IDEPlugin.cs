/*
 * Holds start-up code for the plugin. Its static constructor runs the runtime, Settings, Options
 * and Message static constructors in that order, then the empty Initialization. TIDEPlugin's
 * static constructor triggers it.
 */
using Borland.Studio.ToolsAPI;
using Borland.Delphi.Units;
using Borland.Delphi;
using System.Windows.Forms;
using Options;
using Commons.Units;
using Options.Units;
using Message.Units;

namespace IDEPlugin.Units
{
	public sealed class IDEPlugin
	{
		static IDEPlugin()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Commons.Units.Settings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Options.Units.Options).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Message.Units.Message).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}

		class TypeReferences
		{
			TIDEPlugin TIDEPlugin;
		}
	}
}
