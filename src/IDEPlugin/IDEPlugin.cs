/*
 * Adds a Regionalize menu to the IDE main menu with two commands. One wraps the selected source
 * lines in {$region}/{$endregion}; the other removes such a wrapper. IDERegister builds a
 * TIDEPlugin, whose constructor loads TOptions, creates the menu items, hooks their Executed
 * events, registers a TShutdownWizard and subscribes to file notifications. Each command runs
 * AdjustSelection, which reads the selected lines from the source editor, lets ToggleRegion
 * rewrite them and writes the result back. When the IDE destroys the wizard, it raises
 * IDEShutdown, and IDEShutdownHandler undoes the registrations. The Commons classes at the end
 * record their outer type's handle and create its instances.
 */
using System;
using System.ComponentModel;
using Borland.Studio.ToolsAPI;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Text;
using System.IO;
using System.Reflection;
using Options;

namespace IDEPlugin
{
	[TUnitNameAttribute("IDEPlugin")]
	public class TIDEPlugin : System.ComponentModel.Component
	{
		/// <summary>
		/// Owns the ImageList; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies the Add item's bitmap through Images[0], so the resource stream must hold at
		/// least one image.
		/// </summary>
		private System.Windows.Forms.ImageList ImageList;
		/// <summary>
		/// Registered with the IDE wizard service; its IDEShutdown event is the only path to
		/// IDEShutdownHandler.
		/// </summary>
		private TIDEPlugin.TShutdownWizard ShutdownWizard;
		private Borland.Studio.ToolsAPI.IOTAService OTAService;
		private Borland.Studio.ToolsAPI.IOTAMainMenuService MainMenuService;
		private Borland.Studio.ToolsAPI.IOTAMenuItem MenuItemAdd;
		private Borland.Studio.ToolsAPI.IOTAMenuItem MenuItemRemove;
		/// <summary>
		/// Loaded once in the constructor and read again on each file notification.
		/// </summary>
		private TOptions Options;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TIDEPlugin));
			this.ImageList = new System.Windows.Forms.ImageList(this.components);
			this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.ImageList.ImageStream = resources.GetObject("ImageList.ImageStream") as System.Windows.Forms.ImageListStreamer;
			this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
		}

		/// <summary>
		/// Only the components container is released here; the menu items, the notification handler
		/// and the wizard are released in IDEShutdownHandler.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(Disposing);
		}

		/// <summary>
		/// Builds an integer shortcut from a Keys value. It sets 16384 for Control, 8192 for Shift
		/// and 32768 for Alt, then ORs in the bare key code. Example: Keys.Control | Keys.Shift |
		/// Keys.F5 (116) gives 16384 | 8192 | 116 = 24692.
		/// </summary>
		private static int KeysToShortCut(Keys ShortCut)
		{
			int KeysToShortCut_Result = 0;

			if ((ShortCut & Keys.Control) != 0)
			{
				KeysToShortCut_Result = KeysToShortCut_Result | 16384;
			}

			if ((ShortCut & Keys.Shift) != 0)
			{
				KeysToShortCut_Result = KeysToShortCut_Result | 8192;
			}

			if ((ShortCut & Keys.Alt) != 0)
			{
				KeysToShortCut_Result = KeysToShortCut_Result | 32768;
			}

			// Masking with Keys.KeyCode strips the Keys modifier flags, so only the key code is
			// merged and the modifiers are counted once, through the bits set above.
			ShortCut = ShortCut & Keys.KeyCode;
			KeysToShortCut_Result = KeysToShortCut_Result | (int)ShortCut;

			return KeysToShortCut_Result;
		}

		/// <summary>
		/// Reverses the constructor's registrations. The two submenu items are removed before their
		/// parent RegionalizeMenuItem, and the wizard is freed last, after the notification handler
		/// is gone.
		/// </summary>
		private void IDEShutdownHandler(object Sender, System.EventArgs Args)
		{
			this.OTAService.FileNotification -= new Borland.Studio.ToolsAPI.FileNotificationHandler(this.FileNotificationHandler);
			this.MainMenuService.RemoveMenuItem("RegionalizeAddSubmenuItem");
			this.MainMenuService.RemoveMenuItem("RegionalizeRemoveSubmenuItem");
			this.MainMenuService.RemoveMenuItem("RegionalizeMenuItem");
			this.ShutdownWizard.Free();
		}

		private void FileNotificationHandler(object Sender, Borland.Studio.ToolsAPI.FileNotificationEventArgs Args)
		{
			// Only package install, package uninstall and file-open notifications reapply the
			// shortcuts; all other codes are ignored.
			if (Args.NotifyCode == Borland.Studio.ToolsAPI.OTAFileNotification.ofnPackageInstalled || Args.NotifyCode == Borland.Studio.ToolsAPI.OTAFileNotification.ofnPackageUninstalled || Args.NotifyCode == Borland.Studio.ToolsAPI.OTAFileNotification.ofnFileOpened)
			{
				// Keys.None means no shortcut is configured, and the item keeps whatever shortcut
				// it already has.
				if (this.Options.ItemRemoveShortcut != Keys.None)
				{
					this.MenuItemRemove.Shortcut = TIDEPlugin.KeysToShortCut(this.Options.ItemRemoveShortcut);
				}

				if (this.Options.ItemAddShortcut != Keys.None)
				{
					this.MenuItemAdd.Shortcut = TIDEPlugin.KeysToShortCut(this.Options.ItemAddShortcut);
				}
			}
		}

		/// <summary>
		/// Rewrites SelectedText in place and leaves it unchanged when the pattern does not match.
		/// S[0] is read unconditionally, so the text must yield at least one line. In add mode, a
		/// leading // comment becomes the region title and is itself dropped. Example: the lines "
		/// // Helpers" and "procedure X;" become "{$region 'Helpers'}", "procedure X;",
		/// "{$endregion}". Each output line, including the last, ends with Environment.NewLine.
		/// Frame is only read here.
		/// </summary>
		private static void ToggleRegion([In] ref TSelectionFrame Frame, ref string SelectedText)
		{
			System.Collections.ArrayList S = new System.Collections.ArrayList();
			System.Text.StringBuilder Sb;
			StringReader Sr = new StringReader(SelectedText);
			int i;
			string Line = Sr.ReadLine();

			if (Line != null)
			{
				do
				{
					S.Add(Line);
					Line = Sr.ReadLine();
				}
				while (Line != null);
			}

			Sr.Close();
			Sb = new System.Text.StringBuilder();
			Line = ((string)(S[0])).Trim();

			// The test runs on the trimmed first line, so an indented comment also counts; Length
			// >= 2 keeps Substring from throwing on a one-character line.
			bool IsFirstLineComment = Line.Length >= 2 && String.CompareOrdinal(Line.Substring(0, 2), "//") == 0;

			if (Frame.Add)
			{
				// Wrap unless the selection already starts with a region. That is the first line
				// for plain code, or the second line when the first is a comment. The check is
				// case-insensitive through ToLower. A selection made only of one comment line
				// fails both branches and is left alone.
				if ((!IsFirstLineComment && ((string)(S[0])).ToLower().IndexOf("{$region") == -1) || (IsFirstLineComment && S.Count > 1 && ((string)(S[1])).ToLower().IndexOf("{$region") == -1))
				{
					if (IsFirstLineComment)
					{
						Sb.Append(String.Concat("{$region '", Line.Substring(2).Trim(), "'}"));
						Sb.Append(System.Environment.NewLine);
					}
					else
					{
						Sb.Append("{$region}");
						Sb.Append(System.Environment.NewLine);
						Sb.Append(S[0]);
						Sb.Append(System.Environment.NewLine);
					}

					// Starts at 1 because S[0] was either written after {$region} or used up as
					// the title.
					for (i = 1; i <= S.Count - 1; i++)
					{
						Sb.Append(S[i]);
						Sb.Append(System.Environment.NewLine);
					}

					Sb.Append("{$endregion}");
					Sb.Append(System.Environment.NewLine);

					SelectedText = Sb.ToString();
				}
			}
			else
			{
				// Unwrapping needs at least two lines, with {$region on the first and {$endregion
				// on the last; anything else leaves the text untouched.
				if (S.Count > 1 && ((string)(S[0])).ToLower().IndexOf("{$region") != -1 && ((string)(S[S.Count - 1])).ToLower().IndexOf("{$endregion") != -1)
				{
					// Stops at Count - 2, so both marker lines are dropped and only the lines
					// between them are kept. For two lines the result is empty.
					for (i = 1; i <= S.Count - 2; i++)
					{
						Sb.Append(S[i]);
						Sb.Append(System.Environment.NewLine);
					}

					SelectedText = Sb.ToString();
				}
			}
		}

		/// <summary>
		/// Applies ToggleRegion to the current module's selection, extended to whole lines. Nothing
		/// happens when there is no current module or no source editor, when no view is open, or
		/// when the block is a column block. With more than one view it shows a message instead of
		/// editing.
		/// </summary>
		private void AdjustSelection(bool Add, string Text)
		{
			int i;
			TSelectionFrame Frame = default(TSelectionFrame);
			Frame.Add = Add;
			Borland.Studio.ToolsAPI.IOTAModule CurrentModule;
			Borland.Studio.ToolsAPI.IOTAModuleServices ModuleServices = (Borland.Studio.ToolsAPI.IOTAModuleServices)(Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAModuleServices)));
			CurrentModule = ModuleServices.CurrentModule;

			if (CurrentModule != null)
			{
				Borland.Studio.ToolsAPI.IOTAEditor ModuleFileEditor;
				Borland.Studio.ToolsAPI.IOTASourceEditor SourceEditor = null;

				// Takes the first file editor that is an IOTASourceEditor; later ones are not
				// examined.
				for (i = 0; i <= CurrentModule.ModuleFileCount - 1; i++)
				{
					ModuleFileEditor = CurrentModule.ModuleFileEditors(i);

					if (ModuleFileEditor is Borland.Studio.ToolsAPI.IOTASourceEditor)
					{
						SourceEditor = ModuleFileEditor as Borland.Studio.ToolsAPI.IOTASourceEditor;
						break;
					}
				}

				if (SourceEditor != null)
				{
					Borland.Studio.ToolsAPI.IOTAEditView EditView;

					// With several views open, no edit is made; the message is shown and the
					// editor is still brought up.
					if (SourceEditor.EditViewCount > 1)
					{
						Message.TFormMessage FormMessage = new Message.TFormMessage();

						FormMessage.Message = "Too many views open, please close all but one";
						FormMessage.ShowDialog();
						Borland.Delphi.TObjectHelper.Free(FormMessage);

						SourceEditor.Show();
					}
					else
					{
						if (SourceEditor.EditViewCount >= 1)
						{
							EditView = SourceEditor.GetEditView(0);

							// Column blocks are skipped entirely, and Show is not called for them
							// either.
							if (SourceEditor.BlockType != Borland.Studio.ToolsAPI.OTABlockType.btColumn)
							{
								int ECS, ECE;
								Borland.Studio.ToolsAPI.OTACharPos BlockStart, BlockAfter;

								try
								{
									BlockStart = SourceEditor.BlockStart;
									BlockAfter = SourceEditor.BlockAfter;
									// Moving the start to column 0 includes the whole first line.
									BlockStart.CharIndex = 0;

									if (BlockAfter.CharIndex > 0)
									{
										BlockAfter.CharIndex = 0;
										BlockAfter.Line = BlockAfter.Line + 1;
									}

									// The character positions become linear offsets, so ECE - ECS
									// is the length of the range.
									ECS = EditView.CharPosToPos(BlockStart);
									ECE = EditView.CharPosToPos(BlockAfter);

									// A block shorter than two characters is ignored.
									if (ECE - ECS - 1 > 0)
									{
										Borland.Studio.ToolsAPI.IOTAFileReader Reader = SourceEditor.CreateReader();
										// Read is called twice. The result of the first, over ECS
										// bytes, is discarded; only the second, ECE - ECS bytes
										// long, is decoded as UTF-8 into the block text.
										Reader.Read(ECS, 0);
										string S = System.Text.Encoding.UTF8.GetString(Reader.Read(ECE - ECS, 0));
										Reader.Close();

										ToggleRegion(ref Frame, ref S);

										Borland.Studio.ToolsAPI.IOTAFileWriter Writer = SourceEditor.CreateWriter();
										// The writer keeps everything up to ECS, deletes through
										// ECE, inserts the new text, and moves forward only, so
										// these calls must stay in this order.
										Writer.CopyTo(ECS);
										Writer.DeleteTo(ECE);
										Writer.Insert(S);
										Writer.Close();

										// Flags the buffer as changed so the IDE treats the edit
										// as unsaved work.
										SourceEditor.MarkModified();
									}
								}
								catch (Exception RawException)
								{
									// Any error during the edit is shown in the message dialog, and
									// the editor is still shown afterwards.
									Exception E = RawException is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)RawException).WrappedException : RawException;
									Borland.Delphi.Units.System.s = E;
									Message.TFormMessage FormMessage = new Message.TFormMessage();

									FormMessage.Message = E.Message;
									FormMessage.ShowDialog();
									Borland.Delphi.TObjectHelper.Free(FormMessage);
									Borland.Delphi.Units.System.s = null;
								}

								// Runs after the try block, on both the success path and the error
								// path.
								SourceEditor.Show();
							}
						}
					}
				}
			}
		}

		private void OnMenuExecutedAdd(object Sender, System.EventArgs Args)
		{
			// Add mode; the second argument is passed as an empty string.
			this.AdjustSelection(true, "");
		}

		private void OnMenuExecutedRemove(object Sender, System.EventArgs Args)
		{
			this.AdjustSelection(false, "");
		}
		
		/// <summary>
		/// The new instance is not stored. It stays reachable through the delegates it hands to the
		/// IDE services and the wizard.
		/// </summary>
		public static void IDERegister()
		{
			new TIDEPlugin();
		}

		/// <summary>
		/// Order matters here. InitializeComponent must run before Images[0] is read, and the
		/// parent menu item must exist before the children that name it. Shortcuts are not set
		/// here; they are applied only when a matching file notification arrives.
		/// </summary>
		public TIDEPlugin() : base()
		{
			this.InitializeComponent();
			this.Options = TOptions.Load(TOptions.k.ad);


			this.MainMenuService = (Borland.Studio.ToolsAPI.IOTAMainMenuService)(Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAMainMenuService)));
			// The new parent is placed after the item named HTMLTidySubmenuItem, so its position
			// depends on that item being present.
			this.MainMenuService.AddMenuItem("HTMLTidySubmenuItem", Borland.Studio.ToolsAPI.OTAMenuItemLocation.otamlAfter, "RegionalizeMenuItem", "&Regionalize");

			this.MenuItemRemove = this.MainMenuService.AddMenuItem("RegionalizeMenuItem", Borland.Studio.ToolsAPI.OTAMenuItemLocation.otamlChild, "RegionalizeRemoveSubmenuItem", "&Remove Region around Selection");

			// GetHbitmap creates a GDI bitmap handle from the first ImageList image for the menu
			// item.
			this.MenuItemAdd = this.MainMenuService.AddMenuItem("RegionalizeMenuItem", Borland.Studio.ToolsAPI.OTAMenuItemLocation.otamlChild, "RegionalizeAddSubmenuItem", "&Make Region of Selection", ((System.Drawing.Bitmap)(this.ImageList.Images[0])).GetHbitmap());

			this.MenuItemAdd.Executed += new System.EventHandler(this.OnMenuExecutedAdd);
			this.MenuItemRemove.Executed += new System.EventHandler(this.OnMenuExecutedRemove);

			// The wizard is created before the IDEShutdown subscription, and IDEShutdownHandler
			// frees it.
			this.ShutdownWizard = new TShutdownWizard();
			this.OTAService = (Borland.Studio.ToolsAPI.IOTAService)(Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAService)));
			this.OTAService.FileNotification += new Borland.Studio.ToolsAPI.FileNotificationHandler(this.FileNotificationHandler);
			this.ShutdownWizard.IDEShutdown += new System.EventHandler(this.IDEShutdownHandler);
		}

		static TIDEPlugin()
		{
			// Triggers the start-up code of IDEPlugin.Units.IDEPlugin, which initializes the
			// Settings, Options and Message types first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IDEPlugin.Units.IDEPlugin).TypeHandle);
		}

		/// <summary>
		/// Turns the IDE's Destroyed callback into the IDEShutdown event. The constructor adds the
		/// wizard to the wizard service and keeps the returned index; Dispose removes it using that
		/// index. Execute does nothing.
		/// </summary>
		public class TShutdownWizard : Borland.Studio.ToolsAPI.IOTAWizard, System.IDisposable
		{
			private int WizardIndex;
			private Borland.Studio.ToolsAPI.IOTAWizardService Service;
			private System.EventHandler FIDEShutdown;
			/// <summary>
			/// Set on the first Dispose, so RemoveWizard is called at most once.
			/// </summary>
			protected internal bool FDisposed;

			public string IDString
			{
				get
				{
					// A fixed identifier reported to the IDE for this wizard.
					string TShutdownWizard_IDString_Result = "TIDEPlugin.Regionalize.TShutdownWizard";

					return TShutdownWizard_IDString_Result;
				}
			}

			public string Name
			{
				get
				{
					string TShutdownWizard_Name_Result = "IDEPlugin Regionalize ShutdownWizard";

					return TShutdownWizard_Name_Result;
				}
			}

			[System.ComponentModel.BrowsableAttribute(false)]
			public event System.EventHandler IDEShutdown
			{
				// Synchronized accessors lock the instance, so concurrent add and remove calls
				// cannot lose a handler when combining delegates.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add
				{
					FIDEShutdown = System.Delegate.Combine(FIDEShutdown, value) as System.EventHandler;
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove
				{
					FIDEShutdown = System.Delegate.Remove(FIDEShutdown, value) as System.EventHandler;
				}
			}

			public void Execute()
			{
			}

			public void Destroyed()
			{
				// Raises IDEShutdown only when at least one handler is attached.
				if (FIDEShutdown != null)
				{
					FIDEShutdown(this, new System.EventArgs());
				}
			}

			public TShutdownWizard() : base()
			{
				this.Service = (Borland.Studio.ToolsAPI.IOTAWizardService)(Borland.Studio.ToolsAPI.BorlandIDE.GetService(typeof(Borland.Studio.ToolsAPI.IOTAWizardService)));
				// AddWizard's return value is the index that Dispose later passes to RemoveWizard.
				this.WizardIndex = this.Service.AddWizard(this);
			}

			public virtual void Dispose()
			{
				if (!(FDisposed))
				{
					this.Service.RemoveWizard(this.WizardIndex);
					this.FDisposed = true;
				}
			}

			/// <summary>
			/// Free and the methods below each forward to the TObjectHelper method of the same
			/// name, passing this instance or the given Self.
			/// </summary>
			public void Free()
			{
				Borland.Delphi.TObjectHelper.Free(this);
			}

			[return: TAliasType(typeof(TClass))] public TClass ClassType()
			{
				return Borland.Delphi.TObjectHelper.ClassType(this);
			}

			[TMethodAttribute(4u)] public static string ClassName(n Self)
			{
				return Borland.Delphi.TObjectHelper.ClassName(Self);
			}

			[TMethodAttribute(4u)] public static bool ClassNameIs(n Self, [In] string Name)
			{
				return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}

			[TMethodAttribute(4u)] [return: TAliasType(typeof(TClass))] public static TClass ClassParent(n Self)
			{
				return Borland.Delphi.TObjectHelper.ClassParent(Self);
			}

			[TMethodAttribute(4u)] public static System.Type ClassInfo(n Self)
			{
				return Borland.Delphi.TObjectHelper.ClassInfo(Self);
			}

			[TMethodAttribute(4u)] public static bool InheritsFrom(n Self, TClass AClass)
			{
				return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}

			[TMethodAttribute(4u)] public static MemberInfo MethodAddress(n Self, [In] string AName)
			{
				return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			}

			[TMethodAttribute(4u)] public static string MethodName(n Self, MemberInfo ACode)
			{
				return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			}

			public object FieldAddress([In] string AName)
			{
				return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			}

			public void Dispatch(ref object Message)
			{
				Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}

			public class n : Borland.Delphi.__Class
			{
			}
			static TShutdownWizard()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IDEPlugin.Units.IDEPlugin).TypeHandle);
			}
		}

		/// <summary>
		/// Carries only the mode flag: true adds a region, false removes one.
		/// </summary>
		[StructLayout(LayoutKind.Auto)] private struct TSelectionFrame
		{
			public bool Add;
		}
	}
}

namespace Commons
{
	[TUnitNameAttribute("Commons.Settings")]
	public abstract partial class TSettingsObject : System.ICloneable
	{
		[CLSCompliant(false)] [ComVisible(false)] public partial class b : Borland.Delphi.__Class
		{
			/// <summary>
			/// Records TSettingsObject's type handle in the inherited FInstanceTypeHandle.
			/// </summary>
			public b() : base()
			{
				FInstanceTypeHandle = typeof(TSettingsObject).TypeHandle;
			}

			static b()
			{
				// Creates one instance, then forces TSettingsObject's static constructor to run.
				u = new TSettingsObject.b();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSettingsObject).TypeHandle);
			}

			/// <summary>
			/// Creates a TSettingsObject through Activator; TOptions.k overrides this with a direct
			/// new TOptions().
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object TSettingsObject_NewInstance_Result = System.Activator.CreateInstance(typeof(TSettingsObject));

				return TSettingsObject_NewInstance_Result;
			}
		}
	}
	[TUnitNameAttribute("Commons.Settings")]
	public abstract partial class TSettingsSectionHandler : System.Configuration.IConfigurationSectionHandler
	{
		[CLSCompliant(false)] [ComVisible(false)] public partial class c : Borland.Delphi.__Class
		{
			/// <summary>
			/// Same pattern as TSettingsObject.b, for TSettingsSectionHandler.
			/// </summary>
			public c() : base()
			{
				FInstanceTypeHandle = typeof(TSettingsSectionHandler).TypeHandle;
			}

			static c()
			{
				v = new TSettingsSectionHandler.c();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSettingsSectionHandler).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				object TSettingsSectionHandler_NewInstance_Result = System.Activator.CreateInstance(typeof(TSettingsSectionHandler));

				return TSettingsSectionHandler_NewInstance_Result;
			}
		}
	}
	[TUnitNameAttribute("Commons.Settings")]
	public partial class TUserSettings
	{
		[CLSCompliant(false)] [ComVisible(false)] public partial class d : Borland.Delphi.__Class
		{
			public d() : base()
			{
				FInstanceTypeHandle = typeof(TUserSettings).TypeHandle;
			}

			static d()
			{
				w = new TUserSettings.d();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TUserSettings).TypeHandle);
			}

			/// <summary>
			/// Two creation overloads follow, with and without a file name, each calling the
			/// matching TUserSettings constructor.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object TUserSettings_NewInstance_Result = new TUserSettings();

				return TUserSettings_NewInstance_Result;
			}

			public virtual object __n44d8890f883820620ec58307([In] string aFileName)
			{
				object TUserSettings_NewInstance_Result = new TUserSettings(aFileName) ;

				return TUserSettings_NewInstance_Result;
			}
		}
	}
	[TUnitNameAttribute("Commons.Settings")]
	public partial class EConfigurationSection : System.Configuration.ConfigurationException
	{
		[CLSCompliant(false)] [ComVisible(false)] public partial class e : Borland.Delphi.__Class
		{
			public e() : base()
			{
				FInstanceTypeHandle = typeof(EConfigurationSection).TypeHandle;
			}

			static e()
			{
				x = new EConfigurationSection.e();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EConfigurationSection).TypeHandle);
			}

			/// <summary>
			/// Each overload here calls the EConfigurationSection constructor with the same
			/// parameters and passes the arguments through unchanged.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object EConfigurationSection_Create_1_Result = new EConfigurationSection();

				return EConfigurationSection_Create_1_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message)
			{
				object EConfigurationSection_Create_2_Result = new EConfigurationSection(message);

				return EConfigurationSection_Create_2_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception inner)
			{
				object EConfigurationSection_Create_3_Result = new EConfigurationSection(message, inner);

				return EConfigurationSection_Create_3_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Xml.XmlNode node)
			{
				object EConfigurationSection_Create_4_Result = new EConfigurationSection(message, node);

				return EConfigurationSection_Create_4_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception inner, System.Xml.XmlNode node)
			{
				object EConfigurationSection_Create_5_Result = new EConfigurationSection(message, inner, node);

				return EConfigurationSection_Create_5_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, string filename, int line)
			{
				object EConfigurationSection_Create_6_Result = new EConfigurationSection(message, filename, line);

				return EConfigurationSection_Create_6_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception inner, string filename, int line)
			{
				object EConfigurationSection_Create_7_Result = new EConfigurationSection(message, inner, filename, line);

				return EConfigurationSection_Create_7_Result;
			}
		}
	}
	[TUnitNameAttribute("Commons.Settings")]
	public partial class EConfigurationSectionHandlerAssembly : System.Configuration.ConfigurationException
	{
		[CLSCompliant(false)] [ComVisible(false)] public partial class f : Borland.Delphi.__Class
		{
			public f() : base()
			{
				FInstanceTypeHandle = typeof(EConfigurationSectionHandlerAssembly).TypeHandle;
			}

			static f()
			{
				y = new EConfigurationSectionHandlerAssembly.f();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EConfigurationSectionHandlerAssembly).TypeHandle);
			}

			/// <summary>
			/// Same forwarding overloads as for EConfigurationSection, for
			/// EConfigurationSectionHandlerAssembly.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object EConfigurationSectionHandlerAssembly_Create_1_Result = new EConfigurationSectionHandlerAssembly();

				return EConfigurationSectionHandlerAssembly_Create_1_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message)
			{
				object EConfigurationSectionHandlerAssembly_Create_2_Result = new EConfigurationSectionHandlerAssembly(message);

				return EConfigurationSectionHandlerAssembly_Create_2_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception inner)
			{
				object EConfigurationSectionHandlerAssembly_Create_3_Result = new EConfigurationSectionHandlerAssembly(message, inner);

				return EConfigurationSectionHandlerAssembly_Create_3_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Xml.XmlNode node)
			{
				object EConfigurationSectionHandlerAssembly_Create_4_Result = new EConfigurationSectionHandlerAssembly(message, node);

				return EConfigurationSectionHandlerAssembly_Create_4_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception inner, System.Xml.XmlNode node)
			{
				object EConfigurationSectionHandlerAssembly_Create_5_Result = new EConfigurationSectionHandlerAssembly(message, inner, node);

				return EConfigurationSectionHandlerAssembly_Create_5_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, string filename, int line)
			{
				object EConfigurationSectionHandlerAssembly_Create_6_Result = new EConfigurationSectionHandlerAssembly(message, filename, line);

				return EConfigurationSectionHandlerAssembly_Create_6_Result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception inner, string filename, int line)
			{
				object EConfigurationSectionHandlerAssembly_Create_7_Result = new EConfigurationSectionHandlerAssembly(message, inner, filename, line);

				return EConfigurationSectionHandlerAssembly_Create_7_Result;
			}
		}
	}
}
