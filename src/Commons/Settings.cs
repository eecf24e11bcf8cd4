/*
 * Declares exception types for configuration failures, plus abstract bases for settings objects
 * and configuration section handlers. A settings object is read by LoadFrom, which builds an
 * XmlSerializer for the runtime type stored in the class reference passed as Self and deserializes
 * the named file into it. Each exception class only forwards its arguments to
 * ConfigurationException, so the classes differ by type alone and callers can catch each kind of
 * failure separately. TUserSettings only keeps the file name it is given.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Xml.Serialization;
using Borland.Delphi;

namespace Commons {
  /// <summary>
  /// Every constructor passes its arguments straight to ConfigurationException. The XmlNode
  /// overloads let the base class take the file name and line from the node. The string and int
  /// overloads set them directly.
  /// </summary>
  public class EConfigurationSectionHandler : ConfigurationException {
    public EConfigurationSectionHandler() {
    }

    public EConfigurationSectionHandler(string message) : base(message) {
    }

    public EConfigurationSectionHandler(string message, Exception inner) : base(message, inner) {
    }

    public EConfigurationSectionHandler(string message, XmlNode node) : base(message, node) {
    }

    public EConfigurationSectionHandler(string message, Exception inner, XmlNode node) : base(message, inner, node) {
    }

    public EConfigurationSectionHandler(string message, string filename, int line) : base(message, filename, line) {
    }

    public EConfigurationSectionHandler(string message, Exception inner, string filename, int line) : base(message, inner, filename, line) {
    }
  }

  /// <summary>
  /// Same constructor set as EConfigurationSectionHandler. Only the type differs, so a catch clause
  /// can tell the two apart.
  /// </summary>
  public class EConfigurationSectionHandlerInterface : ConfigurationException {
    public EConfigurationSectionHandlerInterface() {
    }

    public EConfigurationSectionHandlerInterface(string message) : base(message) {
    }

    public EConfigurationSectionHandlerInterface(string message, Exception inner) : base(message, inner) {
    }

    public EConfigurationSectionHandlerInterface(string message, XmlNode node) : base(message, node) {
    }

    public EConfigurationSectionHandlerInterface(string message, Exception inner, XmlNode node) : base(message, inner, node) {
    }

    public EConfigurationSectionHandlerInterface(string message, string filename, int line) : base(message, filename, line) {
    }

    public EConfigurationSectionHandlerInterface(string message, Exception inner, string filename, int line) : base(message, inner, filename, line) {
    }
  }

  /// <summary>
  /// Adds nothing to ConfigurationException beyond its own type.
  /// </summary>
  public class EConfigurationNotLoaded : ConfigurationException {
    public EConfigurationNotLoaded() {
    }

    public EConfigurationNotLoaded(string message) : base(message) {
    }

    public EConfigurationNotLoaded(string message, Exception inner) : base(message, inner) {
    }

    public EConfigurationNotLoaded(string message, XmlNode node) : base(message, node) {
    }

    public EConfigurationNotLoaded(string message, Exception inner, XmlNode node) : base(message, inner, node) {
    }

    public EConfigurationNotLoaded(string message, string filename, int line) : base(message, filename, line) {
    }

    public EConfigurationNotLoaded(string message, Exception inner, string filename, int line) : base(message, inner, filename, line) {
    }
  }

  /// <summary>
  /// Adds nothing to ConfigurationException beyond its own type.
  /// </summary>
  public class EConfigurationFileName : ConfigurationException {
    public EConfigurationFileName() {
    }

    public EConfigurationFileName(string message) : base(message) {
    }

    public EConfigurationFileName(string message, Exception inner) : base(message, inner) {
    }

    public EConfigurationFileName(string message, XmlNode node) : base(message, node) {
    }

    public EConfigurationFileName(string message, Exception inner, XmlNode node) : base(message, inner, node) {
    }

    public EConfigurationFileName(string message, string filename, int line) : base(message, filename, line) {
    }

    public EConfigurationFileName(string message, Exception inner, string filename, int line) : base(message, inner, filename, line) {
    }
  }

  /// <summary>
  /// Base of the settings classes; an object of one is read from its XML file by LoadFrom.
  /// </summary>
  public abstract partial class TSettingsObject {
    public partial class b {
      /// <summary>
      /// Static field of the nested class's own type. No code here assigns it, so it starts out
      /// null.
      /// </summary>
      public static TSettingsObject.b u;
    }

    /// <summary>
    /// Reads an object of Self's class from the XML file aFileName; a missing or malformed file
    /// raises.
    /// </summary>
    [TMethodAttribute(4u)]
    public static TSettingsObject LoadFrom(b Self, string aFileName) {
      // File.OpenRead throws if the file is missing or cannot be opened. The using block disposes
      // the stream even when Deserialize throws.
      using (FileStream stream = File.OpenRead(aFileName)) {
        // The stored type handle is turned back into a Type, so the serializer targets the
        // concrete subclass that Self refers to, not TSettingsObject. Malformed XML comes out of
        // Deserialize as an InvalidOperationException. A root type that does not derive from
        // TSettingsObject fails the cast with InvalidCastException.
        return (TSettingsObject)new XmlSerializer(Type.GetTypeFromHandle(Self.FInstanceTypeHandle)).Deserialize(stream);
      }
    }

    public object Clone() {
      // The copy is shallow. Reference-type fields such as lists or nested settings stay shared
      // between the original and the clone.
      return MemberwiseClone();
    }
  }

  /// <summary>
  /// Base of the handlers that read a settings section of an application's configuration file.
  /// </summary>
  public abstract partial class TSettingsSectionHandler {
    public partial class c {
      public static TSettingsSectionHandler.c v;
    }

    /// <summary>
    /// Has the same parameters as IConfigurationSectionHandler.Create: the parent section's result,
    /// the configuration context, and the section's XML node. Subclasses return the object built
    /// from that node.
    /// </summary>
    public abstract object Create(object parent, object configContext, XmlNode section);
  }

  /// <summary>
  /// Settings of the user, kept in the file FFileName.
  /// </summary>
  public partial class TUserSettings {
    public partial class d {
      public static TUserSettings.d w;
    }

    /// <summary>
    /// Stays null when the parameterless constructor is used. Subclasses must allow for that before
    /// opening the file.
    /// </summary>
    protected string FFileName;

    public TUserSettings() {
    }

    public TUserSettings(string aFileName) {
      // The name is stored as given, with no check for null, empty or a missing file.
      FFileName = aFileName;
    }
  }

  /// <summary>
  /// Distinct type for a configuration section that cannot be read.
  /// </summary>
  public partial class EConfigurationSection : ConfigurationException {
    public partial class e {
      public static EConfigurationSection.e x;
    }

    /// <summary>
    /// Leaves the message at ConfigurationException's default.
    /// </summary>
    public EConfigurationSection() {
    }

    public EConfigurationSection(string message) : base(message) {
    }

    public EConfigurationSection(string message, Exception inner) : base(message, inner) {
    }

    public EConfigurationSection(string message, XmlNode node) : base(message, node) {
    }

    public EConfigurationSection(string message, Exception inner, XmlNode node) : base(message, inner, node) {
    }

    public EConfigurationSection(string message, string filename, int line) : base(message, filename, line) {
    }

    /// <summary>
    /// Sets the file name and line reported by the exception directly, without needing an XmlNode.
    /// </summary>
    public EConfigurationSection(string message, Exception inner, string filename, int line) : base(message, inner, filename, line) {
    }
  }

  /// <summary>
  /// Distinct type for a section handler whose assembly cannot be loaded.
  /// </summary>
  public partial class EConfigurationSectionHandlerAssembly : ConfigurationException {
    public partial class f {
      public static EConfigurationSectionHandlerAssembly.f y;
    }

    public EConfigurationSectionHandlerAssembly() {
    }

    public EConfigurationSectionHandlerAssembly(string message) : base(message) {
    }

    public EConfigurationSectionHandlerAssembly(string message, Exception inner) : base(message, inner) {
    }

    public EConfigurationSectionHandlerAssembly(string message, XmlNode node) : base(message, node) {
    }

    public EConfigurationSectionHandlerAssembly(string message, Exception inner, XmlNode node) : base(message, inner, node) {
    }

    public EConfigurationSectionHandlerAssembly(string message, string filename, int line) : base(message, filename, line) {
    }

    /// <summary>
    /// Sets the file name and line directly, with the load failure passed as the inner exception.
    /// </summary>
    public EConfigurationSectionHandlerAssembly(string message, Exception inner, string filename, int line) : base(message, inner, filename, line) {
    }
  }
}
