// Stand-in for the Delphi for .NET runtime (Borland.Delphi), which cannot be had here: only the
// members that the plug-in calls, written from its callers.
using System;
using System.Reflection;

namespace Borland.Delphi {
  /// <summary>
  /// Names the Delphi unit that declared a class.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class TUnitNameAttribute : Attribute {
    public readonly string UnitName;

    public TUnitNameAttribute(string unitName) {
      UnitName = unitName;
    }
  }

  /// <summary>
  /// Marks a method with its Delphi kind; 4 is a class method, whose first parameter is the
  /// metaclass Self.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class TMethodAttribute : Attribute {
    public readonly uint Kind;

    public TMethodAttribute(uint kind) {
      Kind = kind;
    }
  }

  /// <summary>
  /// Marks a type as the alias that Delphi code declared for another.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class TAliasTypeAttribute : Attribute {
    public readonly Type AliasType;

    public TAliasTypeAttribute(Type aliasType) {
      AliasType = aliasType;
    }
  }

  /// <summary>
  /// A class reference: FInstanceTypeHandle is the class that it stands for.
  /// </summary>
  public class TClass {
    public RuntimeTypeHandle FInstanceTypeHandle;
  }

  /// <summary>
  /// Base of the metaclasses that the compiler declares for each class.
  /// </summary>
  public class __Class : TClass {
  }

  /// <summary>
  /// TObject's methods for classes that are not derived from it.
  /// </summary>
  public static class TObjectHelper {
    private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>
    /// What holds resources is disposed; the rest is left to the garbage collector.
    /// </summary>
    public static void Free(object obj) {
      IDisposable disposable = obj as IDisposable;
      if (disposable != null) {
        disposable.Dispose();
      }
    }

    public static TClass ClassType(object obj) {
      return ClassOf(obj.GetType());
    }

    public static string ClassName(TClass cls) {
      return ClassInfo(cls).Name;
    }

    public static bool ClassNameIs(TClass cls, string name) {
      return string.Equals(ClassName(cls), name, StringComparison.OrdinalIgnoreCase);
    }

    public static TClass ClassParent(TClass cls) {
      Type parent = ClassInfo(cls).BaseType;
      return parent == null ? null : ClassOf(parent);
    }

    public static Type ClassInfo(TClass cls) {
      return Type.GetTypeFromHandle(cls.FInstanceTypeHandle);
    }

    public static bool InheritsFrom(TClass cls, TClass ancestor) {
      return ClassInfo(ancestor).IsAssignableFrom(ClassInfo(cls));
    }

    public static MemberInfo MethodAddress(TClass cls, string name) {
      return ClassInfo(cls).GetMethod(name, AllMembers);
    }

    public static string MethodName(TClass cls, MemberInfo code) {
      return code == null ? "" : code.Name;
    }

    public static object FieldAddress(object obj, string name) {
      return obj.GetType().GetField(name, AllMembers);
    }

    /// <summary>
    /// No class here declares a message method, so every message goes to TObject's default
    /// handler, which ignores it.
    /// </summary>
    public static void Dispatch(object obj, ref object message) {
    }

    private static TClass ClassOf(Type type) {
      TClass cls = new TClass();
      cls.FInstanceTypeHandle = type.TypeHandle;
      return cls;
    }
  }
}

namespace Borland.Delphi.Units {
  /// <summary>
  /// The System unit; s holds the exception that an except block is handling.
  /// </summary>
  public sealed class System {
    public static global::System.Exception s;
  }
}
