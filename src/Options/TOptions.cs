/*
 * Holds the plugin's persisted options, the shortcuts for the add and remove menu items. Load
 * reads Regionalize.xml through TSettingsObject.LoadFrom. If any exception occurs, it returns a
 * fresh TOptions with both shortcuts set to Keys.None.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Delphi;
using Borland.Delphi.Units;
using Commons;
using Visibles;

namespace Options
{
	[TUnitName("Options")] public partial class TOptions : TSettingsObject
	{
		/// <summary>
		/// Keys.None means TIDEPlugin leaves the menu item's shortcut unchanged.
		/// </summary>
		public Keys ItemRemoveShortcut, ItemAddShortcut;

		/// <summary>
		/// Self is not used; LoadFrom always receives TOptions.k.ad.
		/// </summary>
		[TMethodAttribute(4u)] public static TOptions Load(k Self)
		{
			TOptions LoadResult = null;

			try
			{
				// The file sits beside the executing assembly. Example: for dir\Plugin.dll the
				// path is dir\Regionalize.xml.
				LoadResult = (TOptions)(TSettingsObject.LoadFrom(TOptions.k.ad, String.Concat(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), System.IO.Path.DirectorySeparatorChar.ToString(), "Regionalize.xml")));
			}
			catch (Exception RawException)
			{
				Exception E = RawException is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)RawException).WrappedException : RawException;
				Borland.Delphi.Units.System.s = E;
				// The exception is swallowed, and the defaults from the constructor take its
				// place.
				LoadResult = new TOptions();
				Borland.Delphi.Units.System.s = null;
			}
			return LoadResult;
		}

		public TOptions() : base()
		{
			this.ItemAddShortcut = Keys.None;
			this.ItemRemoveShortcut = Keys.None;
		}

		/// <summary>
		/// TOptions' metaclass; ad is its instance, which Load and LoadFrom take as Self.
		/// </summary>
		[System.CLSCompliant(false)] [System.Runtime.InteropServices.ComVisible(false)] public class k : TSettingsObject.b
		{
			public static TOptions.k ad;

			public k() : base()
			{
				FInstanceTypeHandle = typeof(TOptions).TypeHandle;
			}

			static k()
			{
				ad = new TOptions.k();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOptions).TypeHandle);
			}

			/// <summary>
			/// Creates a concrete TOptions in place of the base version, which creates the abstract
			/// TSettingsObject.
			/// </summary>
			public override object __n44d8890f883820620ec58307()
			{
				object TOptions_NewInstance_Result = new TOptions();

				return TOptions_NewInstance_Result;
			}
		}

		static TOptions()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Options.Units.Options).TypeHandle);
		}
	}
}
