/*
 * Holds start-up code for the Options types. Its static constructor runs the runtime and
 * Commons.Units.Settings static constructors first, then the empty Initialization.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi.Units;
using Commons.Units;

namespace Options.Units
{
	public sealed class Options
	{
		static Options()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Commons.Units.Settings).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}

		class TypeReferences
		{
			TOptions TOptions;
		}
	}
}
