using Borland.Delphi.Units;

namespace Visibles.Units
{
	public sealed class BorderExtender
	{
		/// <summary>
		/// Initializes the system unit before this unit.
		/// </summary>
		static BorderExtender()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}

		/// <summary>
		/// Keeps a reference to TBorderExtender within this unit.
		/// </summary>
		class TypeReferences
		{
			TBorderExtender TBorderExtender;
		}
	}
}
