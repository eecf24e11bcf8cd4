/*
 * Holds start-up code for the Message types. Its static constructor runs the runtime and
 * Visibles.Units.BorderExtender static constructors before the empty Initialization.
 * TFormMessage's static constructor triggers it.
 */
using Borland.Studio.ToolsAPI;
using Borland.Delphi.Units;
using Borland.Delphi;
using System.Windows.Forms;
using Options;
using System.Runtime.CompilerServices;
using Commons.Units;
using Visibles.Units;

namespace Message.Units
{
	public sealed class Message
	{
		static Message()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Visibles.Units.BorderExtender).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}

		class TypeReferences
		{
			TFormMessage TFormMessage;
		}
	}
}
