/*
 * Defines the argument and result structs that Generic_commands exchanges over Thrift to write
 * user and admin cards, erase cards, and load or reset keys. The structs write themselves to a
 * TProtocol with Write and rebuild themselves from one with Read. Both methods use numbered field
 * IDs that must stay in step. The property setters shown record presence in an Isset flag struct.
 * Write and ToString emit only flagged fields, so an unassigned field is left off the wire rather
 * than sent as a default. The result structs carry only error structs, and their Write emits at
 * most one of them, chosen in field-ID order.
 */
#pragma warning disable 1591

#region Usings

using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using JALREVEX.Common;

#endregion

#region Types
public partial class Generic_commands {

  #region Args

    public partial class cls_write_user_card_args : TBase, TAbstractBase
  {
	/// <summary>
	/// Write and ToString consult these presence flags. A false flag keeps a field off the wire
	/// even when the property holds a value.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool timeout_in_sec;
		public bool card_data;
	}

	/// <summary>
	/// Consumes fields until the Stop marker, matching each one by numeric ID and expected type. A
	/// field with an unknown ID or an unexpected type is skipped whole with TProtocolUtil.Skip,
	/// which keeps the stream aligned for the next field. Fields absent from the stream keep
	/// whatever value the object already had.
	/// </summary>
	public void Read(TProtocol iprot)
	{
	  iprot.ReadStructBegin();
	  while (true)
	  {
		TField field = iprot.ReadFieldBegin();
		// Stop ends the struct; it is the marker that Write emits through WriteFieldStop.
		if (field.Type == TType.Stop) { 
		  break;
		}
		switch (field.ID)
		{
		  case 1:
			if (field.Type == TType.I32) {
				// No range check is made here, so zero or negative values are stored exactly as
				// sent.
				Timeout_in_sec = iprot.ReadI32();
			} else { 
				TProtocolUtil.Skip(iprot, field.Type);
			}
			break;
		  case 2:
			if (field.Type == TType.Struct) {
				// A fresh Cls_user_card is created before reading, so nested fields never merge
				// into an earlier instance.
				Card_data = new Cls_user_card();
				Card_data.Read(iprot);
			} else { 
				TProtocolUtil.Skip(iprot, field.Type);
			}
			break;
		  default: 
			TProtocolUtil.Skip(iprot, field.Type);
			break;
		}
		// ReadFieldEnd runs after every field, including skipped ones, which keeps the protocol's
		// field bookkeeping balanced.
		iprot.ReadFieldEnd();
	  }
	  iprot.ReadStructEnd();
	}

	/// <summary>
	/// Writes the fields in ID order, each guarded by its flag, then the Stop marker that Read
	/// waits for. One TField instance is reused: its Name, Type and ID are overwritten before each
	/// WriteFieldBegin.
	/// </summary>
	public void Write(TProtocol oprot) {
	  TStruct struc = new TStruct("cls_write_user_card_args");
	  oprot.WriteStructBegin(struc);
	  TField field = new TField();
	  if (__isset.timeout_in_sec) {
		field.Name = "timeout_in_sec";
		field.Type = TType.I32;
		field.ID = 1;
		oprot.WriteFieldBegin(field);
		oprot.WriteI32(Timeout_in_sec);
		oprot.WriteFieldEnd();
	  }
	  // Card_data needs both its flag and a non-null value. A flagged null is left out rather than
	  // written as an empty struct.
	  if (Card_data != null && __isset.card_data) {
		field.Name = "card_data";
		field.Type = TType.Struct;
		field.ID = 2;
		oprot.WriteFieldBegin(field);
		Card_data.Write(oprot);
		oprot.WriteFieldEnd();
	  }
	  // Without this marker, the field loop in a reader's Read would run past the end of this
	  // struct.
	  oprot.WriteFieldStop();
	  oprot.WriteStructEnd();
	}

	/// <summary>
	/// Builds a debug string such as cls_write_user_card_args(Timeout_in_sec: 30, Card_data: ...)
	/// that lists only the set fields. __first suppresses the comma before the first entry, so with
	/// no flags set the result is cls_write_user_card_args().
	/// </summary>
	public override string ToString() {
	  StringBuilder __sb = new StringBuilder("cls_write_user_card_args(");
	  bool __first = true;
	  if (__isset.timeout_in_sec) {
		if(!__first) { __sb.Append(", "); }
		__first = false;
		__sb.Append("Timeout_in_sec: ");
		__sb.Append(Timeout_in_sec);
	  }
	  if (Card_data != null && __isset.card_data) {
		if(!__first) { __sb.Append(", "); }
		__first = false;
		__sb.Append("Card_data: ");
		__sb.Append(Card_data== null ? "<null>" : Card_data.ToString());
	  }
	  __sb.Append(")");
	  return __sb.ToString();
	}

  }


    [Serializable]
    public partial class cls_write_user_card_result : TBase, TAbstractBase
  {
	/// <summary>
	/// One flag per error slot, marking which slots hold an assigned error struct.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool ex1;
		public bool ex2;
		public bool generic_xcept;
	}

        /// <summary>
        /// Backing fields for the error structs. Assigning through the properties below also raises
        /// the matching __isset flag.
        /// </summary>
        private Timeout_error _ex1;
        private Invalid_argument_error _ex2;
        private Generic_error _generic_xcept;

        /// <summary>
        /// __isset is a public mutable struct field. Callers can therefore clear a flag directly,
        /// for example __isset.ex1 = false, to drop an error from Write without touching the stored
        /// value.
        /// </summary>
        public Isset __isset;

        public Timeout_error Ex1
        {
          get
          {
            return _ex1;
          }
          set
          {
            // The flag is set even when value is null. Write then omits the field, because it also
            // checks for null.
            __isset.ex1 = true;
            this._ex1 = value;
          }
        }

        public Invalid_argument_error Ex2
        {
          get
          {
            return _ex2;
          }
          set
          {
            __isset.ex2 = true;
            this._ex2 = value;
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

    /// <summary>
    /// Starts with all flags false and all errors null, which Write serializes as an empty struct
    /// holding only the Stop marker.
    /// </summary>
    public cls_write_user_card_result() {
    }

    /// <summary>
    /// Uses the same field loop as the args struct; IDs 1, 2 and 3 map to Ex1, Ex2 and
    /// Generic_xcept. Each struct found is read into a new instance, so several errors can end up
    /// set if the stream carries several.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              Ex1 = new Timeout_error();
              Ex1.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Ex2 = new Invalid_argument_error();
              Ex2.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Generic_xcept = new Generic_error();
              Generic_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes at most one error: the first flagged one in the order Ex1, Ex2, Generic_xcept. For
    /// example, with ex1 and generic_xcept both flagged, only Ex1 goes out. If ex1 is flagged but
    /// Ex1 is null, nothing is written at all, because the else-if chain stops at the first flag
    /// whatever the null check finds.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("cls_write_user_card_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

        if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "Ex1";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex2) {
          if (Ex2 != null) {
            field.Name = "Ex2";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Ex2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike Write, this lists every error that is both flagged and non-null, so it can show more
    /// errors than Write would send.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("cls_write_user_card_result(");
      bool __first = true;
      if (Ex1 != null && __isset.ex1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex1: ");
        __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
      }
      if (Ex2 != null && __isset.ex2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex2: ");
        __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class cls_write_admin_card_args : TBase, TAbstractBase
  {
	/// <summary>
	/// Presence flags for the timeout and the card type, both consulted by Write and ToString.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool timeout_in_sec;
		public bool card_type;
	}

        /// <summary>
        /// Being a value type, the timeout has no null check: once flagged it is written even if it
        /// holds 0.
        /// </summary>
        private int _timeout_in_sec;
        /// <summary>
        /// Stored as an enum but carried on the wire as an I32.
        /// </summary>
        private Cls_card_type _card_type;

        public Isset __isset;

        public int Timeout_in_sec
        {
          get
          {
            return _timeout_in_sec;
          }
          set
          {
            // Assigning marks the field present, so a later Write includes it even when the value
            // equals the default.
            __isset.timeout_in_sec = true;
            this._timeout_in_sec = value;
          }
        }

        public Cls_card_type Card_type
        {
          get
          {
            return _card_type;
          }
          set
          {
            __isset.card_type = true;
            this._card_type = value;
          }
        }

    /// <summary>
    /// Both flags start false, so a new instance writes only the Stop marker until a property is
    /// assigned.
    /// </summary>
    public cls_write_admin_card_args() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Timeout_in_sec = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The cast accepts any 32-bit integer, including values with no named member in
              // Cls_card_type; no check is made here.
              Card_type = (Cls_card_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("cls_write_admin_card_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The timeout goes out as field 1 and the card type as field 2, the IDs that Read switches
      // on.
      if (__isset.timeout_in_sec) {
            field.Name = "timeout_in_sec";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Timeout_in_sec);
        oprot.WriteFieldEnd();
      }
      if (__isset.card_type) {
            field.Name = "card_type";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The enum is sent as its underlying int, so the numeric values of the Cls_card_type
        // members form part of the wire format.
        oprot.WriteI32((int)Card_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Card_type is appended through the enum's own ToString. That gives the member name, or the
    /// bare number for a value with no named member.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("cls_write_admin_card_args(");
      bool __first = true;
      if (__isset.timeout_in_sec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timeout_in_sec: ");
        __sb.Append(Timeout_in_sec);
      }
      if (__isset.card_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Card_type: ");
        __sb.Append(Card_type);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class cls_write_admin_card_result : TBase, TAbstractBase
  {
	/// <summary>
	/// Four error slots; ex3 holds a Cls_invalid_card_type_error, a slot the user-card result does
	/// not have.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool ex1;
		public bool ex2;
		public bool ex3;
		public bool generic_xcept;
	}

        private Timeout_error _ex1;
        private Invalid_argument_error _ex2;
        private Cls_invalid_card_type_error _ex3;
        private Generic_error _generic_xcept;

        public Isset __isset;

        public Timeout_error Ex1
        {
          get
          {
            return _ex1;
          }
          set
          {
            __isset.ex1 = true;
            this._ex1 = value;
          }
        }

        public Invalid_argument_error Ex2
        {
          get
          {
            return _ex2;
          }
          set
          {
            __isset.ex2 = true;
            this._ex2 = value;
          }
        }

        /// <summary>
        /// Like the other setters, this one flags ex3 on any assignment, including null.
        /// </summary>
        public Cls_invalid_card_type_error Ex3
        {
          get
          {
            return _ex3;
          }
          set
          {
            __isset.ex3 = true;
            this._ex3 = value;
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

    public cls_write_admin_card_result() {
    }

    /// <summary>
    /// IDs 1 to 4 map to Ex1, Ex2, Ex3 and Generic_xcept. Generic_xcept is ID 4 here but ID 3 in
    /// cls_write_user_card_result, so each struct numbers its own fields.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              Ex1 = new Timeout_error();
              Ex1.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Ex2 = new Invalid_argument_error();
              Ex2.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Ex3 = new Cls_invalid_card_type_error();
              Ex3.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Generic_xcept = new Generic_error();
              Generic_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Priority order is Ex1, Ex2, Ex3, Generic_xcept, and only the first flagged slot is
    /// considered. Worked case: with ex2 and ex3 both flagged and both values present, only field 2
    /// is written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("cls_write_admin_card_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

        if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "Ex1";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex2) {
          if (Ex2 != null) {
            field.Name = "Ex2";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Ex2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex3) {
          if (Ex3 != null) {
            field.Name = "Ex3";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ex3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists each flagged, non-null error in ID order, separated by commas.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("cls_write_admin_card_result(");
      bool __first = true;
      if (Ex1 != null && __isset.ex1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex1: ");
        __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
      }
      if (Ex2 != null && __isset.ex2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex2: ");
        __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
      }
      if (Ex3 != null && __isset.ex3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex3: ");
        __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class cls_erase_args : TBase, TAbstractBase
  {
	/// <summary>
	/// Presence flags for the timeout and the card definition.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool timeout_in_sec;
		public bool cards;
	}

        private int _timeout_in_sec;
        /// <summary>
        /// A nested struct; its own Read and Write handle its contents.
        /// </summary>
        private Cls_cards_definition _cards;

        public Isset __isset;

        public int Timeout_in_sec
        {
          get
          {
            return _timeout_in_sec;
          }
          set
          {
            __isset.timeout_in_sec = true;
            this._timeout_in_sec = value;
          }
        }

        public Cls_cards_definition Cards
        {
          get
          {
            return _cards;
          }
          set
          {
            __isset.cards = true;
            this._cards = value;
          }
        }

    /// <summary>
    /// Both flags start false, so a new instance writes only the Stop marker until a property is
    /// assigned.
    /// </summary>
    public cls_erase_args() {
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Timeout_in_sec = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new definition is allocated for each occurrence of field 2, replacing any
              // earlier Cards value.
              Cards = new Cls_cards_definition();
              Cards.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("cls_erase_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.timeout_in_sec) {
            field.Name = "timeout_in_sec";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Timeout_in_sec);
        oprot.WriteFieldEnd();
      }
      // A flagged but null Cards is dropped, so the receiver sees no field 2 at all rather than an
      // empty definition.
      if (Cards != null && __isset.cards) {
            field.Name = "cards";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Cards.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Gives cls_erase_args(...) listing the timeout and, when present and non-null, the card
    /// definition.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("cls_erase_args(");
      bool __first = true;
      if (__isset.timeout_in_sec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timeout_in_sec: ");
        __sb.Append(Timeout_in_sec);
      }
      if (Cards != null && __isset.cards) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cards: ");
        __sb.Append(Cards== null ? "<null>" : Cards.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class cls_erase_result : TBase, TAbstractBase
  {
	/// <summary>
	/// Four error slots, with the same shape as the admin-card result.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool ex1;
		public bool ex2;
		public bool ex3;
		public bool generic_xcept;
	}

        private Timeout_error _ex1;
        private Invalid_argument_error _ex2;
        /// <summary>
        /// Ex3 here is a Cls_invalid_key_error, the same type that key_load_result carries as Ex1.
        /// </summary>
        private Cls_invalid_key_error _ex3;
        private Generic_error _generic_xcept;

        public Isset __isset;

        public Timeout_error Ex1
        {
          get
          {
            return _ex1;
          }
          set
          {
            __isset.ex1 = true;
            this._ex1 = value;
          }
        }

        public Invalid_argument_error Ex2
        {
          get
          {
            return _ex2;
          }
          set
          {
            __isset.ex2 = true;
            this._ex2 = value;
          }
        }

        public Cls_invalid_key_error Ex3
        {
          get
          {
            return _ex3;
          }
          set
          {
            __isset.ex3 = true;
            this._ex3 = value;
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

    public cls_erase_result() {
    }

    /// <summary>
    /// IDs 1 to 4 map to Ex1, Ex2, Ex3 and Generic_xcept; a mismatched type under a known ID is
    /// skipped, and the slot stays as it was.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              Ex1 = new Timeout_error();
              Ex1.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Ex2 = new Invalid_argument_error();
              Ex2.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Ex3 = new Cls_invalid_key_error();
              Ex3.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Generic_xcept = new Generic_error();
              Generic_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the first flagged error in the order Ex1, Ex2, Ex3, Generic_xcept, and nothing after
    /// it.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("cls_erase_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

        if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "Ex1";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex2) {
          if (Ex2 != null) {
            field.Name = "Ex2";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Ex2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex3) {
          if (Ex3 != null) {
            field.Name = "Ex3";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ex3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists each flagged, non-null error in ID order, so two assigned errors both appear here even
    /// though Write sends one.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("cls_erase_result(");
      bool __first = true;
      if (Ex1 != null && __isset.ex1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex1: ");
        __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
      }
      if (Ex2 != null && __isset.ex2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex2: ");
        __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
      }
      if (Ex3 != null && __isset.ex3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex3: ");
        __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class key_load_args : TBase, TAbstractBase
  {
	/// <summary>
	/// A single flag for the one field of this struct.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool crypto_keys;
	}

        private Crypto_keys _crypto_keys;

        public Isset __isset;

        /// <summary>
        /// The property shares its name with its type. After new, the name can only denote the
        /// type, while Crypto_keys.Read calls the instance method on the property.
        /// </summary>
        public Crypto_keys Crypto_keys
        {
          get
          {
            return _crypto_keys;
          }
          set
          {
            __isset.crypto_keys = true;
            this._crypto_keys = value;
          }
        }

    public key_load_args() {
    }

    /// <summary>
    /// Reads field 1 as a nested Crypto_keys struct; every other ID is skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              Crypto_keys = new Crypto_keys();
              Crypto_keys.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// With no keys assigned, the message carries only the Stop marker, and the receiving Read
    /// leaves its Crypto_keys as it was.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("key_load_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Crypto_keys != null && __isset.crypto_keys) {
            field.Name = "crypto_keys";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Crypto_keys.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Gives key_load_args() when no keys are set, otherwise key_load_args(Crypto_keys: ...).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("key_load_args(");
      bool __first = true;
      if (Crypto_keys != null && __isset.crypto_keys) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Crypto_keys: ");
        __sb.Append(Crypto_keys== null ? "<null>" : Crypto_keys.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class key_load_result : TBase, TAbstractBase
  {
	/// <summary>
	/// Two error slots: a key error and a generic error.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool ex1;
		public bool generic_xcept;
	}

        /// <summary>
        /// Both are reference types, so a flagged slot can still hold null, and Write then omits
        /// it.
        /// </summary>
        private Cls_invalid_key_error _ex1;
        private Generic_error _generic_xcept;

        public Isset __isset;

        public Cls_invalid_key_error Ex1
        {
          get
          {
            return _ex1;
          }
          set
          {
            __isset.ex1 = true;
            this._ex1 = value;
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

    public key_load_result() {
    }

    /// <summary>
    /// ID 1 is read as a Cls_invalid_key_error and ID 2 as a Generic_error; any other ID is
    /// skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              Ex1 = new Cls_invalid_key_error();
              Ex1.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Generic_xcept = new Generic_error();
              Generic_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Ex1 wins over Generic_xcept when both are flagged. If ex1 is flagged with a null value,
    /// neither one is written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("key_load_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

        if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "Ex1";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists each flagged, non-null error, so it may show both slots while Write sends one.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("key_load_result(");
      bool __first = true;
      if (Ex1 != null && __isset.ex1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ex1: ");
        __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


    [Serializable]
    public partial class key_reset_args : TBase, TAbstractBase
  {
        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes the caller makes
        /// to that list show up here.
        /// </summary>
        private List<Cls_card_type> _types;

        /// <summary>
        /// Public mutable flags, consulted through the types flag for this struct.
        /// </summary>
        public Isset __isset;

        public List<Cls_card_type> Types
        {
          get
          {
            return _types;
          }
          set
          {
            // Setting Types, even to null or an empty list, raises the flag.
            __isset.types = true;
            this._types = value;
          }
        }

    /// <summary>
    /// A new instance has Types null and its flag false.
    /// </summary>
    public key_reset_args() {
    }
  }

  #endregion
}
#endregion



#pragma warning restore 1591
