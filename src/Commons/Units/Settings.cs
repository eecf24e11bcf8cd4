/*
 * Holds start-up code for the Commons.Settings types. Its static constructor first runs the static
 * constructor of Borland.Delphi.Units.System and then calls Initialization, which is empty.
 */
using System.Xml.Serialization;
using Borland.Delphi.Units;

namespace Commons.Units
{
	public sealed class Settings
	{
		static Settings()
		{
			// RunClassConstructor runs a type's static constructor at most once, so triggering it
			// again from other types does nothing further.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}

		private class TypeReferences
		{
			private TSettingsObject TSettingsObject;
			private TSettingsSectionHandler TSettingsSectionHandler;
			private TUserSettings TUserSettings;
			private EConfigurationFileName EConfigurationFileName;
			private EConfigurationSection EConfigurationSection;
			private EConfigurationSectionHandler EConfigurationSectionHandler;
			private EConfigurationSectionHandlerAssembly EConfigurationSectionHandlerAssembly;
			private EConfigurationSectionHandlerInterface EConfigurationSectionHandlerInterface;
			private EConfigurationNotLoaded EConfigurationNotLoaded;
		}
	}
}  /* unit Commons.Settings */
