/*
 * Defines the Thrift request and result structures for a group of file commands: loading a file,
 * fetching a file's contents, listing file names by type, and erasing a file. Every property
 * setter also raises a matching flag in a nested Isset struct. Read, Write and ToString check
 * those flags to decide which fields are present. Read walks the field headers until the stop
 * marker, dispatching on field ID and skipping any field whose ID is unknown or whose wire type
 * does not match. The request writers emit their single field when it is set, while each result
 * writer emits at most one field, the first flagged one in its priority order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift;
using Thrift.Protocol;


    /// <summary>
    /// Generic command
    /// </summary>
    public partial class Generic_commands {

      public partial class file_load_result : TBase
      {
        /// <summary>
        /// Assigning this property also sets __isset.invalid_file_ext_xcept, even when the value is
        /// null. Write and ToString rely on that flag to decide whether field 4 exists.
        /// </summary>
        public Invalid_file_extension_error Invalid_file_ext_xcept
        {
          get
          {
            return _invalid_file_ext_xcept;
          }
          set
          {
            __isset.invalid_file_ext_xcept = true;
            this._invalid_file_ext_xcept = value;
          }
        }

        /// <summary>
        /// The setter raises the SD_card_not_found_xcept flag, which Write tests before the value
        /// when deciding whether field 5 is written.
        /// </summary>
        public SD_card_not_found SD_card_not_found_xcept
        {
          get
          {
            return _SD_card_not_found_xcept;
          }
          set
          {
            __isset.SD_card_not_found_xcept = true;
            this._SD_card_not_found_xcept = value;
          }
        }

        /// <summary>
        /// Backs field 6. Assigning through this setter, rather than touching the backing field,
        /// keeps the Isset flag in step with the value.
        /// </summary>
        public Generic_error Generic_xcept
        {
          get
          {
            return _generic_xcept;
          }
          set
          {
            __isset.generic_xcept = true;
            this._generic_xcept = value;
          }
        }

        /// <summary>
        /// Field 7 is the last alternative in Write's chain, so it is serialized only when no
        /// lower-numbered field's flag is set.
        /// </summary>
        public Invalid_argument_error Invalid_argument_xcept
        {
          get
          {
            return _invalid_argument_xcept;
          }
          set
          {
            __isset.invalid_argument_xcept = true;
            this._invalid_argument_xcept = value;
          }
        }

        /// <summary>
        /// The constructor leaves every Isset flag false, so a fresh instance serializes as an
        /// empty struct holding only the stop marker.
        /// </summary>
        public file_load_result()
        {
        }

        /// <summary>
        /// Fills the properties from the protocol one field header at a time. Each assignment goes
        /// through a setter, so after reading, the Isset flags show which fields arrived. If the
        /// same ID appears twice, the later value replaces the earlier one.
        /// </summary>
        public void Read(TProtocol iprot)
        {
          iprot.ReadStructBegin();
          TField tfield = iprot.ReadFieldBegin();
          // A field type of 0 is the Thrift stop marker that closes the struct's field list, so
          // the loop runs until it reaches the marker that Write emits with WriteFieldStop.
          while ((int) tfield.Type != 0)
          {
            // The field ID, not the field name, selects the target property. IDs 1 to 7 match the
            // IDs that Write assigns, in the same order.
            switch (tfield.ID)
            {
              case 1:
                // The ID alone is not enough: a field with ID 1 but a non-struct wire type is
                // skipped instead of parsed, so the stream stays aligned and the property keeps
                // its current value.
                if (tfield.Type == TType.Struct)
                {
                  this.File_inexistent_xcept = new File_inexistent_error();
                  this.File_inexistent_xcept.Read(iprot);
                  break;
                }
                // Skip consumes the whole value for the declared wire type, however deeply nested,
                // so the next ReadFieldBegin lands on a real header.
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 2:
                if (tfield.Type == TType.Struct)
                {
                  this.File_large_xcept = new File_too_large_error();
                  this.File_large_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 3:
                if (tfield.Type == TType.Struct)
                {
                  this.File_name_missing_xcept = new File_name_missing_error();
                  this.File_name_missing_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 4:
                if (tfield.Type == TType.Struct)
                {
                  this.Invalid_file_ext_xcept = new Invalid_file_extension_error();
                  this.Invalid_file_ext_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 5:
                if (tfield.Type == TType.Struct)
                {
                  this.SD_card_not_found_xcept = new SD_card_not_found();
                  this.SD_card_not_found_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 6:
                if (tfield.Type == TType.Struct)
                {
                  this.Generic_xcept = new Generic_error();
                  this.Generic_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 7:
                if (tfield.Type == TType.Struct)
                {
                  this.Invalid_argument_xcept = new Invalid_argument_error();
                  this.Invalid_argument_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              // IDs not listed above are consumed and discarded rather than rejected, so a struct
              // carrying extra fields still reads without error.
              default:
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
            }
            // ReadFieldEnd must close every field, including skipped ones, before the next header
            // is read.
            iprot.ReadFieldEnd();
            tfield = iprot.ReadFieldBegin();
          }
          iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes at most one field. The if/else chain tests the flags in ID order 1 to 7 and stops
        /// at the first one that is set. For example, if Generic_xcept and Invalid_argument_xcept
        /// were both assigned, only field 6 is written. If a flag is set while its value is null,
        /// the chain still stops there and no field is written.
        /// </summary>
        public void Write(TProtocol oprot)
        {
          TStruct structure = new TStruct("file_load_result");
          oprot.WriteStructBegin(structure);
          TField field = new TField();
          // The flag is tested before the value, so it decides which branch is taken. The inner
          // null check only decides whether that branch writes anything.
          if (this.__isset.file_inexistent_xcept)
          {
            if (this.File_inexistent_xcept != null)
            {
              field.Name = "File_inexistent_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 1;
              oprot.WriteFieldBegin(field);
              this.File_inexistent_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.file_large_xcept)
          {
            if (this.File_large_xcept != null)
            {
              field.Name = "File_large_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 2;
              oprot.WriteFieldBegin(field);
              this.File_large_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.file_name_missing_xcept)
          {
            if (this.File_name_missing_xcept != null)
            {
              field.Name = "File_name_missing_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 3;
              oprot.WriteFieldBegin(field);
              this.File_name_missing_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.invalid_file_ext_xcept)
          {
            if (this.Invalid_file_ext_xcept != null)
            {
              field.Name = "Invalid_file_ext_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 4;
              oprot.WriteFieldBegin(field);
              this.Invalid_file_ext_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.SD_card_not_found_xcept)
          {
            if (this.SD_card_not_found_xcept != null)
            {
              field.Name = "SD_card_not_found_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 5;
              oprot.WriteFieldBegin(field);
              this.SD_card_not_found_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.generic_xcept)
          {
            if (this.Generic_xcept != null)
            {
              field.Name = "Generic_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 6;
              oprot.WriteFieldBegin(field);
              this.Generic_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.invalid_argument_xcept && this.Invalid_argument_xcept != null)
          {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = (short) 7;
            oprot.WriteFieldBegin(field);
            this.Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // The stop marker is written even when no field was, which gives an empty struct that
          // Read accepts and that leaves every flag false.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists every field whose flag is set and whose value is non-null, in ID order, whereas
        /// Write emits only one. With just File_large_xcept set, the text is
        /// "file_load_result(File_large_xcept: " followed by that error's own string and ")".
        /// </summary>
        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder("file_load_result(");
          // flag stays true until the first entry is appended, so ", " is placed only between
          // entries and never before the first.
          bool flag = true;
          if (this.File_inexistent_xcept != null && this.__isset.file_inexistent_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_inexistent_xcept: ");
            stringBuilder.Append((object) this.File_inexistent_xcept == null ? "<null>" : this.File_inexistent_xcept.ToString());
          }
          if (this.File_large_xcept != null && this.__isset.file_large_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_large_xcept: ");
            stringBuilder.Append((object) this.File_large_xcept == null ? "<null>" : this.File_large_xcept.ToString());
          }
          if (this.File_name_missing_xcept != null && this.__isset.file_name_missing_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_name_missing_xcept: ");
            stringBuilder.Append((object) this.File_name_missing_xcept == null ? "<null>" : this.File_name_missing_xcept.ToString());
          }
          if (this.Invalid_file_ext_xcept != null && this.__isset.invalid_file_ext_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Invalid_file_ext_xcept: ");
            stringBuilder.Append((object) this.Invalid_file_ext_xcept == null ? "<null>" : this.Invalid_file_ext_xcept.ToString());
          }
          if (this.SD_card_not_found_xcept != null && this.__isset.SD_card_not_found_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("SD_card_not_found_xcept: ");
            stringBuilder.Append((object) this.SD_card_not_found_xcept == null ? "<null>" : this.SD_card_not_found_xcept.ToString());
          }
          if (this.Generic_xcept != null && this.__isset.generic_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Generic_xcept: ");
            stringBuilder.Append((object) this.Generic_xcept == null ? "<null>" : this.Generic_xcept.ToString());
          }
          if (this.Invalid_argument_xcept != null && this.__isset.invalid_argument_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Invalid_argument_xcept: ");
            stringBuilder.Append((object) this.Invalid_argument_xcept == null ? "<null>" : this.Invalid_argument_xcept.ToString());
          }
          stringBuilder.Append(")");
          return stringBuilder.ToString();
        }

        /// <summary>
        /// One boolean per field of file_load_result, all false by default. Only the matching
        /// property setter raises a flag, so reading the struct tells which fields were assigned or
        /// read.
        /// </summary>
        [Serializable]
        public struct Isset
        {
          public bool file_inexistent_xcept;
          public bool file_large_xcept;
          public bool file_name_missing_xcept;
          public bool invalid_file_ext_xcept;
          public bool SD_card_not_found_xcept;
          public bool generic_xcept;
          public bool invalid_argument_xcept;
        }
      }

      /// <summary>
      /// Used to download files
      /// </summary>

      [Serializable]
      public class file_get_args : TBase
      {
        /// <summary>
        /// Backing store for the single request field. Assign it through File_details so that
        /// __isset.file_details follows.
        /// </summary>
        private File_details _file_details;

        /// <summary>
        /// The only field of the fetch request, sent as struct field 1.
        /// </summary>
        public File_details File_details
        {
          get
          {
            return _file_details;
          }
          set
          {
            __isset.file_details = true;
            this._file_details = value;
          }
        }


        /// <summary>
        /// A public mutable struct field. Changing a flag on it directly changes what Write and
        /// ToString include without touching the value.
        /// </summary>
        public Generic_commands.file_get_args.Isset __isset;

        public file_get_args()
        {
        }

        /// <summary>
        /// Only field 1 arriving as a struct is kept. Anything else, including field 1 with another
        /// wire type, is skipped and leaves File_details null with its flag false.
        /// </summary>
        public void Read(TProtocol iprot)
        {
          iprot.ReadStructBegin();
          TField tfield = iprot.ReadFieldBegin();
          while ((int) tfield.Type != 0)
          {
            switch (tfield.ID)
            {
              case 1:
                if (tfield.Type == TType.Struct)
                {
                  this.File_details = new File_details();
                  this.File_details.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              default:
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
            }
            iprot.ReadFieldEnd();
            tfield = iprot.ReadFieldBegin();
          }
          iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits the file_details field followed by the stop marker. The result is what Read above
        /// expects, since field ID 1 and struct type match its only case.
        /// </summary>
        public void Write(TProtocol oprot)
        {
          TStruct structure = new TStruct("file_get_args");
          oprot.WriteStructBegin(structure);
          TField field = new TField();
          // Both the value and the flag must hold. A null File_details with its flag set is simply
          // left out, and the output is an empty struct.
          if (this.File_details != null && this.__isset.file_details)
          {
            field.Name = "file_details";
            field.Type = TType.Struct;
            field.ID = (short) 1;
            oprot.WriteFieldBegin(field);
            this.File_details.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Produces "file_get_args()" when the field is absent or null, otherwise the field's own
        /// string inside the parentheses.
        /// </summary>
        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder("file_get_args(");
          bool flag = true;
          if (this.File_details != null && this.__isset.file_details)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_details: ");
            stringBuilder.Append((object) this.File_details == null ? "<null>" : this.File_details.ToString());
          }
          stringBuilder.Append(")");
          return stringBuilder.ToString();
        }

        /// <summary>
        /// Holds the single presence flag for file_get_args, false until File_details is assigned.
        /// </summary>
        [Serializable]
        public struct Isset
        {
          public bool file_details;
        }
      }


      /// <summary>
      /// A fetch reply whose field 0 carries the successful File_chunk and whose fields 1 to 4
      /// carry the alternative error structs.
      /// </summary>
      [Serializable]
      public class file_get_result : TBase
      {
        /// <summary>
        /// Backing fields for the five alternatives. Each is assigned only through its property, so
        /// its Isset flag is raised at the same time.
        /// </summary>
        private File_chunk _success;
        private File_inexistent_error _file_inexistent_xcept;
        private SD_card_not_found _SD_card_not_found_xcept;
        private Generic_error _generic_xcept;
        private Invalid_argument_error _invalid_argument_xcept;

        /// <summary>
        /// Field 0, the success payload. Write places it ahead of every error field.
        /// </summary>
        public File_chunk Success
        {
          get
          {
            return _success;
          }
          set
          {
            __isset.success = true;
            this._success = value;
          }
        }

        /// <summary>
        /// Field 1. Like the other setters, it marks the field present even when given null.
        /// </summary>
        public File_inexistent_error File_inexistent_xcept
        {
          get
          {
            return _file_inexistent_xcept;
          }
          set
          {
            __isset.file_inexistent_xcept = true;
            this._file_inexistent_xcept = value;
          }
        }

        public SD_card_not_found SD_card_not_found_xcept
        {
          get
          {
            return _SD_card_not_found_xcept;
          }
          set
          {
            __isset.SD_card_not_found_xcept = true;
            this._SD_card_not_found_xcept = value;
          }
        }

        public Generic_error Generic_xcept
        {
          get
          {
            return _generic_xcept;
          }
          set
          {
            __isset.generic_xcept = true;
            this._generic_xcept = value;
          }
        }

        public Invalid_argument_error Invalid_argument_xcept
        {
          get
          {
            return _invalid_argument_xcept;
          }
          set
          {
            __isset.invalid_argument_xcept = true;
            this._invalid_argument_xcept = value;
          }
        }

        /// <summary>
        /// Presence flags for the five fields, public and individually writable, read by Write and
        /// ToString.
        /// </summary>
        public Generic_commands.file_get_result.Isset __isset;

        public file_get_result()
        {
        }

        /// <summary>
        /// Same loop shape as the other readers, with an extra ID 0 slot for the success value.
        /// </summary>
        public void Read(TProtocol iprot)
        {
          iprot.ReadStructBegin();
          TField tfield = iprot.ReadFieldBegin();
          while ((int) tfield.Type != 0)
          {
            switch (tfield.ID)
            {
              // ID 0 is the success slot. The loop ends on the field type, not on the ID, so a
              // field with ID 0 is read like any other.
              case 0:
                if (tfield.Type == TType.Struct)
                {
                  this.Success = new File_chunk();
                  this.Success.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 1:
                if (tfield.Type == TType.Struct)
                {
                  this.File_inexistent_xcept = new File_inexistent_error();
                  this.File_inexistent_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 2:
                if (tfield.Type == TType.Struct)
                {
                  this.SD_card_not_found_xcept = new SD_card_not_found();
                  this.SD_card_not_found_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 3:
                if (tfield.Type == TType.Struct)
                {
                  this.Generic_xcept = new Generic_error();
                  this.Generic_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 4:
                if (tfield.Type == TType.Struct)
                {
                  this.Invalid_argument_xcept = new Invalid_argument_error();
                  this.Invalid_argument_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              default:
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
            }
            iprot.ReadFieldEnd();
            tfield = iprot.ReadFieldBegin();
          }
          iprot.ReadStructEnd();
        }

        /// <summary>
        /// Success outranks every error. When __isset.success is true, no error field is written
        /// even if one is also flagged, and when Success is flagged but null, the output holds only
        /// the stop marker.
        /// </summary>
        public void Write(TProtocol oprot)
        {
          TStruct structure = new TStruct("file_get_result");
          oprot.WriteStructBegin(structure);
          TField field = new TField();
          // Branch order gives the priority 0, 1, 2, 3, 4, which matches the field IDs that Read
          // accepts.
          if (this.__isset.success)
          {
            if (this.Success != null)
            {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = (short) 0;
              oprot.WriteFieldBegin(field);
              this.Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.file_inexistent_xcept)
          {
            if (this.File_inexistent_xcept != null)
            {
              field.Name = "File_inexistent_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 1;
              oprot.WriteFieldBegin(field);
              this.File_inexistent_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.SD_card_not_found_xcept)
          {
            if (this.SD_card_not_found_xcept != null)
            {
              field.Name = "SD_card_not_found_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 2;
              oprot.WriteFieldBegin(field);
              this.SD_card_not_found_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.generic_xcept)
          {
            if (this.Generic_xcept != null)
            {
              field.Name = "Generic_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 3;
              oprot.WriteFieldBegin(field);
              this.Generic_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.invalid_argument_xcept && this.Invalid_argument_xcept != null)
          {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = (short) 4;
            oprot.WriteFieldBegin(field);
            this.Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists every present, non-null field, so a struct with both Success and an error set
        /// shows both, although Write would send only Success.
        /// </summary>
        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder("file_get_result(");
          bool flag = true;
          if (this.Success != null && this.__isset.success)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Success: ");
            stringBuilder.Append((object) this.Success == null ? "<null>" : this.Success.ToString());
          }
          if (this.File_inexistent_xcept != null && this.__isset.file_inexistent_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_inexistent_xcept: ");
            stringBuilder.Append((object) this.File_inexistent_xcept == null ? "<null>" : this.File_inexistent_xcept.ToString());
          }
          if (this.SD_card_not_found_xcept != null && this.__isset.SD_card_not_found_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("SD_card_not_found_xcept: ");
            stringBuilder.Append((object) this.SD_card_not_found_xcept == null ? "<null>" : this.SD_card_not_found_xcept.ToString());
          }
          if (this.Generic_xcept != null && this.__isset.generic_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Generic_xcept: ");
            stringBuilder.Append((object) this.Generic_xcept == null ? "<null>" : this.Generic_xcept.ToString());
          }
          if (this.Invalid_argument_xcept != null && this.__isset.invalid_argument_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Invalid_argument_xcept: ");
            stringBuilder.Append((object) this.Invalid_argument_xcept == null ? "<null>" : this.Invalid_argument_xcept.ToString());
          }
          stringBuilder.Append(")");
          return stringBuilder.ToString();
        }

        /// <summary>
        /// Flags for success and the four error alternatives of file_get_result, in the same order
        /// as the IDs.
        /// </summary>
        [Serializable]
        public struct Isset
        {
          public bool success;
          public bool file_inexistent_xcept;
          public bool SD_card_not_found_xcept;
          public bool generic_xcept;
          public bool invalid_argument_xcept;
        }
      }


      /// <summary>
      /// Request for the list of stored files, filtered by one File_type value.
      /// </summary>
      [Serializable]
      public class file_get_filenames_args : TBase
      {
        private File_type _file_type;

        /// <summary>
        /// An enum sent on the wire as a 32-bit integer in field 1.
        /// </summary>
        public File_type File_type
        {
          get
          {
            return _file_type;
          }
          set
          {
            __isset.file_type = true;
            this._file_type = value;
          }
        }

        /// <summary>
        /// Presence flag for the filter. Without it, Write leaves the filter out entirely.
        /// </summary>
        public Generic_commands.file_get_filenames_args.Isset __isset;

        public file_get_filenames_args()
        {
        }

        /// <summary>
        /// Accepts field 1 only when it arrives as an I32. Any other wire type is skipped and the
        /// filter stays unset.
        /// </summary>
        public void Read(TProtocol iprot)
        {
          iprot.ReadStructBegin();
          TField tfield = iprot.ReadFieldBegin();
          while ((int) tfield.Type != 0)
          {
            switch (tfield.ID)
            {
              case 1:
                if (tfield.Type == TType.I32)
                {
                  // The cast accepts any 32-bit integer, so a number with no named enum member is
                  // stored as is rather than rejected.
                  this.File_type = (File_type) iprot.ReadI32();
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              default:
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
            }
            iprot.ReadFieldEnd();
            tfield = iprot.ReadFieldBegin();
          }
          iprot.ReadStructEnd();
        }

        public void Write(TProtocol oprot)
        {
          TStruct structure = new TStruct("file_get_filenames_args");
          oprot.WriteStructBegin(structure);
          TField field = new TField();
          // Only the flag is tested, because an enum value cannot be null. A default instance
          // therefore writes no filter field.
          if (this.__isset.file_type)
          {
            field.Name = "file_type";
            field.Type = TType.I32;
            field.ID = (short) 1;
            oprot.WriteFieldBegin(field);
            // The enum is converted back to its underlying integer, the same form Read casts from.
            oprot.WriteI32((int) this.File_type);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder("file_get_filenames_args(");
          bool flag = true;
          if (this.__isset.file_type)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_type: ");
            // Boxing the enum makes StringBuilder print its member name, or the bare number when
            // no member matches.
            stringBuilder.Append((object) this.File_type);
          }
          stringBuilder.Append(")");
          return stringBuilder.ToString();
        }

        /// <summary>
        /// Single flag recording whether File_type was assigned or read.
        /// </summary>
        [Serializable]
        public struct Isset
        {
          public bool file_type;
        }
      }


      /// <summary>
      /// Reply to the file-name listing: a list of File_details on success, or one of three error
      /// structs.
      /// </summary>
      [Serializable]
      public class file_get_filenames_result : TBase
      {
        /// <summary>
        /// Backing fields. The success value is a List, created fresh on each read of field 0.
        /// </summary>
        private List<File_details> _success;
        private File_inexistent_error _file_inexistent_xcept;
        private Generic_error _generic_xcept;
        private Invalid_argument_error _invalid_argument_xcept;

        /// <summary>
        /// Field 0. An empty list still counts as present, which differs from the field being
        /// absent.
        /// </summary>
        public List<File_details> Success
        {
          get
          {
            return _success;
          }
          set
          {
            __isset.success = true;
            this._success = value;
          }
        }

        public File_inexistent_error File_inexistent_xcept
        {
          get
          {
            return _file_inexistent_xcept;
          }
          set
          {
            __isset.file_inexistent_xcept = true;
            this._file_inexistent_xcept = value;
          }
        }

        public Generic_error Generic_xcept
        {
          get
          {
            return _generic_xcept;
          }
          set
          {
            __isset.generic_xcept = true;
            this._generic_xcept = value;
          }
        }

        public Invalid_argument_error Invalid_argument_xcept
        {
          get
          {
            return _invalid_argument_xcept;
          }
          set
          {
            __isset.invalid_argument_xcept = true;
            this._invalid_argument_xcept = value;
          }
        }

        /// <summary>
        /// Public presence flags for the four fields of this reply.
        /// </summary>
        public Generic_commands.file_get_filenames_result.Isset __isset;

        public file_get_filenames_result()
        {
        }

        /// <summary>
        /// Reads field 0 as a Thrift list of structs and fields 1 to 3 as error structs. Anything
        /// else is skipped.
        /// </summary>
        public void Read(TProtocol iprot)
        {
          iprot.ReadStructBegin();
          TField tfield = iprot.ReadFieldBegin();
          while ((int) tfield.Type != 0)
          {
            switch (tfield.ID)
            {
              case 0:
                // Field 0 must arrive as a list. Otherwise it is skipped whole and Success stays
                // unset.
                if (tfield.Type == TType.List)
                {
                  this.Success = new List<File_details>();
                  // The list header supplies the element count. Its element type is not checked,
                  // and every element is read as a File_details struct.
                  TList tlist = iprot.ReadListBegin();
                  // With a count of 0 the body never runs, and Success becomes an empty list that
                  // is still flagged as set. For example, a count of 3 reads three structs in wire
                  // order.
                  for (int index = 0; index < tlist.Count; ++index)
                  {
                    File_details file_details = new File_details();
                    file_details.Read(iprot);
                    this.Success.Add(file_details);
                  }
                  iprot.ReadListEnd();
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 1:
                if (tfield.Type == TType.Struct)
                {
                  this.File_inexistent_xcept = new File_inexistent_error();
                  this.File_inexistent_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 2:
                if (tfield.Type == TType.Struct)
                {
                  this.Generic_xcept = new Generic_error();
                  this.Generic_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              case 3:
                if (tfield.Type == TType.Struct)
                {
                  this.Invalid_argument_xcept = new Invalid_argument_error();
                  this.Invalid_argument_xcept.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              default:
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
            }
            iprot.ReadFieldEnd();
            tfield = iprot.ReadFieldBegin();
          }
          iprot.ReadStructEnd();
        }

        /// <summary>
        /// Same single-field priority as the other result writers: 0, then 1, 2, 3. The success
        /// list is written as a list header followed by each element.
        /// </summary>
        public void Write(TProtocol oprot)
        {
          TStruct structure = new TStruct("file_get_filenames_result");
          oprot.WriteStructBegin(structure);
          TField field = new TField();
          // When success is flagged, the error fields are never considered, even if one of them is
          // also flagged.
          if (this.__isset.success)
          {
            if (this.Success != null)
            {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = (short) 0;
              oprot.WriteFieldBegin(field);
              // The header announces struct elements and the current Count, which must equal the
              // number of elements written next. The foreach writes them in list order.
              oprot.WriteListBegin(new TList(TType.Struct, this.Success.Count));
              foreach (TBase tbase in this.Success)
                tbase.Write(oprot);
              oprot.WriteListEnd();
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.file_inexistent_xcept)
          {
            if (this.File_inexistent_xcept != null)
            {
              field.Name = "File_inexistent_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 1;
              oprot.WriteFieldBegin(field);
              this.File_inexistent_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.generic_xcept)
          {
            if (this.Generic_xcept != null)
            {
              field.Name = "Generic_xcept";
              field.Type = TType.Struct;
              field.ID = (short) 2;
              oprot.WriteFieldBegin(field);
              this.Generic_xcept.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          else if (this.__isset.invalid_argument_xcept && this.Invalid_argument_xcept != null)
          {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = (short) 3;
            oprot.WriteFieldBegin(field);
            this.Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists each present, non-null field, with ", " placed between entries.
        /// </summary>
        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder("file_get_filenames_result(");
          bool flag = true;
          if (this.Success != null && this.__isset.success)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Success: ");
            // The list is appended as an object, so the text is the List's own ToString, not the
            // individual File_details values.
            stringBuilder.Append((object) this.Success);
          }
          if (this.File_inexistent_xcept != null && this.__isset.file_inexistent_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_inexistent_xcept: ");
            stringBuilder.Append((object) this.File_inexistent_xcept == null ? "<null>" : this.File_inexistent_xcept.ToString());
          }
          if (this.Generic_xcept != null && this.__isset.generic_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Generic_xcept: ");
            stringBuilder.Append((object) this.Generic_xcept == null ? "<null>" : this.Generic_xcept.ToString());
          }
          if (this.Invalid_argument_xcept != null && this.__isset.invalid_argument_xcept)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("Invalid_argument_xcept: ");
            stringBuilder.Append((object) this.Invalid_argument_xcept == null ? "<null>" : this.Invalid_argument_xcept.ToString());
          }
          stringBuilder.Append(")");
          return stringBuilder.ToString();
        }

        /// <summary>
        /// One flag per field of file_get_filenames_result.
        /// </summary>
        [Serializable]
        public struct Isset
        {
          public bool success;
          public bool file_inexistent_xcept;
          public bool generic_xcept;
          public bool invalid_argument_xcept;
        }
      }



      /// <summary>
      /// Erase request with the same single-field layout as file_get_args: a File_details struct in
      /// field 1.
      /// </summary>
      [Serializable]
      public class file_erase_args : TBase
      {
        /// <summary>
        /// Backing store. Assigning through File_details keeps __isset.file_details in step.
        /// </summary>
        private File_details _file_details;

        /// <summary>
        /// Field 1 of the erase request, identifying the file by its File_details.
        /// </summary>
        public File_details File_details
        {
          get
          {
            return _file_details;
          }
          set
          {
            __isset.file_details = true;
            this._file_details = value;
          }
        }

        /// <summary>
        /// Public presence flag. Write requires it together with a non-null value.
        /// </summary>
        public Generic_commands.file_erase_args.Isset __isset;

        public file_erase_args()
        {
        }

        /// <summary>
        /// Keeps field 1 when it is a struct and skips every other field, leaving File_details null
        /// when field 1 is missing.
        /// </summary>
        public void Read(TProtocol iprot)
        {
          iprot.ReadStructBegin();
          TField tfield = iprot.ReadFieldBegin();
          while ((int) tfield.Type != 0)
          {
            switch (tfield.ID)
            {
              case 1:
                if (tfield.Type == TType.Struct)
                {
                  this.File_details = new File_details();
                  this.File_details.Read(iprot);
                  break;
                }
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
              default:
                TProtocolUtil.Skip(iprot, tfield.Type);
                break;
            }
            iprot.ReadFieldEnd();
            tfield = iprot.ReadFieldBegin();
          }
          iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits at most field 1 and then the stop marker, the layout Read expects.
        /// </summary>
        public void Write(TProtocol oprot)
        {
          TStruct structure = new TStruct("file_erase_args");
          oprot.WriteStructBegin(structure);
          TField field = new TField();
          // A value that is set but null, or non-null but unflagged, is omitted, so the struct is
          // written empty.
          if (this.File_details != null && this.__isset.file_details)
          {
            field.Name = "file_details";
            field.Type = TType.Struct;
            field.ID = (short) 1;
            oprot.WriteFieldBegin(field);
            this.File_details.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Produces "file_erase_args()" unless File_details is both flagged and non-null.
        /// </summary>
        public override string ToString()
        {
          StringBuilder stringBuilder = new StringBuilder("file_erase_args(");
          bool flag = true;
          if (this.File_details != null && this.__isset.file_details)
          {
            if (!flag)
              stringBuilder.Append(", ");
            flag = false;
            stringBuilder.Append("File_details: ");
            stringBuilder.Append((object) this.File_details == null ? "<null>" : this.File_details.ToString());
          }
          stringBuilder.Append(")");
          return stringBuilder.ToString();
        }

        /// <summary>
        /// Single flag recording whether File_details was assigned or read.
        /// </summary>
        [Serializable]
        public struct Isset
        {
          public bool file_details;
        }
      }


      [Serializable]
      public partial class file_erase_result : TBase
      {
        /// <summary>
        /// Backing fields for the four error alternatives of an erase reply. There is no success
        /// value among them.
        /// </summary>
        private File_inexistent_error _file_inexistent_xcept;
        private SD_card_not_found _SD_card_not_found_xcept;
        private Generic_error _generic_xcept;
        private Invalid_argument_error _invalid_argument_xcept;

        /// <summary>
        /// Setting any of these properties raises its matching __isset flag, as in the other result
        /// structs.
        /// </summary>
        public File_inexistent_error File_inexistent_xcept
        {
          get
          {
            return _file_inexistent_xcept;
          }
          set
          {
            __isset.file_inexistent_xcept = true;
            this._file_inexistent_xcept = value;
          }
        }

        /// <summary>
        /// Raises __isset.SD_card_not_found_xcept together with storing the value.
        /// </summary>
        public SD_card_not_found SD_card_not_found_xcept
        {
          get
          {
            return _SD_card_not_found_xcept;
          }
          set
          {
            __isset.SD_card_not_found_xcept = true;
            this._SD_card_not_found_xcept = value;
          }
        }

        /// <summary>
        /// Raises __isset.generic_xcept together with storing the value.
        /// </summary>
        public Generic_error Generic_xcept
        {
          get
          {
            return _generic_xcept;
          }
          set
          {
            __isset.generic_xcept = true;
            this._generic_xcept = value;
          }
        }

        /// <summary>
        /// Raises __isset.invalid_argument_xcept together with storing the value.
        /// </summary>
        public Invalid_argument_error Invalid_argument_xcept
        {
          get
          {
            return _invalid_argument_xcept;
          }
          set
          {
            __isset.invalid_argument_xcept = true;
            this._invalid_argument_xcept = value;
          }
        }

        /// <summary>
        /// Presence flags for the four error fields. All start false in a new instance.
        /// </summary>
        public Generic_commands.file_erase_result.Isset __isset;

        /// <summary>
        /// The constructor assigns nothing, so every error is null and unflagged.
        /// </summary>
        public file_erase_result()
        {
        }
      }
    }
