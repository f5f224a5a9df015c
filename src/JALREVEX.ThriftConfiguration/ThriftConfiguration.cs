/*
 * Defines Thrift-serializable records for card configuration: a Desfire card with its files and
 * access rights, an iClass card, a result wrapper around a card-info struct, and two exception
 * types that each carry an error code. Every Read loops over field headers until the Stop marker,
 * dispatches on field ID and wire type, and skips mismatched or unknown fields. Each Write emits
 * fields in ascending ID order and ends with a stop marker. Optional fields are tracked by a
 * nested Isset struct whose flags the property setters raise. Required fields are checked with
 * local flags after the struct ends. Nested structs and list elements call their own Read or Write
 * on the same protocol, so one call on the outer object walks the whole tree.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{

  /// <summary>
  /// CONF_DESFIRE:structure of a Mifare desfire card
  /// </summary>
  [Serializable]
  public class Cls_desfire_card : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Optional fields have backing fields so that their setters can raise the matching __isset
    /// flag. Write and ToString look at those flags, not at the values, to decide what to include.
    /// </summary>
    private int _master_picc_key;
    private Cls_algo _algo;
    private Cls_diversify_algo _diversify;
    private sbyte _picc_key_settings;

    /// <summary>
    /// This is a public mutable struct field, so a caller can clear a flag directly, as in
    /// card.__isset.algo = false, to keep Algo out of the next Write while its value stays.
    /// Assigning a property always raises its flag, even when the value is zero or the default.
    /// </summary>
    public Isset __isset;

    public int Master_picc_key
    {
      get
      {
        return _master_picc_key;
      }
      set
      {
        __isset.master_picc_key = true;
        this._master_picc_key = value;
      }
    }

    public Cls_algo Algo
    {
      get
      {
        return _algo;
      }
      set
      {
        __isset.algo = true;
        this._algo = value;
      }
    }

    public Cls_diversify_algo Diversify
    {
      get
      {
        return _diversify;
      }
      set
      {
        __isset.diversify = true;
        this._diversify = value;
      }
    }

    public sbyte Picc_key_settings
    {
      get
      {
        return _picc_key_settings;
      }
      set
      {
        __isset.picc_key_settings = true;
        this._picc_key_settings = value;
      }
    }

    /// <summary>
    /// This required field has no flag. Read throws unless field 5 arrives, and Write always emits
    /// it, so it must be non-null before Write is called.
    /// </summary>
    public List<Cls_desfire_application> Applications { get; set; }

    public Cls_desfire_card()
    {
    }

    /// <summary>
    /// Takes only the required field. The optional fields stay unflagged, and are left out by
    /// Write, until their setters are used.
    /// </summary>
    public Cls_desfire_card(List<Cls_desfire_application> applications) : this()
    {
      this.Applications = applications;
    }

    /// <summary>
    /// Fields may arrive in any order. Each pass reads one header and dispatches on its ID, and the
    /// loop ends at the Stop marker. Only the presence of field 5 is enforced afterwards.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_applications = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // If the ID matches but the wire type does not, the field is skipped rather than
            // rejected. The property then keeps whatever value and flag it had before the call.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Master_picc_key = iprot.ReadI32();
            } else { 
              // Skip consumes the whole value according to its wire type, so the next
              // ReadFieldBegin starts at a real header.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The int is cast straight to the enum. C# does not check that the number names a
              // defined member, so unknown values come through unchanged.
              Algo = (Cls_algo)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Diversify = (Cls_diversify_algo)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // ReadByte yields a signed byte to match the sbyte property, so a stored 0xFF
              // arrives as -1.
              Picc_key_settings = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 5 appears twice only the last
                // list survives.
                Applications = new List<Cls_desfire_application>();
                Thrift.Protocol.TList list = iprot.ReadListBegin();
                // The count comes from the list header that Write records. A count of zero leaves
                // an empty, non-null list, which still counts as present.
                for( int index = 0; index < list.Count; ++index)
                {
                  Cls_desfire_application application = new Cls_desfire_application();
                  // Each element reads its own struct from the same stream, leaving it positioned
                  // at the next element or at the list end.
                  application.Read(iprot);
                  Applications.Add(application);
                }
                iprot.ReadListEnd();
              }
              isset_applications = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so data that carries extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd and ReadStructEnd pair with their Begin calls to keep the protocol's
        // nesting balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The check runs only after the stop marker and the struct end. A missing or wrongly typed
      // field 5 therefore raises INVALID_DATA after the whole struct has been consumed.
      if (!isset_applications)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_desfire_card");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, with its Name, Type and ID all reset before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Optional fields are written only when flagged, in ascending ID order. An unflagged field
      // is simply absent on the wire.
      if (__isset.master_picc_key) {
        field.Name = "master_picc_key";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Master_picc_key);
        oprot.WriteFieldEnd();
      }
      if (__isset.algo) {
        field.Name = "algo";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Algo);
        oprot.WriteFieldEnd();
      }
      if (__isset.diversify) {
        field.Name = "diversify";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Diversify);
        oprot.WriteFieldEnd();
      }
      if (__isset.picc_key_settings) {
        field.Name = "picc_key_settings";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Picc_key_settings);
        oprot.WriteFieldEnd();
      }
      // Field 5 is written unconditionally. Its Count is read for the list header, so Applications
      // must not be null.
      field.Name = "applications";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The header records element type Struct and the element count that Read's loop relies on.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Applications.Count));
        foreach (Cls_desfire_application application in Applications)
        {
          application.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // The stop marker ends the field sequence that Read's loop waits for.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists the flagged optional fields and then Applications, with __first deciding whether a
    /// separator goes first. With only Algo flagged the text is Cls_desfire_card(Algo:
    /// &lt;value&gt;, Applications: ...).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_desfire_card(");
      bool __first = true;
      if (__isset.master_picc_key) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Master_picc_key: ");
        __sb.Append(Master_picc_key);
      }
      if (__isset.algo) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Algo: ");
        __sb.Append(Algo);
      }
      if (__isset.diversify) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Diversify: ");
        __sb.Append(Diversify);
      }
      if (__isset.picc_key_settings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Picc_key_settings: ");
        __sb.Append(Picc_key_settings);
      }
      if(!__first) { __sb.Append(", "); }
      __sb.Append("Applications: ");
      // Appending the list calls its ToString, which gives the list's type name, not its elements.
      __sb.Append(Applications);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Only the four optional fields have flags. Applications has none because it is always
    /// written.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool master_picc_key;
      public bool algo;
      public bool diversify;
      public bool picc_key_settings;
    }
  }

  /// <summary>
  /// CONF_DESFIRE:Definition of Desfire regular application file
  /// </summary>
  [Serializable]
  public class Cls_desfire_file : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Only File, the single optional field, has a backing field and a flag. Id, Security and
    /// Access_rights are required and always written.
    /// </summary>
    private byte[] _file;

    public Isset __isset;

    /// <summary>
    /// ID of the Desfire card application file
    /// </summary>
    public sbyte Id { get; set; }

    /// <summary>
    /// Communication mode of the Desfire card application file
    /// </summary>
    public Cls_desfire_file_security Security { get; set; }

    /// <summary>
    /// Desfire card application file permissions
    /// </summary>
    public Cls_desfire_file_access_rights Access_rights { get; set; }

    /// <summary>
    /// The data to write into the Desfire card application file
    /// </summary>
    public byte[] File
    {
      get
      {
        return _file;
      }
      set
      {
        __isset.file = true;
        this._file = value;
      }
    }

    public Cls_desfire_file()
    {
    }

    /// <summary>
    /// Sets the three required fields. File stays unflagged and is left out of Write until it is
    /// assigned.
    /// </summary>
    public Cls_desfire_file(sbyte id, Cls_desfire_file_security security, Cls_desfire_file_access_rights access_rights) : this()
    {
      this.Id = id;
      this.Security = security;
      this.Access_rights = access_rights;
    }

    /// <summary>
    /// The three required fields are tracked with local flags and checked in ID order after the
    /// stop marker, so the first one missing triggers the exception.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_id = false;
      bool isset_security = false;
      bool isset_access_rights = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // The local flag is set only in the branch where the type matches, so a field 1 of
              // the wrong type counts as missing.
              Id = iprot.ReadByte();
              isset_id = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Security = (Cls_desfire_file_security)iprot.ReadI32();
              isset_security = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new access-rights instance reads itself from the stream, and that Read in turn
              // demands all four of its own fields.
              Access_rights = new Cls_desfire_file_access_rights();
              Access_rights.Read(iprot);
              isset_access_rights = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Thrift carries binary data under the String wire type, which is why the check is
              // for String.
              File = iprot.ReadBinary();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_id)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_security)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_access_rights)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Required fields are written even if never assigned, with default values such as Id 0.
    /// Access_rights must be non-null because its Write is called directly.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_desfire_file");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "id";
      field.Type = Thrift.Protocol.TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Id);
      oprot.WriteFieldEnd();
      field.Name = "security";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Security);
      oprot.WriteFieldEnd();
      field.Name = "access_rights";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Access_rights.Write(oprot);
      oprot.WriteFieldEnd();
      // Both the flag and a non-null array are needed, so assigning null to File raises the flag
      // but still leaves field 4 out.
      if (File != null && __isset.file) {
        field.Name = "file";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(File);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_desfire_file(");
      // The required fields are always printed, and File only under the same condition Write uses.
      __sb.Append(", Id: ");
      __sb.Append(Id);
      __sb.Append(", Security: ");
      __sb.Append(Security);
      __sb.Append(", Access_rights: ");
      // Access_rights is shown as <null> when unset instead of being dereferenced.
      __sb.Append(Access_rights== null ? "<null>" : Access_rights.ToString());
      if (File != null && __isset.file) {
        __sb.Append(", File: ");
        // Appending a byte array prints its type name, not its bytes.
        __sb.Append(File);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    [Serializable]
    public struct Isset {
      public bool file;
    }
  }

  /// <summary>
  /// CONF_DESFIRE:Access rights of a Desfire regular application file
  /// </summary>
  [Serializable]
  public class Cls_desfire_file_access_rights : Thrift.Protocol.TBase
  {

    /// <summary>
    /// Key needed to read
    /// </summary>
    public Cls_desfire_app_key Read_access { get; set; }

    /// <summary>
    /// Key needed to write
    /// </summary>
    public Cls_desfire_app_key Write_access { get; set; }

    /// <summary>
    /// Key needed to read and write
    /// </summary>
    public Cls_desfire_app_key Read_write_access { get; set; }

    /// <summary>
    /// Key needed to change permissions
    /// </summary>
    public Cls_desfire_app_key Chmod_access { get; set; }

    public Cls_desfire_file_access_rights()
    {
    }

    /// <summary>
    /// Fills all four required permissions. Each is a Cls_desfire_app_key value that travels on the
    /// wire as a 32-bit integer.
    /// </summary>
    public Cls_desfire_file_access_rights(Cls_desfire_app_key read_access, Cls_desfire_app_key write_access, Cls_desfire_app_key read_write_access, Cls_desfire_app_key chmod_access) : this()
    {
      this.Read_access = read_access;
      this.Write_access = write_access;
      this.Read_write_access = read_write_access;
      this.Chmod_access = chmod_access;
    }

    /// <summary>
    /// All four fields are required. Each local flag is set only when its ID arrives with the I32
    /// type, and the checks after ReadStructEnd throw for the first one absent.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_read_access = false;
      bool isset_write_access = false;
      bool isset_read_write_access = false;
      bool isset_chmod_access = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Like the other enum fields, the integer is cast without any range check.
              Read_access = (Cls_desfire_app_key)iprot.ReadI32();
              isset_read_access = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Write_access = (Cls_desfire_app_key)iprot.ReadI32();
              isset_write_access = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Read_write_access = (Cls_desfire_app_key)iprot.ReadI32();
              isset_read_write_access = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Chmod_access = (Cls_desfire_app_key)iprot.ReadI32();
              isset_chmod_access = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_read_access)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_write_access)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_read_write_access)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_chmod_access)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// There are no flags here, so all four fields are written every time, with IDs 1 to 4, each as
    /// the integer value of its key.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_desfire_file_access_rights");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "read_access";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Read_access);
      oprot.WriteFieldEnd();
      field.Name = "write_access";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Write_access);
      oprot.WriteFieldEnd();
      field.Name = "read_write_access";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Read_write_access);
      oprot.WriteFieldEnd();
      field.Name = "chmod_access";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Chmod_access);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_desfire_file_access_rights(");
      __sb.Append(", Read_access: ");
      __sb.Append(Read_access);
      __sb.Append(", Write_access: ");
      __sb.Append(Write_access);
      __sb.Append(", Read_write_access: ");
      __sb.Append(Read_write_access);
      __sb.Append(", Chmod_access: ");
      __sb.Append(Chmod_access);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// CONF_ICLASS: Structure of an iClass SR/SE card*
  /// </summary>
  [Serializable]
  public class Cls_iclass_card : Thrift.Protocol.TBase
  {
    /// <summary>
    /// All six fields are optional, and each has a backing field so that its setter can raise its
    /// flag.
    /// </summary>
    private sbyte _page_offset;
    private sbyte _book_number;
    private short _book_layout;
    private bool _diversify;
    private byte[] _file;
    private short _nb_blocks;

    /// <summary>
    /// The flags are public, so a caller can unflag a field to keep it out of Write and ToString.
    /// </summary>
    public Isset __isset;

    public sbyte Page_offset
    {
      get
      {
        return _page_offset;
      }
      set
      {
        __isset.page_offset = true;
        this._page_offset = value;
      }
    }

    public sbyte Book_number
    {
      get
      {
        return _book_number;
      }
      set
      {
        __isset.book_number = true;
        this._book_number = value;
      }
    }

    public short Book_layout
    {
      get
      {
        return _book_layout;
      }
      set
      {
        __isset.book_layout = true;
        this._book_layout = value;
      }
    }

    public bool Diversify
    {
      get
      {
        return _diversify;
      }
      set
      {
        __isset.diversify = true;
        this._diversify = value;
      }
    }

    public byte[] File
    {
      get
      {
        return _file;
      }
      set
      {
        __isset.file = true;
        this._file = value;
      }
    }

    public short Nb_blocks
    {
      get
      {
        return _nb_blocks;
      }
      set
      {
        __isset.nb_blocks = true;
        this._nb_blocks = value;
      }
    }

    /// <summary>
    /// Only a parameterless constructor exists because nothing is required. A new instance writes
    /// just the stop marker.
    /// </summary>
    public Cls_iclass_card()
    {
    }

    /// <summary>
    /// There is no required-field check, so an empty struct reads successfully. Read only sets
    /// flags and never clears them, so on a reused instance any field absent from the stream keeps
    /// its earlier value and flag.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Page_offset = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Book_number = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Book_layout and Nb_blocks travel as 16-bit integers, while Page_offset and
            // Book_number travel as single signed bytes.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Book_layout = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Diversify is a bool here, unlike the enum of the same name on the Desfire card.
              Diversify = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              // File arrives under the String wire type, as Thrift uses for binary.
              File = iprot.ReadBinary();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Nb_blocks = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Each field is emitted only when flagged. File also needs a non-null array, as in
    /// Cls_desfire_file.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_iclass_card");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.page_offset) {
        field.Name = "page_offset";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Page_offset);
        oprot.WriteFieldEnd();
      }
      if (__isset.book_number) {
        field.Name = "book_number";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Book_number);
        oprot.WriteFieldEnd();
      }
      if (__isset.book_layout) {
        field.Name = "book_layout";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Book_layout);
        oprot.WriteFieldEnd();
      }
      if (__isset.diversify) {
        field.Name = "diversify";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Diversify);
        oprot.WriteFieldEnd();
      }
      if (File != null && __isset.file) {
        field.Name = "file";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(File);
        oprot.WriteFieldEnd();
      }
      if (__isset.nb_blocks) {
        field.Name = "nb_blocks";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Nb_blocks);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses the same conditions as Write, so the text lists exactly the fields Write would send.
    /// With nothing flagged it is Cls_iclass_card().
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_iclass_card(");
      bool __first = true;
      if (__isset.page_offset) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Page_offset: ");
        __sb.Append(Page_offset);
      }
      if (__isset.book_number) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Book_number: ");
        __sb.Append(Book_number);
      }
      if (__isset.book_layout) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Book_layout: ");
        __sb.Append(Book_layout);
      }
      if (__isset.diversify) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Diversify: ");
        __sb.Append(Diversify);
      }
      if (File != null && __isset.file) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("File: ");
        __sb.Append(File);
      }
      if (__isset.nb_blocks) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Nb_blocks: ");
        __sb.Append(Nb_blocks);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// There is one flag per field, matched by name to the properties.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool page_offset;
      public bool book_number;
      public bool book_layout;
      public bool diversify;
      public bool file;
      public bool nb_blocks;
    }
  }

  /// <summary>
  /// Structure containing a result.
  /// </summary>
  [Serializable]
  public class Cls_info : Thrift.Protocol.TBase
  {

    /// <summary>
    /// This nested struct is required. Write calls its Write directly, so it must be set before
    /// serializing.
    /// </summary>
    public Cls_card_info Card_info { get; set; }

    public Cls_info()
    {
    }

    public Cls_info(Cls_card_info card_info) : this()
    {
      this.Card_info = card_info;
    }

    /// <summary>
    /// Field 1 must arrive as a Struct. The nested Cls_card_info reads itself from the same stream
    /// before the loop resumes.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_card_info = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Card_info = new Cls_card_info();
              Card_info.Read(iprot);
              isset_card_info = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // A stream without a well-typed field 1 fails here, after the struct has been fully
      // consumed.
      if (!isset_card_info)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_info");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "card_info";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // A null Card_info cannot be written, because its own Write is called on it.
      Card_info.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_info(");
      __sb.Append(", Card_info: ");
      // Card_info is printed as <null> when unset instead of being dereferenced.
      __sb.Append(Card_info== null ? "<null>" : Card_info.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Invalid_card_type_error exception .
  /// </summary>
  [Serializable]
  public class Cls_invalid_card_type_error : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// This is the only field and it is required. It travels as a 32-bit integer and is cast back
    /// to Generic_error_code on read.
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    /// <summary>
    /// The class derives from Thrift.TException, so an instance can be thrown as well as
    /// serialized.
    /// </summary>
    public Cls_invalid_card_type_error()
    {
    }

    public Cls_invalid_card_type_error(Generic_error_code err_code) : this()
    {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Fills Err_code from field 1. A stream without that field throws TProtocolException rather
    /// than yielding a default code.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Err_code is always written, so a default-constructed error sends the code whose integer
    /// value is 0.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_invalid_card_type_error");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "err_code";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_invalid_card_type_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Invalid_key_error exception .
  /// </summary>
  [Serializable]
  public class Cls_invalid_key_error : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Has the same shape as Cls_invalid_card_type_error: one required code that travels as a
    /// 32-bit integer. Only the struct name used in Write and ToString differs.
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    public Cls_invalid_key_error()
    {
    }

    public Cls_invalid_key_error(Generic_error_code err_code) : this()
    {
      this.Err_code = err_code;
    }

    /// <summary>
    /// If field 1 is missing or has the wrong type, the error fails to read with INVALID_DATA
    /// instead of producing a default code.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast accepts any integer, including values that name no member of
              // Generic_error_code.
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Always writes the single code field followed by the stop marker, whatever value Err_code
    /// holds.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Cls_invalid_key_error");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "err_code";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_invalid_key_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
