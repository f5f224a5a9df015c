// Stand-in for the terminal SDK's native library (maci_dotnet_native): its object model.
// Plain stand-in in managed code. Native objects live in a handle table: new_X makes an object and returns its
// handle, delete_X frees the handle, X_SetY stores a value that X_GetY returns, vectors are lists. Values are
// copied where the C++ API copies them (setters, vector Add, getters of objects). Errors go to the wrapper
// through SWIGPendingException as the wrapper's own exception types. What the terminal does is in MaciTerminal.cs.
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// A native object: its SWIG type name, its values by name and, for vectors and maps, its elements.
/// </summary>
internal sealed class NativeObject {
  public readonly string Type;
  public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
  public readonly List<object> Items;

  public NativeObject(string type) {
    Type = type;
    if (type != null && (type.EndsWith("Vector") || type.EndsWith("Map") || type == "ParameterSet")) Items = new List<object>();
  }

  public T Get<T>(string name) {
    object value;
    return (T)MaciNative.Convert(Values.TryGetValue(MaciNative.Key(name), out value) ? value : null, typeof(T));
  }

  public NativeObject Set(string name, object value) {
    Values[MaciNative.Key(name)] = MaciNative.Copy(value);
    return this;
  }

  public NativeObject Clone() {
    NativeObject copy = new NativeObject(Type);
    foreach (KeyValuePair<string, object> entry in Values) copy.Values[entry.Key] = MaciNative.Copy(entry.Value);
    if (Items != null) foreach (object item in Items) copy.Items.Add(MaciNative.Copy(item));
    return copy;
  }
}

/// <summary>
/// The arguments of one native call, already resolved from handles to objects.
/// </summary>
internal sealed class NativeCall {
  public string Member;
  public string Class;
  public string Operation;
  public string ResultType;
  public object[] Args;

  public NativeObject Self { get { return Args.Length > 0 ? Args[0] as NativeObject : null; } }
  public T Arg<T>(int index) { return (T)MaciNative.Convert(Args[index], typeof(T)); }
  public NativeObject Obj(int index) { return Args[index] as NativeObject; }
}

internal static partial class MaciNative {
  private static readonly Dictionary<long, object> handles = new Dictionary<long, object>();
  private static long nextHandle = 0x10000;
  private static readonly Dictionary<string, Func<NativeCall, object>> operations = new Dictionary<string, Func<NativeCall, object>>();

  internal static string Key(string name) {
    return name.Replace("_", "").ToLowerInvariant();
  }

  internal static object Copy(object value) {
    NativeObject obj = value as NativeObject;
    return obj != null && obj.Type != "Terminal" ? obj.Clone() : value;
  }

  internal static object Convert(object value, Type type) {
    if (value == null) return type == typeof(string) ? "" : (type.IsValueType ? Activator.CreateInstance(type) : null);
    if (type.IsInstanceOfType(value)) return value;
    if (type.IsEnum) return Enum.ToObject(type, value);
    if (value is Enum) value = System.Convert.ToInt64(value);
    return System.Convert.ChangeType(value, type);
  }

  internal static IntPtr Alloc(object obj) {
    if (obj == null) return IntPtr.Zero;
    lock (handles) {
      long handle = nextHandle++;
      handles[handle] = obj;
      return new IntPtr(handle);
    }
  }

  internal static object Resolve(IntPtr ptr) {
    if (ptr == IntPtr.Zero) return null;
    lock (handles) {
      object obj;
      if (!handles.TryGetValue(ptr.ToInt64(), out obj)) throw new MaciArgumentException("Invalid native object handle");
      return obj;
    }
  }

  private static void Free(IntPtr ptr) {
    object obj;
    lock (handles) {
      if (!handles.TryGetValue(ptr.ToInt64(), out obj)) return;
      handles.Remove(ptr.ToInt64());
    }
    // Deleting a Terminal closes its connection.
    NativeObject terminal = obj as NativeObject;
    if (terminal != null && terminal.Type == "Terminal") ((IDisposable)terminal.Values["link"]).Dispose();
  }

  /// <summary>
  /// Entry of every native call: resolves the handles, runs the operation and turns its error into the
  /// pending exception the wrapper rethrows.
  /// </summary>
  internal static T Call<T>(string member, string resultType, params object[] args) {
    try {
      NativeCall call = new NativeCall();
      call.Member = member;
      call.ResultType = resultType;
      string names = null;
      if (member.StartsWith("new_")) {
        names = (string)args[0];
        object[] rest = new object[args.Length - 1];
        Array.Copy(args, 1, rest, 0, rest.Length);
        args = rest;
      }
      call.Args = new object[args.Length];
      for (int i = 0; i < args.Length; i++)
        call.Args[i] = args[i] is HandleRef ? Resolve(((HandleRef)args[i]).Handle) : args[i];
      string name = member;
      int swig = name.IndexOf("__SWIG_");
      if (swig > 0) name = name.Substring(0, swig);
      int split = name.IndexOf('_');
      call.Class = split > 0 ? name.Substring(0, split) : name;
      call.Operation = split > 0 ? name.Substring(split + 1) : name;
      object result = Run(call, names, args);
      if (typeof(T) == typeof(IntPtr)) {
        if (result is IntPtr) return (T)result;
        return (T)(object)Alloc(result);
      }
      return (T)Convert(result, typeof(T));
    } catch (MaciException e) {
      maci_dotnet_nativePINVOKE.SWIGPendingException.Set(e);
    } catch (Exception e) {
      maci_dotnet_nativePINVOKE.SWIGPendingException.Set(new MaciException(e.Message, e));
    }
    return default(T);
  }

  /// <summary>
  /// Builds the wrapper of the object's own type (e.g. Ma5gFileDetails for a FileDetails), as SWIG's
  /// downcasting factories do.
  /// </summary>
  internal static T Concrete<T>(IntPtr ptr, bool owner) where T : class {
    if (ptr == IntPtr.Zero) return null;
    NativeObject obj = Resolve(ptr) as NativeObject;
    Type type = obj == null ? null : typeof(T).Assembly.GetType(typeof(T).Namespace + "." + obj.Type);
    if (type == null || !typeof(T).IsAssignableFrom(type)) type = typeof(T);
    return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { ptr, owner }, null);
  }

  private static object Run(NativeCall call, string names, object[] raw) {
    Func<NativeCall, object> operation;
    if (operations.TryGetValue(call.Member, out operation) || operations.TryGetValue(call.Class + "_" + call.Operation, out operation))
      return operation(call);
    string op = call.Operation;
    if (call.Class == "new") return New(op, names, call);
    if (call.Class == "delete") { Free(((HandleRef)raw[0]).Handle); return null; }
    if (op == "SWIGUpcast") return raw[0];
    if (op == "SWIGSmartPtrUpcast") return Alloc(Resolve((IntPtr)raw[0]));
    if (op == "Repeat") return VectorOperation(call, new NativeObject(call.Class), op);
    if (op == "director_connect") { call.Self.Values["director"] = call.Args[1]; return null; }
    NativeObject self = call.Self;
    if (self == null) throw new MaciArgumentException("Null native object in " + call.Member);
    if (self.Items != null) return VectorOperation(call, self, op);
    if (self.Type == "Terminal" || self.Values.ContainsKey("terminal"))
      return TerminalOperation(call);
    return ValueOperation(call, self, op);
  }

  private static object New(string type, string names, NativeCall call) {
    NativeObject obj = new NativeObject(type);
    if (obj.Items != null) {
      if (call.Args.Length == 1 && call.Args[0] is NativeObject) obj.Items.AddRange(((NativeObject)call.Args[0]).Clone().Items);
      return obj;
    }
    string[] keys = string.IsNullOrEmpty(names) ? new string[0] : names.Split('|');
    for (int i = 0; i < call.Args.Length && i < keys.Length; i++)
      if (keys[i].Length > 0) obj.Set(keys[i], call.Args[i]);
    return Construct(obj);
  }

  /// <summary>
  /// Get/Set/Is...Set/Has.../Reset and member variables of a plain value object.
  /// </summary>
  private static object ValueOperation(NativeCall call, NativeObject self, string op) {
    int n = call.Args.Length;
    if (op.EndsWith("_get") && n == 1) return GetValue(call, self, op.Substring(0, op.Length - 4));
    if (op.EndsWith("_set") && n == 2) { self.Set(op.Substring(0, op.Length - 4), call.Args[1]); return null; }
    if (op.StartsWith("Is") && op.EndsWith("Set") && n == 1) return self.Values.ContainsKey(Key(op.Substring(2, op.Length - 5)));
    if (op.StartsWith("Has") && n == 1) return self.Values.ContainsKey(Key(op.Substring(3)));
    if (op.StartsWith("Get") && n == 1) return GetValue(call, self, op.Substring(3));
    if (op.StartsWith("Set") && n == 2) { self.Set(op.Substring(3), call.Args[1]); return null; }
    if (op.StartsWith("Set") && n > 2) {
      // Setters that take several values (e.g. SetBioData) keep each under the setter's name and position.
      for (int i = 1; i < n; i++) self.Set(op.Substring(3) + (i == 1 ? "" : i.ToString()), call.Args[i]);
      return null;
    }
    if (op == "Reset" && n == 1) { self.Values.Clear(); return null; }
    throw NotSupported(call);
  }

  private static object GetValue(NativeCall call, NativeObject self, string name) {
    object value;
    if (self.Values.TryGetValue(Key(name), out value)) return Copy(value);
    return call.ResultType != null ? Construct(new NativeObject(call.ResultType)) : null;
  }

  private static object VectorOperation(NativeCall call, NativeObject self, string op) {
    List<object> items = self.Items;
    object[] args = call.Args;
    switch (op) {
      case "size": return (uint)items.Count;
      case "capacity": return (uint)items.Capacity;
      // reserve is a no-op in this stub, so capacity keeps the list's own value, unlike
      // std::vector::reserve, which raises the capacity to at least the requested count.
      case "reserve": return null;
      case "Clear": items.Clear(); return null;
      case "Add": items.Add(Copy(args[1])); return null;

      case "getitemcopy": CheckIndex(items, call.Arg<int>(1), false); return Copy(items[call.Arg<int>(1)]);
      case "getkey": CheckIndex(items, call.Arg<int>(1), false); return ((KeyValuePair<object, object>)items[call.Arg<int>(1)]).Key;
      case "getitem" when self.Type.EndsWith("Map"):
        foreach (KeyValuePair<object, object> entry in items) if (Equals(System.Convert.ToInt32(entry.Key), call.Arg<int>(1))) return entry.Value;
        throw new MaciArgumentException("Key not found");
      case "getitem": {
        CheckIndex(items, call.Arg<int>(1), false);
        object item = items[call.Arg<int>(1)];
        // An element object is lent to the wrapper, which does not own it; values are returned as they are.
        return item is NativeObject ? Alloc(item) : item;
      }
      case "setitem": CheckIndex(items, call.Arg<int>(1), false); items[call.Arg<int>(1)] = Copy(args[2]); return null;
      case "Insert": CheckIndex(items, call.Arg<int>(1), true); items.Insert(call.Arg<int>(1), Copy(args[2])); return null;
      case "RemoveAt": CheckIndex(items, call.Arg<int>(1), false); items.RemoveAt(call.Arg<int>(1)); return null;
      case "Contains": return items.Exists(x => Equals(x, args[1]));
      case "IndexOf": return items.FindIndex(x => Equals(x, args[1]));
      case "LastIndexOf": return items.FindLastIndex(x => Equals(x, args[1]));
      case "Remove": return items.Remove(items.Find(x => Equals(x, args[1])));
      case "AddRange": items.AddRange(((NativeObject)args[1]).Clone().Items); return null;
      case "InsertRange": CheckIndex(items, call.Arg<int>(1), true); items.InsertRange(call.Arg<int>(1), ((NativeObject)args[2]).Clone().Items); return null;
      case "SetRange": {
        List<object> values = ((NativeObject)args[2]).Clone().Items;
        int index = call.Arg<int>(1);
        if (index < 0 || index + values.Count > items.Count) throw new MaciArgumentException("index");
        for (int i = 0; i < values.Count; i++) items[index + i] = values[i];
        return null;
      }
      case "GetRange": {
        NativeObject range = new NativeObject(self.Type);
        range.Items.AddRange(items.GetRange(call.Arg<int>(1), call.Arg<int>(2)));
        return range.Clone();
      }
      case "RemoveRange": items.RemoveRange(call.Arg<int>(1), call.Arg<int>(2)); return null;
      case "Reverse": if (args.Length == 1) items.Reverse(); else items.Reverse(call.Arg<int>(1), call.Arg<int>(2)); return null;
      case "Repeat": {
        NativeObject repeated = new NativeObject(call.Class);
        for (int i = 0; i < call.Arg<int>(1); i++) repeated.Items.Add(Copy(args[0]));
        return repeated;
      }
    }
    throw NotSupported(call);
  }

  private static void CheckIndex(List<object> items, int index, bool end) {
    if (index < 0 || index > items.Count || (!end && index == items.Count)) throw new MaciArgumentException("Index out of range");
  }

  internal static MaciException NotSupported(NativeCall call) {
    return new TerminalException(call.Member + " is not supported by the stand-in terminal", StatusValue.TERMINAL_OPERATION_NOT_SUPPORTED_ERROR);
  }
}

}
